/*
 * Edits or creates one account record in a Windows Forms dialog and keeps a list of that account's
 * contacts for the caller. Opening with an account ID loads the record from the LITE2WEB service
 * as a binary-serialized SdlAccount and fills the controls. Opening with an account type starts a
 * blank "New" form. Saving reads the controls back into an SdlAccount, serializes it for the same
 * service, then looks up the stored row ID by company name. The dataBuffer field carries the
 * serialized bytes for every load and save, and mRow_AccountID gates the contact and rates
 * buttons.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
    public partial class SulAccountForm : Form
    {
        /// <summary>
        /// Used for the window title and the initial type selection on a new account; the ID
        /// constructor leaves it at the enum's default.
        /// </summary>
        SPMS2CRS.AccountType mAccountType;
        /// <summary>
        /// Holds -1 for a new account until a save resolves the real ID; every feature that needs
        /// an existing record checks it for a value greater than zero.
        /// </summary>
        int mRow_AccountID;
        SulWaitDiag splash;
        /// <summary>
        /// One buffer shared by the account load, the contact load and the save; each call
        /// overwrites what the previous one left.
        /// </summary>
        byte[] dataBuffer;

        /// <summary>
        /// Holds boxed AccountContactsInfo values; it is rebuilt only when LoadContacts receives a
        /// non-null contact array.
        /// </summary>
        private ArrayList mAccountContacts = new ArrayList();

        public string AccountName 
        {
            get
            {
                // Guards reads made before InitializeComponent has created the text box; the
                // property then reports an empty name.
                if (textBoxCompanyName != null)
                {
                    return textBoxCompanyName.Text;
                }

                return "";
            }
        }

        public ArrayList AccountContacts
        {
            get { return mAccountContacts; }
        }

        public int Row_AccountID
        {
            get { return mRow_AccountID; }
        }

        public SulAccountForm(SPMS2CRS.AccountType pAccountType)
        {
            InitializeComponent();
            
            // The type list must be filled before initialise and the selection loop below, because
            // both match against these combo items.
            LoadAccountTypes();

            // Set before initialise because the "New" title text is built from this field.
            mAccountType = pAccountType;
            initialise(-1);

            int itemIndex = 0;
            comboBoxType.BeginUpdate();
            foreach (string item in comboBoxType.Items)
            {
                // Compares display text, not the enum, so the match relies on LoadAccountTypes
                // having added the same GetAccountTypeText strings.
                if (item == SPMS2CRS.SdlAccount.GetAccountTypeText(mAccountType))
                {
                    comboBoxType.SelectedIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }

            // If no item matched, the first entry, the agent type, is selected so the combo never
            // stays empty.
            if (comboBoxType.SelectedIndex < 0)
            {
                comboBoxType.SelectedIndex = 0;
            }
            comboBoxType.EndUpdate();

            SulAddress.AddressStruct postal;
            // A new account starts with only the cached default country and blank province, city,
            // street and code fields.
            postal.Country = SdlCache.DefaultCountry;
            postal.Province = "";
            postal.City = "";
            postal.Address = "";
            postal.Code = "";

            sulAddressPostal.initialise(postal);
        }

        //Send EditID as parameter
        public SulAccountForm(int Row_AccountID)
        {
            InitializeComponent();
            LoadAccountTypes();
            // Passing an ID that is zero or less takes the "New" branch of initialise with the
            // default account type.
            initialise(Row_AccountID);
        }

        private void LoadAccountTypes()
        {
            this.Cursor = Cursors.WaitCursor;
            comboBoxType.BeginUpdate();
            comboBoxType.Items.Clear();
            // The order of these five entries is what index 0 falls back to, both here and when a
            // loaded type is not found.
            comboBoxType.Items.Add(SPMS2CRS.SdlAccount.GetAccountTypeText(SPMS2CRS.AccountType.AGENT));
            comboBoxType.Items.Add(SPMS2CRS.SdlAccount.GetAccountTypeText(SPMS2CRS.AccountType.CORPORATE));
            comboBoxType.Items.Add(SPMS2CRS.SdlAccount.GetAccountTypeText(SPMS2CRS.AccountType.SPONCOR));
            comboBoxType.Items.Add(SPMS2CRS.SdlAccount.GetAccountTypeText(SPMS2CRS.AccountType.SUPPLIER));
            comboBoxType.Items.Add(SPMS2CRS.SdlAccount.GetAccountTypeText(SPMS2CRS.AccountType.INDIVIDUAL));
            comboBoxType.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        private void initialise(int accID)
        {
            this.Cursor = Cursors.WaitCursor;
            mRow_AccountID = accID;

            // Only a positive ID is fetched; -1 from the new-account constructor skips loading
            // entirely.
            if(mRow_AccountID > 0)
            {
                SPMS2CRS.SdlAccount account = new SPMS2CRS.SdlAccount();
                if (SdlDefault.AppConfig.LITE2WEB.LoadAccount(mRow_AccountID, out dataBuffer))
                {
                    var readStream = new MemoryStream(dataBuffer);

                    // The custom binder is attached to the deserializer, which maps the incoming
                    // type names during reading.
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serialFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };

                    account = (SPMS2CRS.SdlAccount)serialFormatter.Deserialize(readStream);
                }

                // If LoadAccount returns false, the blank SdlAccount created above is still shown,
                // so the fields come up empty or at their defaults.
                LoadIntoCompanyAndTravelAgentsForm(account);

                //Fill postal
                SulAddress.AddressStruct postal;
                postal.Country = account.PostalAddressCountry;
                postal.Province = account.PostalAddressProvince;
                postal.City = account.PostalAddresCity;
                postal.Address = account.PostalAddress;
                postal.Code = account.PostalAddressCode;
                sulAddressPostal.initialise(postal);

                // The title uses the stored type text directly, for example "Edit " followed by
                // that type's display name.
                this.Text = "Edit " + account.Type;
            }
            else
            {
                this.Text = "New " + SPMS2CRS.SdlAccount.GetAccountTypeText(mAccountType);
            }

            // Contacts need a saved account row, so the button stays disabled until an ID exists.
            buttonContacts.Enabled = (mRow_AccountID > 0);

            // Limits each field to 50 characters from the listed set; the last argument differs
            // for the login fields and is passed through as is.
            SdlDefault.SulValidateText.initialise(textBoxCompanyName, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", false);
            SdlDefault.SulValidateText.initialise(textBoxUserName, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(textBoxPassword, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            this.Cursor = Cursors.Default;
        }

        private void LoadContacts()
        {
            // A new, unsaved account has no contacts to fetch, so the list is left unchanged.
            if (mRow_AccountID <= 0)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            SPMS2CRS.SdlContact[] contacts = null;

            if (SdlDefault.AppConfig.LITE2WEB.LoadAllAccountContacts(mRow_AccountID, ref dataBuffer))
            {
                var readStream = new MemoryStream(dataBuffer);

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serialFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };

                contacts = (SPMS2CRS.SdlContact[])serialFormatter.Deserialize(readStream);
            }

            // On a failed load the previous list is kept rather than cleared.
            if (contacts != null)
            {
                mAccountContacts.Clear();
                foreach (SPMS2CRS.SdlContact contact in contacts)
                {
                    AccountContactsInfo accountContacts;
                    accountContacts.AccountID = mRow_AccountID;
                    // The first and last name are joined with one space, so "Ann" and "Lee" become
                    // "Ann Lee".
                    accountContacts.Cname = contact.FirstName + " " + contact.LastName;
                    accountContacts.Crow_contactID = contact.Row_ContactID;
                    accountContacts.Tell = contact.TellWork;
                    mAccountContacts.Add(accountContacts);
                }
            }

            this.Cursor = Cursors.Default;
        }

        //Close form
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The contact list is refreshed before the dialog returns Abort, so AccountContacts
            // reflects the server's state at close.
            LoadContacts();

            this.DialogResult = DialogResult.Abort;
        }

        //Populate fileds into form
        private void LoadIntoCompanyAndTravelAgentsForm(SPMS2CRS.SdlAccount Account)
        {
            this.Cursor = Cursors.WaitCursor;

            textBoxCompanyName.Text = Account.CompanyName;
            textBoxUserName.Text = Account.UserName;
            textBoxPassword.Text = Account.Password;
            checkBoxDefaultDeductFromDeposit.Checked = Account.DeductFromDeposit;
            // The "0.0" format always shows one decimal, so 7 is displayed as "7.0" and 12.5 as
            // "12.5".
            textBoxOwnWebSiteComms.Text = Account.OnlineCommissionPerc.ToString("0.0");
            textBoxOwnWebSiteDeposit.Text = Account.OnlineDepositPercentage.ToString("0.0");
            checkBoxTaxRegistered.Checked = Account.TaxRegistered;
            textBoxEmail.Text = Account.Email;
            textBoxCell.Text = Account.Cell;
            textBoxTell.Text = Account.Tell;
            textBoxFax.Text = Account.Fax;

            // The tax number is filled only when the account is marked tax registered; otherwise
            // the field keeps its designer text.
            if (checkBoxTaxRegistered.Checked)
            {
                textBoxTaxRegNo.Text = Account.TaxNumber.ToString();
            }

            int itemIndex = 0;
            comboBoxType.BeginUpdate();
            foreach (string item in comboBoxType.Items)
            {
                // The account's type string must exactly equal one of the combo texts, or the
                // fallback below selects index 0.
                if (item == Account.Type)
                {
                    comboBoxType.SelectedIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }

            if (comboBoxType.SelectedIndex < 0)
            {
                comboBoxType.SelectedIndex = 0;
            }
            comboBoxType.EndUpdate();

            this.Cursor = Cursors.Default;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The tax number can be edited only while the tax-registered box is ticked.
            if (checkBoxTaxRegistered.Checked)
            {
                textBoxTaxRegNo.ReadOnly = false;
            }
            else
            {
                textBoxTaxRegNo.ReadOnly = true;
            }
        }

        //Save&Close the form
        private void buttonSaveAndClose_Click(object sender, EventArgs e)
        {
            // The form closes with OK only when the save succeeded; a failure leaves it open with
            // the entered values.
            if (doSaveAccounts())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private bool doSaveAccounts()
        {
            // A name made only of spaces trims to "" and is rejected before any service call.
            if (textBoxCompanyName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter the name.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxCompanyName.Focus();
                textBoxCompanyName.SelectAll();
                return false;
            }

            splash = new SulWaitDiag("Saving Account", "Saving");
            this.Cursor = Cursors.WaitCursor;

            SPMS2CRS.SdlAccount account = new SPMS2CRS.SdlAccount();
            // A lite channel stores the account under the active venue; any other channel stores
            // it under the channel ID.
            if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                account.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            else
                account.ChannelID = SdlDefault.AppConfig.ChannelID;

            account.CompanyName = textBoxCompanyName.Text;
            account.UserName = textBoxUserName.Text;
            account.Password = textBoxPassword.Text;
            account.DeductFromDeposit = checkBoxDefaultDeductFromDeposit.Checked;
            try
            {
                // Any text that float.Parse rejects, such as "abc" or an empty field, is saved as
                // 0 rather than stopping the save.
                account.OnlineCommissionPerc = float.Parse(textBoxOwnWebSiteComms.Text);
            }
            catch
            {
                account.OnlineCommissionPerc = 0;
            }
            try
            {
                account.OnlineDepositPercentage = float.Parse(textBoxOwnWebSiteDeposit.Text);
            }
            catch
            {
                account.OnlineDepositPercentage = 0;
            }
            account.Email = textBoxEmail.Text;
            account.Cell = textBoxCell.Text;
            account.Tell = textBoxTell.Text;
            account.Fax = textBoxFax.Text;

            SulAddress.AddressStruct postal = sulAddressPostal.Address;
            account.PostalAddressCountry = postal.Country;
            account.PostalAddressProvince = postal.Province;
            account.PostalAddresCity = postal.City;
            account.PostalAddress = postal.Address;
            account.PostalAddressCode = postal.Code;


            account.Row_AccountID = this.mRow_AccountID;
            account.TaxNumber = textBoxTaxRegNo.Text;
            account.TaxRegistered = checkBoxTaxRegistered.Checked;
            account.Type = comboBoxType.Text;

            // The duplicate-name check runs only for new accounts; a false result stops the save
            // with the "already exists" message.
            if (account.Row_AccountID <= 0)
            {
                if (!SdlDefault.AppConfig.LITE2WEB.CheckIfAccountExists(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, account.CompanyName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID))
                {
                    this.Cursor = Cursors.Default;
                    // The wait dialog and cursor are reset on this early return, because nothing
                    // after it runs.
                    splash.kill();
                    MessageBox.Show(this, "Account already exists. ", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            //Saving.........

            
            System.IO.MemoryStream writeStream = new System.IO.MemoryStream();

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serialFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            serialFormatter.Serialize(writeStream, account);

            dataBuffer = writeStream.ToArray();

            bool result = SdlDefault.AppConfig.LITE2WEB.saveAccount(dataBuffer);

            // The row ID is looked up again by company name whatever saveAccount returned, so a
            // new account gets its ID here and later saves update it.
            mRow_AccountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxCompanyName.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);

            buttonContacts.Enabled = (mRow_AccountID > 0);

            splash.kill();
            this.Cursor = Cursors.Default;

            // Loads contacts for the now-known ID so AccountContacts matches the saved account.
            LoadContacts();

            // Reports only the saveAccount result; a failed ID lookup does not change the return
            // value.
            return result;
        }

        //Contacts
        private void buttonContacts_Click(object sender, EventArgs e)
        {
            SulPeopleContacts form = new SulPeopleContacts(mRow_AccountID);
            form.ShowDialog(this);
        }

        //Save the form
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saves without closing; the result is not used, so the form stays open either way.
            doSaveAccounts();
        }

        private void buttonRatesComms_Click(object sender, EventArgs e)
        {
            // Rates and commissions open only for an account that already has a saved row ID.
            if (mRow_AccountID > 0)
            {
                SuhAccountRatesCommissions form = new SuhAccountRatesCommissions(mRow_AccountID);
                form.ShowDialog(this);
            }
        }
    }
}
