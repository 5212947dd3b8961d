/*
 * Lists the cached expense types with a taxed column, and lets the user add a new one or change
 * the name and taxed flag of the selected one. Initialize fills the list from
 * SdlCache.ExpenseTypes, keeps each ExpenseType in its item's Tag and clears the editor. Selecting
 * an item copies its fields into the editor. Both buttons go through save, which sends the type to
 * LITE2WEB, reloads the cache and calls Initialize again, so the list is rebuilt from the reloaded
 * cache. Items with ChannelID -1 are shown grey and the Change button is disabled for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// The expense types of the venue (Lite) or channel (CRS): add one, change one's name and whether it is taxed.
    /// The system's own (ChannelID -1) are shown in grey and are not changed.
    /// </summary>
    public partial class ExpenseTypesControl : UserControl
    {
        public ExpenseTypesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor does not call this, so the list stays empty until the host does.
        /// </summary>
        public void Initialize()
        {
            listViewExpenseTypes.Items.Clear();
            if (SdlCache.ExpenseTypes != null)
                foreach (ExpenseType expense in SdlCache.ExpenseTypes)
                {
                    ListViewItem item = listViewExpenseTypes.Items.Add(expense.Name);
                    item.SubItems.Add(expense.IsTaxable ? "Yes" : "No");
                    item.Tag = expense;
                    if (expense.ChannelID == -1)
                        item.ForeColor = Color.Gray;
                }
            textBoxName.Text = "";
            checkBoxTaxable.Checked = false;
            // Change stays disabled until an item whose ChannelID is not -1 is selected.
            buttonChange.Enabled = false;
        }

        private ExpenseType selected()
        {
            return listViewExpenseTypes.SelectedItems.Count > 0 ? (ExpenseType)listViewExpenseTypes.SelectedItems[0].Tag : null;
        }

        private void save(ExpenseType pExpense)
        {
            // The passed object is edited in place, even when it is the one held in a list item's
            // Tag; whether or not the save succeeds, the reload and Initialize rebuild the list
            // from the cache.
            pExpense.Name = textBoxName.Text.Trim();
            pExpense.IsTaxable = checkBoxTaxable.Checked;

            if (!AppConfig.LITE2WEB.SaveExpenseType(DataConverter.Serialize(pExpense)))
                MessageBox.Show(this, "Could not save the expense type", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
            SdlCache.ReloadExpenseTypes();
            Initialize();
        }

        private void listViewExpenseTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExpenseType expense = selected();
            // The event also fires when the selection is cleared; the editor text and the Change
            // button are then left as they were.
            if (expense == null)
                return;
            textBoxName.Text = expense.Name;
            checkBoxTaxable.Checked = expense.IsTaxable;
            buttonChange.Enabled = expense.ChannelID != -1;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "")
                return;
            ExpenseType expense = new ExpenseType();
            expense.ChannelID = AppConfig.ChannelID;
            // On a Lite channel the type is tied to the active venue; otherwise VenueID is -1 and
            // only ChannelID ties it.
            expense.VenueID = AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : -1;
            save(expense);
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            ExpenseType expense = selected();
            // ChannelID is checked again here, in addition to the button's enabled state, before
            // the selected type is overwritten.
            if (expense != null && expense.ChannelID != -1 && textBoxName.Text.Trim() != "")
                save(expense);
        }
    }
}
