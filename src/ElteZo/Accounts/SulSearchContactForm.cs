/*
 * Shows one contact for editing, loaded by ID when the form is built, and lets the user search
 * contacts by name to switch to a found one or start a new one. showContact is the one place that
 * sets mContact and fills the fields from it. buttonOK_Click copies the fields back into that same
 * object, saves it and stamps the returned ID on it. Any close other than a successful OK replaces
 * mContact with a new, blank contact, so a caller reading Contact after a non-OK result gets an
 * empty one.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Finds a contact by name, or edits or creates one (for an account when an account ID is given).
    /// OK saves it and gives it in Contact; Cancel or closing gives Abort and a blank Contact.
    /// </summary>
    public partial class SulSearchContactForm : Form
    {
        /// <summary>
        /// Given to contacts not yet saved and passed to every search; the parameterless
        /// constructor makes it -1.
        /// </summary>
        private int mAccountID;
        /// <summary>
        /// The contact on screen; replaced on load, row selection, New and Cancel, and read by
        /// callers through Contact.
        /// </summary>
        private SdlContact mContact;

        public SdlContact Contact
        {
            get { return mContact; }
        }

        /// <summary>
        /// Uses -1 for both IDs; if LoadContact reports failure for it, the form starts on a new
        /// contact.
        /// </summary>
        public SulSearchContactForm() : this(-1, -1)
        {
        }

        public SulSearchContactForm(int pContactID, int pAccountID)
        {
            // Must run before showContact, which writes into the controls it creates.
            InitializeComponent();
            // Set before showContact, which copies it onto a contact that has no ID yet.
            mAccountID = pAccountID;

            byte[] dataBuffer = null;
            // A failed load does not stop the form; it opens on a new contact instead.
            if (AppConfig.LITE2WEB.LoadContact(pContactID, ref dataBuffer))
                showContact(DataConverter.Deserialize<SdlContact>(dataBuffer));
            else
                showContact(new SdlContact());
        }

        private void showContact(SdlContact pContact)
        {
            mContact = pContact;
            // Only a contact with no saved ID (0 or below) is tied to this form's account; a saved
            // contact keeps its own AccountID.
            if (mContact.Row_ContactID <= 0)
                mContact.AccountID = mAccountID;

            textBoxTitle.Text = mContact.Title;
            textBoxFirstName.Text = mContact.FirstName;
            textBoxLastName.Text = mContact.LastName;
            textBoxTellWork.Text = mContact.TellWork;
            textBoxTellHome.Text = mContact.TellHome;
            textBoxCell.Text = mContact.Cell;
            textBoxFax.Text = mContact.FaxHome;
            textBoxEmail.Text = mContact.Email;
            checkBoxBlackListed.Checked = mContact.IsBlackListed;

            SulAddress.AddressStruct address;
            // A contact with no saved ID starts with the cache's default country instead of its
            // stored one.
            address.Country = mContact.Row_ContactID > 0 ? mContact.AddressCountry : SdlCache.DefaultCountry;
            address.Province = mContact.AddressProvince;
            address.City = mContact.AddressCity;
            address.Address = mContact.Address;
            address.Code = mContact.AddressCode;
            sulAddressContact.initialise(address);
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            byte[] dataBuffer = null;
            // Cleared first, so a failed search leaves an empty list instead of earlier results.
            listViewFound.Items.Clear();
            if (!AppConfig.LITE2WEB.SearchContacts(textBoxFind.Text, mAccountID, ref dataBuffer))
                return;
            foreach (SdlContact contact in DataConverter.Deserialize<SdlContact[]>(dataBuffer))
            {
                ListViewItem item = listViewFound.Items.Add(contact.LastName);
                item.SubItems.Add(contact.FirstName);
                item.SubItems.Add(contact.TellWork);
                item.SubItems.Add(contact.Email);
                // The whole contact rides in Tag, so selecting a row shows it without loading it
                // again.
                item.Tag = contact;
            }
        }

        private void listViewFound_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; with nothing selected the fields
            // are left as they are.
            if (listViewFound.SelectedItems.Count > 0)
                showContact((SdlContact)listViewFound.SelectedItems[0].Tag);
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Clearing the selection fires SelectedIndexChanged with no items, which the handler
            // ignores.
            listViewFound.SelectedItems.Clear();
            showContact(new SdlContact());
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Either name is enough; only both blank after trimming is refused, and the dialog
            // stays open.
            if (textBoxFirstName.Text.Trim() == "" && textBoxLastName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter the name.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxLastName.Focus();
                return;
            }

            mContact.Title = textBoxTitle.Text;
            mContact.FirstName = textBoxFirstName.Text;
            mContact.LastName = textBoxLastName.Text;
            mContact.TellWork = textBoxTellWork.Text;
            mContact.TellHome = textBoxTellHome.Text;
            mContact.Cell = textBoxCell.Text;
            mContact.FaxHome = textBoxFax.Text;
            mContact.Email = textBoxEmail.Text;
            mContact.IsBlackListed = checkBoxBlackListed.Checked;

            SulAddress.AddressStruct address = sulAddressContact.Address;
            mContact.AddressCountry = address.Country;
            mContact.AddressProvince = address.Province;
            mContact.AddressCity = address.City;
            mContact.Address = address.Address;
            mContact.AddressCode = address.Code;

            int contactID;
            // On failure the dialog stays open; mContact keeps the edited values and its old IDs.
            if (!AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(mContact), out contactID))
            {
                MessageBox.Show(this, "The contact could not be saved.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Both ID fields get the saved ID, so a newly created contact leaves the form with its
            // ID set.
            mContact.Row_ContactID = mContact.ContactID = contactID;

            // Setting DialogResult closes the modal form; OnFormClosing then sees OK and leaves
            // mContact as saved.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mContact = new SdlContact();
            this.DialogResult = DialogResult.Abort;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Sends every close without OK through the same reset; after the Cancel button it
            // simply runs a second time, setting a blank contact and Abort again.
            if (this.DialogResult != DialogResult.OK)
                buttonCancel_Click(this, e);
            base.OnFormClosing(e);
        }
    }
}
