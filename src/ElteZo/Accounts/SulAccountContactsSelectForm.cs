/*
 * Reads an account's contacts from the service and lists them by name and work phone, with each
 * row's Tag holding its AccountContactsInfo. OK copies the selected row's Tag into info.
 * LoadAccountContacts is static, so SulAccountsSelectForm uses it to get the same list without
 * showing this form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Picks a contact person of an account: OK gives it in info.</summary>
    public partial class SulAccountContactsSelectForm : Form
    {
        public AccountContactsInfo info;

        public SulAccountContactsSelectForm(int pAccountID)
        {
            InitializeComponent();

            foreach (AccountContactsInfo contact in LoadAccountContacts(pAccountID))
            {
                ListViewItem item = listViewContacts.Items.Add(contact.Cname);
                item.SubItems.Add(contact.Tell);
                // Tag holds a boxed copy of the struct, which buttonOK_Click unboxes back into
                // info.
                item.Tag = contact;
            }
        }

        /// <summary>The account's contact persons as AccountContactsInfo entries.</summary>
        public static ArrayList LoadAccountContacts(int pAccountID)
        {
            // When the load fails, an empty list comes back and the caller gets no error.
            ArrayList list = new ArrayList();
            byte[] dataBuffer = null;
            if (AppConfig.LITE2WEB.LoadAllAccountContacts(pAccountID, ref dataBuffer))
            {
                foreach (SdlContact contact in DataConverter.Deserialize<SdlContact[]>(dataBuffer))
                {
                    AccountContactsInfo info;
                    info.AccountID = pAccountID;
                    // The two names are joined with a space, so an empty first name leaves a
                    // leading space.
                    info.Cname = contact.FirstName + " " + contact.LastName;
                    info.Crow_contactID = contact.Row_ContactID;
                    info.Tell = contact.TellWork;
                    list.Add(info);
                }
            }
            return list;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing: the dialog stays open and info keeps its
            // default value.
            if (listViewContacts.SelectedItems.Count == 0)
                return;
            info = (AccountContactsInfo)listViewContacts.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
