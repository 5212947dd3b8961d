/*
 * Fills a pick list from the same service call as SulAccountsForm. The account type passed in only
 * sets the title. OK stores the selected row's name, its ID from the Tag, and its contacts loaded
 * through SulAccountContactsSelectForm.LoadAccountContacts. Callers read these through the three
 * properties once the dialog closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Picks an account of the channel (CRS) or venue (Lite): OK gives its name, ID and contact persons.</summary>
    public partial class SulAccountsSelectForm : Form
    {
        private string mAccountName = "";
        /// <summary>
        /// If the dialog closes without OK, these keep their starting values: an empty name, -1 and
        /// an empty list. Callers must check DialogResult before using them.
        /// </summary>
        private int mRow_AccountID = -1;
        private ArrayList mAccountContacts = new ArrayList();

        public string AccountName
        {
            get { return mAccountName; }
        }

        public int Row_AccountID
        {
            get { return mRow_AccountID; }
        }

        public ArrayList AccountContacts
        {
            get { return mAccountContacts; }
        }

        public SulAccountsSelectForm(AccountType pAccountType)
        {
            InitializeComponent();
            this.Text = "Select " + SdlAccount.GetAccountTypeText(pAccountType);

            byte[] dataBuffer;
            if (AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, out dataBuffer))
            {
                foreach (SdlAccount account in DataConverter.Deserialize<SdlAccount[]>(dataBuffer))
                {
                    ListViewItem item = listViewAccounts.Items.Add(account.CompanyName);
                    item.SubItems.Add(account.Type);
                    item.Tag = account.Row_AccountID;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listViewAccounts.SelectedItems.Count == 0)
                return;
            // The row text is the company name added in the constructor.
            mAccountName = listViewAccounts.SelectedItems[0].Text;
            mRow_AccountID = (int)listViewAccounts.SelectedItems[0].Tag;
            // Contacts are fetched only here, once for the chosen account.
            mAccountContacts = SulAccountContactsSelectForm.LoadAccountContacts(mRow_AccountID);
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
