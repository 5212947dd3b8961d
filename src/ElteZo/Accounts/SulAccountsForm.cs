/*
 * Lists the accounts the service returns for the active channel, passing whether it is a Lite
 * channel together with the channel and venue IDs. Each row's Tag holds the account ID. Add and
 * Open show SulAccountForm modally and then reload the whole list, so changes made there appear
 * once the form closes.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>The travel agents and companies of the channel (CRS) or venue (Lite).</summary>
    public partial class SulAccountsForm : Form
    {
        public SulAccountsForm()
        {
            InitializeComponent();
            LoadAccounts();
        }

        private void LoadAccounts()
        {
            byte[] dataBuffer;
            // The list is cleared before the load, so a failed load leaves it empty rather than
            // showing stale rows.
            listViewAccounts.Items.Clear();
            if (!AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, out dataBuffer))
                return;
            foreach (SdlAccount account in DataConverter.Deserialize<SdlAccount[]>(dataBuffer))
            {
                ListViewItem item = listViewAccounts.Items.Add(account.CompanyName);
                item.SubItems.Add(account.Type);
                item.SubItems.Add(account.Tell);
                item.SubItems.Add(account.Email);
                item.Tag = account.Row_AccountID;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // New accounts are started with the AGENT type.
            SulAccountForm form = new SulAccountForm(AccountType.AGENT);
            form.ShowDialog(this);
            LoadAccounts();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (listViewAccounts.SelectedItems.Count == 0)
                return;
            // The Tag is cast back to int, matching the Row_AccountID stored by LoadAccounts.
            SulAccountForm form = new SulAccountForm((int)listViewAccounts.SelectedItems[0].Tag);
            form.ShowDialog(this);
            LoadAccounts();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
