/*
 * Lists contacts from a search with empty text and the account ID, with each row's Tag holding the
 * contact ID. Add and Edit open SulSearchContactForm modally with the same account ID, and then
 * reload the list so any changes show.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>All contacts, or the contact persons of one account; added and edited through SulSearchContactForm.</summary>
    public partial class SulPeopleContacts : Form
    {
        /// <summary>
        /// The parameterless constructor sets this to -1. The title names the account only when the
        /// ID is above 0.
        /// </summary>
        private int mAccountID;

        public SulPeopleContacts() : this(-1)
        {
        }

        public SulPeopleContacts(int pAccountID)
        {
            InitializeComponent();
            mAccountID = pAccountID;
            if (mAccountID > 0)
                this.Text = "Contacts of " + AppConfig.LITE2WEB.GetAccountName(mAccountID);
            LoadContacts();
        }

        private void LoadContacts()
        {
            byte[] dataBuffer = null;
            listViewContacts.Items.Clear();
            // The empty search text and mAccountID go to the service as given, and the rows shown
            // are whatever it returns.
            if (!AppConfig.LITE2WEB.SearchContacts("", mAccountID, ref dataBuffer))
                return;
            foreach (SdlContact contact in DataConverter.Deserialize<SdlContact[]>(dataBuffer))
            {
                ListViewItem item = listViewContacts.Items.Add(contact.LastName);
                item.SubItems.Add(contact.FirstName);
                item.SubItems.Add(contact.TellWork);
                item.SubItems.Add(contact.Cell);
                item.SubItems.Add(contact.Email);
                item.Tag = contact.Row_ContactID;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Passes -1 where buttonEdit_Click passes the selected contact's ID.
            SulSearchContactForm form = new SulSearchContactForm(-1, mAccountID);
            form.ShowDialog(this);
            LoadContacts();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (listViewContacts.SelectedItems.Count == 0)
                return;
            SulSearchContactForm form = new SulSearchContactForm((int)listViewContacts.SelectedItems[0].Tag, mAccountID);
            form.ShowDialog(this);
            LoadContacts();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
