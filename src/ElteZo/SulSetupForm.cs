/*
 * Loads channel and venue settings from SdlCache into a tabbed dialog, lets the user edit them,
 * checks a few dependent fields, writes the edited values back to SdlCache and then uploads
 * serialized channel and venue objects through AppConfig.LITE2WEB. The constructor builds the
 * controls, registers input rules with SulValidateText and sets fallback defaults, and only when
 * AppConfig.ActiveChannel is set overwrites them from the cache. Checkbox handlers enable, disable
 * or clear dependent fields so that saved values match the toggles. Saving validates first and
 * returns early on any failure, then copies fields into the cache, then serializes with
 * BinaryFormatter: a lite channel uploads only the venue, any other channel uploads the channel
 * and then the venue. The two import buttons share one file dialog and are told apart by its Tag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    public class SulSetupForm : Form
    {
        #region Constructor & Class Variables
        /// <summary>
        /// Holds the bytes of the most recent BinaryFormatter serialization made during save; it is
        /// overwritten before each upload call, so on the central-channel path it ends up holding
        /// the venue bytes.
        /// </summary>
        private byte[] dataBuffer;
        /// <summary>
        /// Wait dialog created at the start of the save phase; every branch that finishes the
        /// upload calls kill on it before showing its result message.
        /// </summary>
        private SulWaitDiag splash;
        private System.ComponentModel.IContainer components;
        private Button buttonSaveAndClose;
        private Button buttonClose;
        /// <summary>
        /// Both time pickers use the custom "HH:mm" format in up-down mode, so their Text is a bare
        /// time string that is stored in the cache as text.
        /// </summary>
        private DateTimePicker DepartureDateTimePicker;
        private DateTimePicker ArrivalDateTimePicker;
        private Label DepartLabel;
        private Label ArriveLabel;
        private TextBox Child2TextBox;
        private TextBox Child1TextBox;
        private Label Child1Label;
        private Label Child2Label;
        private Label Child3Label;
        private TextBox Child3TextBox;
        private Label label1;
        private TextBox textBoxConnetedTo;
        private CheckBox checkBoxUseTax;
        private TextBox textBoxTaxPercentage;
        private Button buttonBusSourceSetup;
        private Label label2;
        private TextBox textBoxTaxName;
        private Label label4;
        private TextBox textBoxCRSLITECurrencySymbol;
        private Label label5;
        private Label label6;
        private TextBox textBoxLevy1Name;
        private Label label7;
        private TextBox textBoxLevy1Percentage;
        private GroupBox groupBoxLevyCalculation;
        private RadioButton AddToRatePriceRadioButton;
        private RadioButton DeductAllFromRatePriceRadioButton;
        private RadioButton DeductLevyFromRatePriceRadioButton;
        private TabControl tabControlSetup;
        private TabPage tabPageGeneral;
        private TabPage tabPageAccounting;
        /// <summary>
        /// Filled by PopuLateNationalityComboBox; each item is an AppConfig.ComboBoxItem pairing a
        /// country ID with its name.
        /// </summary>
        private ComboBox comboBoxDefaultNationality;
        private Label label13;
        private TextBox textBoxVATRegNo;
        private Label label12;
        private TextBox textBoxCompanyRegNumber;
        private CheckBox checkBoxApplyLevy1OnPackageExtras;
        private RichTextBox richTextBoxWebCancellationPolicy;
        private Label labelWebCancellationPolicy;
        private TabPage tabPageInvoices;
        private CheckBox checkBoxInvoiceSummaryDisplayed;
        private GroupBox groupBoxCancellation;
        private CheckBox CancelInvoiceCheckBox;
        private CheckBox CancelProFormaCheckBox;
        private GroupBox groupBoxBanking;
        private CheckBox BankingInvoiceCheckBox;
        private CheckBox BankingProFormaCheckBox;
        private TextBox ProFormaTextBox;
        private TextBox InvoiceTextBox;
        private Label label15;
        private Label label14;
        private Label label16;
        private RichTextBox ProFormaRichTextBox;
        private Label label17;
        private RichTextBox InvoiceRichTextBox;
        private GroupBox groupBoxBankingDetails;
        private TextBox BankSwiftCodeTxt;
        private TextBox BankBranchCodeTxt;
        private TextBox BankAccNoTxt;
        private TextBox BankAccHoldTxt;
        private TextBox BankBranchTxt;
        private TextBox BankNameTxt;
        private Label AccNoLabl;
        private Label AccHoldLabl;
        private Label NameLabl;
        private Label SwiftCodeLabl;
        private Label BranchLabl;
        private Label BranchCodeLabl;
        private CheckBox checkBoxApplyLevy2OnPackageExtras;
        private Label label8;
        private TextBox textBoxLevy2Percentage;
        private TextBox textBoxLevy2Name;
        private Label label9;
        private TextBox textBoxWebsite;
        private Label label18;
        private TextBox textBoxEmail;
        private Label label22;
        private Label label21;
        private TextBox textBoxFax;
        private Label label20;
        private TextBox textBoxCell;
        private Label label19;
        private TextBox textBoxTell;
        private TextBox textBoxCompanyInvoiceName;
        private Label labelCompanyInvoiceName;
        private GroupBox groupBox1;
        /// <summary>
        /// Composite address control, filled through initialise with an AddressStruct and read back
        /// through its Address property on save.
        /// </summary>
        private SulAddress sulAddressPostal;
        private CheckBox checkBoxAllowInvoiceCancel;
        private CheckBox checkBoxApplyLevy1;
        private GroupBox groupBoxLevy1;
        private CheckBox checkBoxApplyLevy2;
        private GroupBox groupBoxLevy2;
        private Button buttonImportAccounts;
        private Button buttonImportContacts;
        /// <summary>
        /// One dialog serves both imports; its Tag is set to "ImportContacts" or "ImportCompanies"
        /// just before it is shown, and the FileOk handler branches on that Tag.
        /// </summary>
        private OpenFileDialog OpenFileDialog;
        private Button buttonReservationText4Setup;
        private Label label26;
        private Label label25;
        private Label label24;
        private TextBox ReservationText3TextBox;
        private TextBox ReservationText1TextBox;
        private TextBox ReservationText2TextBox;
        private Label label23;
        private TextBox ReservationText4TextBox;
        private GroupBox SurveysGroupBox;
        private GroupBox IntellimetrixxGroupBox;
        private Label label29;
        private TextBox SurveyEmailTextBox;
        private GroupBox eGuestSurvGroupBox;
        private Label EstIDlabel;
        private Label PWDlabel;
        private Label UIDlabel;
        private TextBox eGuestEstIDTextBox;
        private TextBox eGuestPasswordTextBox;
        private TextBox eGuestUserIDTextBox;
        private GroupBox RevinateGroupBox;
        private Label label27;
        private Label label28;
        private TextBox RevinatePasswordTextBox;
        private TextBox RevinateUsernameTextBox;
        private CheckBox GuestRevuCheckBox;
        private CheckBox RevinateCheckBox;
        private CheckBox eGuestSurvCheckBox;
        private CheckBox MajesticCheckBox;
        private CheckBox EverlyticCheckBox;
        private CheckBox ManualControlCheckBox;
        private GroupBox EverlyticGroupBox;
        private Label label30;
        private Label label31;
        private TextBox EverlyticAPIKeyTextBox;
        private TextBox EverlyticUserNameTextBox;
        private TabPage tabPageDeposits;
        private TabPage tabPageExpenses;
        private TabPage tabPageCRM;
        private TextBox textBoxLevyHeading;
        private Label labelLevyHeading;
        private GroupBox groupBoxDeposits;
        private RadioButton radioButtonDepositDueFromDateCreated;
        private TextBox textBoxDepositDueDays;
        private RadioButton radioButtonDaysBeforeArrival;
        private Label labelDepositDueDays;
        private TextBox textBoxConfirmationDepositPercentage;
        private Label label3;
        private GroupBox groupBoxTaxes;
        private TextBox ContactText1TextBox;
        private Label label10;
        private TextBox ContactText2TextBox;
        private Label label11;
        private Button buttonContactText1Setup;
        private Button buttonContactText2Setup;

        /// <summary>
        /// Control values are set in three layers: designer values, then hard-coded fallbacks, then
        /// cache values, which are applied only when there is an active channel. Without an active
        /// channel the form opens with the fallbacks and the import buttons stay visible.
        /// </summary>
        public SulSetupForm()
        {
            // Must run first, because every statement below dereferences controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Read-only display of the web address the client is configured against; it is never
            // saved back.
            textBoxConnetedTo.Text = AppConfig.WebAddress;
            ContactText1TextBox.BackColor = SulValidateText.BackcolorUserFields;
            ContactText2TextBox.BackColor = SulValidateText.BackcolorUserFields;

            // Each call registers a box with SulValidateText, passing a length figure and a
            // comma-separated list of allowed characters or ranges. The free-text label fields
            // share the broad list of letters, digits, punctuation and accented letters.
            SulValidateText.initialise(ContactText1TextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(ContactText2TextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            SulValidateText.initialise(Child1TextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(Child2TextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(Child3TextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            // The percentage boxes get the digit-only list and length 3. This matches the load
            // side, which renders cached percentages with the "0" format (no decimals).
            SulValidateText.initialise(textBoxTaxPercentage, 3, "0-9", true);
            SulValidateText.initialise(textBoxLevy1Name, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(textBoxLevy2Name, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(textBoxLevy1Percentage, 3, "0-9", true);
            SulValidateText.initialise(textBoxLevy2Percentage, 3, "0-9", true);

            // The tax name is limited to 3 letters or digits, while the currency symbol accepts
            // the broad list up to 10.
            SulValidateText.initialise(textBoxTaxName, 3, "a-z,A-Z,0-9", true);
            SulValidateText.initialise(textBoxCRSLITECurrencySymbol, 10, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            SulValidateText.initialise(textBoxConfirmationDepositPercentage, 3, "0-9", true);
            SulValidateText.initialise(textBoxLevyHeading, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(InvoiceTextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(ProFormaTextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            // The deposit-days box is the only one here registered with false as the last
            // argument. On save its text goes through Convert.ToInt32 with a fallback of 7.
            SulValidateText.initialise(textBoxDepositDueDays, 50, "0-9", false);
            //--------
            SulValidateText.initialise(SurveyEmailTextBox, 250, "a-z,A-Z,0-9,.,&,@,_,;,-", true);
            SulValidateText.initialise(RevinateUsernameTextBox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(RevinatePasswordTextBox, 50, "a-z,A-Z,0-9,_", true);
            // The two ID boxes are digit-only because save converts them with Convert.ToInt32; the
            // handler for their checkbox writes "0" into them when the option is cleared.
            SulValidateText.initialise(eGuestUserIDTextBox, 50, "0-9", true);
            SulValidateText.initialise(eGuestPasswordTextBox, 50, "a-z,A-Z,0-9,_", true);
            SulValidateText.initialise(eGuestEstIDTextBox, 50, "0-9", true);
            SulValidateText.initialise(EverlyticUserNameTextBox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SulValidateText.initialise(EverlyticAPIKeyTextBox, 50, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            //--------
            ArrivalDateTimePicker.Text = "14:00";
            DepartureDateTimePicker.Text = "10:00";

            // Placeholder captions; when a channel is active they are replaced from
            // SdlCache.ContactText1Label and ContactText2Label.
            ContactText1TextBox.Text = "ContactText1";
            ContactText2TextBox.Text = "ContactText2";

            // Fallback tax state of enabled at 14, matching the designer and the value save uses
            // when the percentage text cannot be parsed.
            checkBoxUseTax.Checked = true;
            textBoxTaxPercentage.Text = "14";

            //load the channel and venue options

            if (AppConfig.ActiveChannel != null)
            {
                // From here every control is filled from SdlCache. Nothing is validated on load,
                // so whatever the cache holds is shown verbatim.
                this.textBoxLevyHeading.Text = SdlCache.LevyHeading;
                this.InvoiceTextBox.Text = SdlCache.InvoiceHeader;
                this.ProFormaTextBox.Text = SdlCache.ProFormaHeader;
                this.InvoiceRichTextBox.Text = SdlCache.InvoiceMessage;
                this.ProFormaRichTextBox.Text = SdlCache.ProFormaMessage;

                this.BankingInvoiceCheckBox.Checked = SdlCache.InvoiceBanking;
                this.BankingProFormaCheckBox.Checked = SdlCache.ProFormaBanking;

                this.CancelInvoiceCheckBox.Checked = SdlCache.InvoiceCancel;
                this.CancelProFormaCheckBox.Checked = SdlCache.ProFormaCancel;

                // DepositDueDays is an integer in the cache, so it round-trips as plain digits,
                // e.g. 7 becomes "7".
                this.textBoxDepositDueDays.Text = SdlCache.DepositDueDays.ToString();
                this.textBoxTell.Text = SdlCache.AdminTell;

                this.textBoxCell.Text = SdlCache.AdminCell;
                this.textBoxFax.Text = SdlCache.AdminFax;
                this.textBoxEmail.Text = SdlCache.AdminEmail;
                this.textBoxWebsite.Text = SdlCache.Website;

                // The two radio buttons are driven by one boolean; setting both makes the state
                // explicit whichever one the designer checked.
                this.radioButtonDaysBeforeArrival.Checked = !SdlCache.DepositDueFromDateCreated;
                this.radioButtonDepositDueFromDateCreated.Checked = SdlCache.DepositDueFromDateCreated;

                SulAddress.AddressStruct adStruct;

                adStruct.Address = SdlCache.PostalAddress;
                adStruct.City = SdlCache.PostalCity;
                adStruct.Code = SdlCache.PostalCode;
                // The cache stores the country as an ID, and the address control works with a
                // country string. Save reverses this with SdlCache.GetCountryID on the text the
                // control returns.
                adStruct.Country = SdlCache.GetCountryString(SdlCache.PostalCountryID);
                adStruct.Province = SdlCache.PostalProv;
                this.sulAddressPostal.initialise(adStruct);

                ContactText1TextBox.Text = SdlCache.ContactText1Label;
                ContactText2TextBox.Text = SdlCache.ContactText2Label;

                ReservationText1TextBox.Text = SdlCache.ReservationText1Label;
                ReservationText2TextBox.Text = SdlCache.ReservationText2Label;
                ReservationText3TextBox.Text = SdlCache.ReservationText3Label;
                ReservationText4TextBox.Text = SdlCache.ReservationText4Label;

                checkBoxUseTax.Checked = SdlCache.UseTax;
                // The "0" format drops fractional digits with rounding, e.g. a cached 14.0 shows
                // as "14" and 7.6 shows as "8", so a fractional tax rate does not survive a
                // load-save round trip unchanged.
                textBoxTaxPercentage.Text = SdlCache.TaxPercentage.ToString("0");

                checkBoxInvoiceSummaryDisplayed.Checked = SdlCache.InvoiceSummaryDisplayed;

                checkBoxApplyLevy1OnPackageExtras.Checked = SdlCache.ApplyLevy1OnPackageExtras;
                checkBoxApplyLevy2OnPackageExtras.Checked = SdlCache.ApplyLevy2OnPackageExtras;

                BankNameTxt.Text = SdlCache.BankName;
                BankBranchTxt.Text = SdlCache.BankBranchName;
                BankBranchCodeTxt.Text = SdlCache.BankBranchCode;
                BankAccHoldTxt.Text = SdlCache.BankAccountHolder;
                BankAccNoTxt.Text = SdlCache.BankAccountNumber;
                BankSwiftCodeTxt.Text = SdlCache.BankSwiftCode;

                // The cached strings are assigned to the picker Text directly; they are the
                // "HH:mm" strings this form saved earlier.
                ArrivalDateTimePicker.Text = SdlCache.TimeArrive;  //  old default = 14:00
                DepartureDateTimePicker.Text = SdlCache.TimeDepart;  //    old default = 10:00

                Child1TextBox.Text = SdlCache.Child1Label;
                Child2TextBox.Text = SdlCache.Child2Label;
                Child3TextBox.Text = SdlCache.Child3Label;
                richTextBoxWebCancellationPolicy.Text = SdlCache.CancellationPolicy;
                textBoxCompanyRegNumber.Text = SdlCache.CompanyRegNo;
                textBoxVATRegNo.Text = SdlCache.VATRegNo;
                // Whether a levy is applied is not cached separately; it is inferred from a
                // non-empty levy name. Setting Checked to true fires
                // checkBoxApplyLevy1_CheckedChanged. When the name is empty the box stays
                // unchecked, so no event fires.
                checkBoxApplyLevy1.Checked = (!string.IsNullOrEmpty(SdlCache.Levy1Name));
                checkBoxApplyLevy2.Checked = (!string.IsNullOrEmpty(SdlCache.Levy2Name));
                // Enabled is set explicitly because, when a box stays at its unchecked default, no
                // CheckedChanged fires and the group would keep its designer-default enabled
                // state.
                groupBoxLevy1.Enabled = checkBoxApplyLevy1.Checked;
                groupBoxLevy2.Enabled = checkBoxApplyLevy2.Checked;
                // Names and percentages are written after the checkboxes, so the clearing done by
                // the levy handlers cannot wipe values loaded here.
                textBoxLevy1Name.Text = SdlCache.Levy1Name;
                textBoxLevy2Name.Text = SdlCache.Levy2Name;
                textBoxLevy1Percentage.Text = SdlCache.Levy1Percentage.ToString("0");
                textBoxLevy2Percentage.Text = SdlCache.Levy2Percentage.ToString("0");
                textBoxTaxName.Text = SdlCache.TaxName;
                textBoxCRSLITECurrencySymbol.Text = SdlCache.CurrencySymbol;
                this.textBoxConfirmationDepositPercentage.Text = SdlCache.ConfirmationDepositPercentage.ToString("0");

                // Only Levy1RateType is read, although save writes the same value to both rate
                // types. An unmatched value leaves the designer default,
                // DeductLevyFromRatePriceRadioButton, checked.
                if (SdlCache.Levy1RateType == (int)AppConvert.LevyDeductionType.LevyRestricted)
                {
                    this.DeductLevyFromRatePriceRadioButton.Checked = true;
                }
                else if (SdlCache.Levy1RateType == (int)AppConvert.LevyDeductionType.AllRestricted)
                {
                    this.DeductAllFromRatePriceRadioButton.Checked = true;
                }
                else if (SdlCache.Levy1RateType == (int)AppConvert.LevyDeductionType.NotRestricted)
                {
                    this.AddToRatePriceRadioButton.Checked = true;
                }

                this.checkBoxAllowInvoiceCancel.Checked = SdlCache.AllowInvoiceCancel;

                //------------
                SurveyEmailTextBox.Text = SdlCache.SurveyEmailAddress;
                // These checkboxes start unchecked, so loading true fires their CheckedChanged
                // handlers. Those handlers enable the matching credential boxes, and for
                // GuestRevuCheckBox the handler also calls SdlReservation.ResetSurveyReservations
                // for the active venue. The credential texts are assigned after their checkbox, so
                // the boxes are already enabled.
                GuestRevuCheckBox.Checked = SdlCache.GuestRevuActive;
                ManualControlCheckBox.Checked = SdlCache.SurveyManualControlActive;
                MajesticCheckBox.Checked = SdlCache.MajesticActive;
                RevinateCheckBox.Checked = SdlCache.RevinateActive;
                RevinateUsernameTextBox.Text = SdlCache.RevinateUsername;
                RevinatePasswordTextBox.Text = SdlCache.RevinatePassword;
                eGuestSurvCheckBox.Checked = SdlCache.eGuestSurvActive;
                // The numeric IDs are shown through int.ToString, e.g. 0 becomes "0"; save
                // converts them back with Convert.ToInt32.
                eGuestUserIDTextBox.Text = SdlCache.eGuestSurvUserID.ToString();
                eGuestPasswordTextBox.Text = SdlCache.eGuestSurvPassword;
                eGuestEstIDTextBox.Text = SdlCache.eGuestSurvEstID.ToString();
                EverlyticCheckBox.Checked = SdlCache.EverlyticActive;
                EverlyticUserNameTextBox.Text = SdlCache.EverlyticUserName;
                EverlyticAPIKeyTextBox.Text = SdlCache.EverlyticAPIKey;
                //-----------
                PopuLateNationalityComboBox();

                // A lite channel gets the venue title and hides the company invoice name, which
                // save also skips for lite channels. Any other channel shows that name and hides
                // both import buttons, so imports are reachable only for lite channels or when no
                // channel is active.
                if (AppConfig.ActiveChannel.IsLiteChannel == true)
                {
                    this.Text = "Venue Settings";
                    labelCompanyInvoiceName.Visible = textBoxCompanyInvoiceName.Visible = false;
                }
                else
                {
                    this.Text = "CRS Settings";
                    this.textBoxCompanyInvoiceName.Text = SdlCache.CompanyInvoiceName;

                    //-----------------
                    //Hide the import buttons
                    //-----------------
                    this.buttonImportContacts.Visible = this.buttonImportAccounts.Visible = false;
                    //-----------------
                }
            }

            // Runs on every path, including when there is no active channel.
            this.ExpenseTypesControl.Initialize();

            // Display-only help text listing the expected column order, with no header row. In
            // this form the string is only attached to the tooltip; it does not drive the
            // importer.
            string strImportContactTip = "The Excel file must have the following details without any headers :\n\n" +
                                         "1.\tFirstname\n" +
                                         "2.\tLastname\n" +
                                         "3.\tCell Number\n" +
                                         "4.\tTel Number Home\n" +
                                         "5.\tFax Number Home\n" +
                                         "6.\tTel Number Work\n" +
                                         "7.\tEmail Address\n" +
                                         "8.\tPostal Address 1\n" +
                                         "9.\tPostal Address 2\n" +
                                         "10.\tPostal Address 3\n" +
                                         "11.\tPostal Address 4\n" +
                                         "12.\tPostal Address 5\n" +
                                         "13.\tArrival Date (Optional, must be in dd/mm/yyyy format)\n" +
                                         "14.\tDeparture Date (Optional, must be in dd/mm/yyyy format)\n" +
                                         "15.\tRoom Number (Optional)\n\n" +
                                         "If Arrival Date, Departure Date and Room Number is specified a reservation will be created\n ";

            string strImportAccountTip = "The Excel file must have the following details without any headers :\n\n" +
                                         "1.\tName\n" +
                                         "2.\tTel Number\n" +
                                         "3.\tFax Number\n" +
                                         "4.\tEmail Address\n" +
                                         "5.\tPostal Address 1\n" +
                                         "6.\tPostal Address 2\n" +
                                         "7.\tPostal Address 3\n" +
                                         "8.\tPostal Address 4\n" +
                                         "9.\tPostal Address 5\n ";

            // AutoPopDelay is in milliseconds, so the long help text stays up for 20 seconds.
            // InitialDelay 0 shows it at once and ShowAlways shows it even when the form is
            // inactive.
            ToolTip importContactsToolTip = new ToolTip();

            importContactsToolTip.AutoPopDelay = 20000;
            importContactsToolTip.InitialDelay = 0;
            importContactsToolTip.ReshowDelay = 0;

            // Force the ToolTip text to be displayed whether or not the form is active.
            importContactsToolTip.ShowAlways = true;

            // Set up the ToolTip text for the Button and Checkbox.
            importContactsToolTip.SetToolTip(this.buttonImportContacts, strImportContactTip);

            ToolTip importAccountsToolTip = new ToolTip();

            importAccountsToolTip.AutoPopDelay = 20000;
            importAccountsToolTip.InitialDelay = 0;
            importAccountsToolTip.ReshowDelay = 0;

            // Force the ToolTip text to be displayed whether or not the form is active.
            importAccountsToolTip.ShowAlways = true;

            // Set up the ToolTip text for the Button and Checkbox.
            importAccountsToolTip.SetToolTip(this.buttonImportAccounts, strImportAccountTip);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the default-country list from SdlCache.Countries and selects the entry whose
        /// Name equals SdlCache.DefaultCountry. If several countries share that name the last one
        /// is selected, and if none match nothing is selected.
        /// </summary>
        private void PopuLateNationalityComboBox()
        {
            this.Cursor = Cursors.WaitCursor;
            // BeginUpdate and EndUpdate stop the combo from repainting after each added item.
            comboBoxDefaultNationality.BeginUpdate();
            comboBoxDefaultNationality.Items.Clear();

            AppConfig.ComboBoxItem cmbi;
            foreach (SdlCountry nat in SdlCache.Countries)
            {
                cmbi = new SdlDefault.AppConfig.ComboBoxItem();
                cmbi.ID = nat.ID;
                cmbi.DisplayText = nat.Name;
                comboBoxDefaultNationality.Items.Add(cmbi);

                // The match is on the country name, not the ID, because DefaultCountry is stored
                // as text. Save writes back SelectedItem.ToString(), which is also the text the
                // combo displays, since no DisplayMember is set.
                if (nat.Name == SdlCache.DefaultCountry)
                {
                    comboBoxDefaultNationality.SelectedItem = cmbi;
                }
            }

            comboBoxDefaultNationality.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Control Event Handlers
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs in two phases: validation, which may return early and leaves the form open, then
        /// copying and uploading. When there is no active channel the button does nothing.
        /// </summary>
        private void buttonSaveAndClose_Click(object sender, System.EventArgs e)
        {
            if (AppConfig.ActiveChannel != null)
            {
                // The trimmed names and parsed percentages are written to SdlCache before the
                // checks, and the checks read them back from the cache. They stay written even if
                // a later check returns early.
                SdlCache.Levy1Name = this.textBoxLevy1Name.Text.Trim();
                SdlCache.Levy2Name = this.textBoxLevy2Name.Text.Trim();
                // Convert.ToSingle throws on text it cannot parse, such as an empty box; the catch
                // then stores 0, which the checks below reject when the levy is applied.
                try
                { SdlCache.Levy1Percentage = Convert.ToSingle(textBoxLevy1Percentage.Text); }
                catch
                { SdlCache.Levy1Percentage = 0; }
                try
                { SdlCache.Levy2Percentage = Convert.ToSingle(textBoxLevy2Percentage.Text); }
                catch
                { SdlCache.Levy2Percentage = 0; }
                //------------------------
                if (checkBoxApplyLevy1.Checked)
                {
                    if (string.IsNullOrEmpty(SdlCache.Levy1Name))
                    {
                        MessageBox.Show(this, "Levy 1 name must be specified !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Zero and negative values are refused for an applied levy, e.g. "0" parses to
                    // 0f and shows this message.
                    if (SdlCache.Levy1Percentage <= 0.0f)
                    {
                        MessageBox.Show(this, "Levy 1 % must be specified and more than zero !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (checkBoxApplyLevy2.Checked)
                {
                    if (string.IsNullOrEmpty(SdlCache.Levy2Name))
                    {
                        MessageBox.Show(this, "Levy 2 name must be specified !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (SdlCache.Levy2Percentage <= 0.0f)
                    {
                        MessageBox.Show(this, "Levy 2 % must be specified and more than zero !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //--------------
                if (GuestRevuCheckBox.Checked && string.IsNullOrEmpty(SurveyEmailTextBox.Text))
                {
                    MessageBox.Show(this, "Please fill in the Employee Email Address under GuestRevu!", "Semper",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SurveyEmailTextBox.Focus();
                    return;
                }
                if (RevinateCheckBox.Checked)
                {
                    if (string.IsNullOrEmpty(RevinateUsernameTextBox.Text) || string.IsNullOrEmpty(RevinatePasswordTextBox.Text))
                    {
                        MessageBox.Show(this, "Please fill in all the field under Revinate !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (string.IsNullOrEmpty(RevinateUsernameTextBox.Text))
                            RevinateUsernameTextBox.Focus();
                        else RevinatePasswordTextBox.Focus();
                        return;
                    }
                }
                if (eGuestSurvCheckBox.Checked)
                {
                    if (string.IsNullOrEmpty(eGuestUserIDTextBox.Text) || string.IsNullOrEmpty(eGuestPasswordTextBox.Text) || string.IsNullOrEmpty(eGuestEstIDTextBox.Text))
                    {
                        MessageBox.Show(this, "Please fill in all the field under Centricity !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (string.IsNullOrEmpty(eGuestUserIDTextBox.Text)) eGuestUserIDTextBox.Focus();
                        else if (string.IsNullOrEmpty(eGuestPasswordTextBox.Text)) eGuestPasswordTextBox.Focus();
                        else eGuestEstIDTextBox.Focus();
                        return;
                    }
                }
                if (EverlyticCheckBox.Checked)
                {
                    if (string.IsNullOrEmpty(EverlyticUserNameTextBox.Text) || string.IsNullOrEmpty(EverlyticAPIKeyTextBox.Text))
                    {
                        MessageBox.Show(this, "Please fill in all the field under Everlytic !", "Semper",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (string.IsNullOrEmpty(EverlyticUserNameTextBox.Text)) EverlyticUserNameTextBox.Focus();
                        else EverlyticAPIKeyTextBox.Focus();
                        return;
                    }
                }
                //-------------------------
                splash = new SulWaitDiag("Saving Settings", "Saving");
                this.Cursor = Cursors.WaitCursor;

                SdlCache.LevyHeading = textBoxLevyHeading.Text;
                SdlCache.InvoiceHeader = InvoiceTextBox.Text;
                SdlCache.ProFormaHeader = ProFormaTextBox.Text;
                SdlCache.InvoiceMessage = InvoiceRichTextBox.Text;
                SdlCache.ProFormaMessage = ProFormaRichTextBox.Text;

                SdlCache.InvoiceBanking = BankingInvoiceCheckBox.Checked;
                SdlCache.ProFormaBanking = BankingProFormaCheckBox.Checked;

                SdlCache.InvoiceCancel = CancelInvoiceCheckBox.Checked;
                SdlCache.ProFormaCancel = CancelProFormaCheckBox.Checked;

                SdlCache.Website = textBoxWebsite.Text;
                SdlCache.AdminTell = textBoxTell.Text;
                SdlCache.AdminCell = textBoxCell.Text;
                SdlCache.AdminFax = textBoxFax.Text;
                SdlCache.AdminEmail = textBoxEmail.Text;

                // The company invoice name is hidden for lite channels, so it is only copied back
                // for other channels.
                if (!AppConfig.ActiveChannel.IsLiteChannel)
                {
                    SdlCache.CompanyInvoiceName = textBoxCompanyInvoiceName.Text;
                }

                SdlCache.PostalProv = sulAddressPostal.Address.Province;
                SdlCache.PostalCity = sulAddressPostal.Address.City;
                SdlCache.PostalAddress = sulAddressPostal.Address.Address;
                SdlCache.PostalCode = sulAddressPostal.Address.Code;
                // The address control returns the country as text, and the cache needs an ID, so
                // it is looked up by that string.
                SdlCache.PostalCountryID = SdlCache.GetCountryID(sulAddressPostal.Address.Country);

                // The picker text is in "HH:mm" form, e.g. "14:00", and is stored as a string.
                SdlCache.TimeArrive = ArrivalDateTimePicker.Text;
                SdlCache.TimeDepart = DepartureDateTimePicker.Text;

                SdlCache.Child1Label = Child1TextBox.Text;
                SdlCache.Child2Label = Child2TextBox.Text;
                SdlCache.Child3Label = Child3TextBox.Text;

                SdlCache.ContactText1Label = ContactText1TextBox.Text;
                SdlCache.ContactText2Label = ContactText2TextBox.Text;

                SdlCache.ReservationText1Label = ReservationText1TextBox.Text;
                SdlCache.ReservationText2Label = ReservationText2TextBox.Text;
                SdlCache.ReservationText3Label = ReservationText3TextBox.Text;
                SdlCache.ReservationText4Label = ReservationText4TextBox.Text;

                SdlCache.UseTax = checkBoxUseTax.Checked;

                SdlCache.BankName = BankNameTxt.Text;
                SdlCache.BankBranchName = BankBranchTxt.Text;
                SdlCache.BankBranchCode = BankBranchCodeTxt.Text;
                SdlCache.BankAccountHolder = BankAccHoldTxt.Text;
                SdlCache.BankAccountNumber = BankAccNoTxt.Text;
                SdlCache.BankSwiftCode = BankSwiftCodeTxt.Text;

                SdlCache.CompanyRegNo = textBoxCompanyRegNumber.Text;
                SdlCache.VATRegNo = textBoxVATRegNo.Text;

                SdlCache.InvoiceSummaryDisplayed = checkBoxInvoiceSummaryDisplayed.Checked;

                SdlCache.ApplyLevy1OnPackageExtras = checkBoxApplyLevy1OnPackageExtras.Checked;
                SdlCache.ApplyLevy2OnPackageExtras = checkBoxApplyLevy2OnPackageExtras.Checked;

                SdlCache.TaxName = textBoxTaxName.Text;
                SdlCache.CancellationPolicy = richTextBoxWebCancellationPolicy.Text;

                // Only the currency symbol and the levy names are trimmed; the other text fields
                // are stored exactly as typed.
                SdlCache.CurrencySymbol = textBoxCRSLITECurrencySymbol.Text.Trim();

                // Unparseable text, e.g. an empty box, falls back to 7 days rather than 0.
                try
                {
                    SdlCache.DepositDueDays = Convert.ToInt32(this.textBoxDepositDueDays.Text);
                }
                catch
                { SdlCache.DepositDueDays = 7; }

                // Only the from-created flag is stored; the days-before-arrival choice is its
                // false case.
                SdlCache.DepositDueFromDateCreated = this.radioButtonDepositDueFromDateCreated.Checked;

                try
                { SdlCache.ConfirmationDepositPercentage = Convert.ToSingle(textBoxConfirmationDepositPercentage.Text); }
                catch
                { SdlCache.ConfirmationDepositPercentage = 0; }

                // One radio choice sets both levy rate types to the same LevyDeductionType value.
                // If none of the three is checked, both rate types keep their previous values.
                if (DeductLevyFromRatePriceRadioButton.Checked)
                {
                    SdlCache.Levy1RateType = SdlCache.Levy2RateType =
                        (int)AppConvert.LevyDeductionType.LevyRestricted;
                }
                else if (DeductAllFromRatePriceRadioButton.Checked)
                {
                    SdlCache.Levy1RateType = SdlCache.Levy2RateType =
                        (int)AppConvert.LevyDeductionType.AllRestricted;
                }
                else if (AddToRatePriceRadioButton.Checked)
                {
                    SdlCache.Levy1RateType = SdlCache.Levy2RateType =
                        (int)AppConvert.LevyDeductionType.NotRestricted;
                }

                // With no selection, for instance when no country matched on load, an empty string
                // is stored as the default country.
                SdlCache.DefaultCountry = this.comboBoxDefaultNationality.SelectedItem != null ? this.comboBoxDefaultNationality.SelectedItem.ToString() : "";

                // The fallback of 14 matches the default set in the constructor and designer.
                try
                {
                    SdlCache.TaxPercentage = Convert.ToSingle(textBoxTaxPercentage.Text);
                }
                catch
                {
                    SdlCache.TaxPercentage = 14;
                }

                SdlCache.AllowInvoiceCancel = this.checkBoxAllowInvoiceCancel.Checked;

                //------------
                SdlCache.SurveyEmailAddress = SurveyEmailTextBox.Text;
                SdlCache.GuestRevuActive = GuestRevuCheckBox.Checked;
                SdlCache.SurveyManualControlActive = ManualControlCheckBox.Checked;
                SdlCache.MajesticActive = MajesticCheckBox.Checked;
                SdlCache.RevinateActive = RevinateCheckBox.Checked;
                SdlCache.RevinateUsername = RevinateUsernameTextBox.Text;
                SdlCache.RevinatePassword = RevinatePasswordTextBox.Text;
                SdlCache.eGuestSurvActive = eGuestSurvCheckBox.Checked;
                // The ID boxes hold digits, or "0" after their checkbox was cleared, and are
                // converted with Convert.ToInt32.
                SdlCache.eGuestSurvUserID = Convert.ToInt32(eGuestUserIDTextBox.Text);
                SdlCache.eGuestSurvPassword = eGuestPasswordTextBox.Text;
                SdlCache.eGuestSurvEstID = Convert.ToInt32(eGuestEstIDTextBox.Text);
                SdlCache.EverlyticActive = EverlyticCheckBox.Checked;
                SdlCache.EverlyticUserName = EverlyticUserNameTextBox.Text;
                SdlCache.EverlyticAPIKey = EverlyticAPIKeyTextBox.Text;
                //------------
                if (AppConfig.ActiveChannel.IsLiteChannel) //venue other settings
                {
                    //Save venue data to web
                    MemoryStream memoryStream = new MemoryStream();
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(memoryStream, AppConfig.ActiveVenue);

                    dataBuffer = memoryStream.ToArray();
                    memoryStream.Close();

                    if (AppConfig.LITE2WEB.SaveVenue(dataBuffer))
                    {
                        this.Cursor = Cursors.Default;
                        splash.kill();
                        MessageBox.Show(this, "Venue saved successfully", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        splash.kill();
                        MessageBox.Show(this, "Could not save venue details", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else //saving for central channel
                {
                    //Save channel data to web
                    MemoryStream memoryStream = new MemoryStream();
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(memoryStream, AppConfig.ActiveChannel);

                    dataBuffer = memoryStream.ToArray();
                    memoryStream.Close();

                    if (AppConfig.LITE2WEB.SaveChannel(dataBuffer))
                    {
                        //Save the active venue...
                        memoryStream = new MemoryStream();
                        binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Serialize(memoryStream, AppConfig.ActiveVenue);

                        dataBuffer = memoryStream.ToArray();
                        memoryStream.Close();

                        bool venueSaved = AppConfig.LITE2WEB.SaveVenue(dataBuffer);
                        this.Cursor = Cursors.Default;
                        splash.kill();
                        // If the venue upload fails after the channel upload succeeded, the
                        // channel stays saved and the form stays open for another attempt.
                        if (!venueSaved)
                        {
                            MessageBox.Show(this, "Could not save venue details", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        MessageBox.Show(this, "Channel saved successfully", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        splash.kill();
                        MessageBox.Show(this, "Could not save channel details", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the table-setup dialog for the matching TableSetupType modally, owned by this
        /// form.
        /// </summary>
        private void buttonContactText1Setup_Click(object sender, System.EventArgs e)
        {
            SulTableSetupForm frm = new SulTableSetupForm(TableSetupType.ContactText1);
            frm.ShowDialog(this);
        }

        private void buttonContactText2Setup_Click(object sender, System.EventArgs e)
        {
            SulTableSetupForm frm = new SulTableSetupForm(TableSetupType.ContactText2);
            frm.ShowDialog(this);
        }

        private void buttonBusSourceSetup_Click(object sender, System.EventArgs e)
        {
            SulTableSetupForm frm = new SulTableSetupForm(TableSetupType.Referral);
            frm.ShowDialog(this);
        }

        private void ContactText1TextBox_TextChanged(object sender, EventArgs e)
        {
            this.buttonContactText1Setup.Text = ContactText1TextBox.Text;
        }

        private void ContactText2TextBox_TextChanged(object sender, EventArgs e)
        {
            this.buttonContactText2Setup.Text = ContactText2TextBox.Text;
        }

        /// <summary>
        /// Enables the levy 1 group to match the box. Clearing it blanks the name, sets the
        /// percentage to "0" and unticks package extras, so a later save stores an empty name,
        /// which the next load reads as not applied.
        /// </summary>
        private void checkBoxApplyLevy1_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxLevy1.Enabled = this.checkBoxApplyLevy1.Checked;

            if (!this.checkBoxApplyLevy1.Checked)
            {
                this.textBoxLevy1Name.Text = "";
                this.textBoxLevy1Percentage.Text = "0";
                this.checkBoxApplyLevy1OnPackageExtras.Checked = false;
            }
        }

        /// <summary>
        /// Same as the levy 1 handler, for levy 2 and its group.
        /// </summary>
        private void checkBoxApplyLevy2_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxLevy2.Enabled = this.checkBoxApplyLevy2.Checked;

            if (!this.checkBoxApplyLevy2.Checked)
            {
                this.textBoxLevy2Name.Text = "";
                this.textBoxLevy2Percentage.Text = "0";
                this.checkBoxApplyLevy2OnPackageExtras.Checked = false;
            }
        }

        /// <summary>
        /// Tags the shared dialog before showing it; the import itself runs in
        /// OpenFileDialog_FileOk.
        /// </summary>
        private void buttonImportContacts_Click(object sender, EventArgs e)
        {

            OpenFileDialog.Tag = "ImportContacts";
            OpenFileDialog.ShowDialog(this);

        }

        private void buttonImportAccounts_Click(object sender, EventArgs e)
        {

            OpenFileDialog.Tag = "ImportCompanies";
            OpenFileDialog.ShowDialog(this);

        }

        /// <summary>
        /// Runs the import chosen by the dialog Tag while a wait dialog is shown. Any exception is
        /// caught, the wait dialog is killed and the exception message is shown. The event is never
        /// cancelled, so the file dialog closes either way.
        /// </summary>
        private void OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (File.Exists(OpenFileDialog.FileName))
            {
                SulWaitDiag pleaseWaitDiag = new SulWaitDiag("Importing Contacts\n\nPlease wait...", "");

                try
                {

                    SulDataImport importer = new SulDataImport();
                    if (OpenFileDialog.Tag.ToString() == "ImportContacts")
                    {
                        // The contacts import also receives the current user's ID; the companies
                        // import takes only the file name.
                        importer.ImportContacts(OpenFileDialog.FileName, SdlCache.ActiveUser.UserID);
                    }
                    else if (OpenFileDialog.Tag.ToString() == "ImportCompanies")
                    {
                        importer.ImportCompanies(OpenFileDialog.FileName);
                    }

                }
                catch (Exception ex)
                {
                    pleaseWaitDiag.kill();
                    MessageBox.Show(this, "Import failed: " + ex.Message, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                pleaseWaitDiag.kill();
                MessageBox.Show(this, "Import Completed", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        void buttonReservationTextSetup_Click(object sender, EventArgs e)
        {
            SulTableSetupForm frm = new SulTableSetupForm(TableSetupType.ReservationText);
            frm.ShowDialog(this);

        }

        /// <summary>
        /// Copies the first reservation text label onto buttonReservationText4Setup, which sits
        /// beside that field and opens the ReservationText table setup.
        /// </summary>
        void ReservationText1TextBox_TextChanged(object sender, EventArgs e)
        {
            this.buttonReservationText4Setup.Text = this.ReservationText1TextBox.Text;
        }

        /// <summary>
        /// Enables the username and password boxes when the option is on. Turning it off disables
        /// and empties both, so save stores empty credentials.
        /// </summary>
        private void RevinateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (RevinateCheckBox.Checked)
            {
                RevinateUsernameTextBox.Enabled = RevinatePasswordTextBox.Enabled = true;
            }
            else
            {
                RevinateUsernameTextBox.Enabled = RevinatePasswordTextBox.Enabled = false;
                RevinateUsernameTextBox.Text = RevinatePasswordTextBox.Text = "";
            }
        }

        /// <summary>
        /// Turning the option off writes "0" into both ID boxes rather than emptying them, so the
        /// Convert.ToInt32 calls in save still get digits.
        /// </summary>
        private void eGuestSurvCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (eGuestSurvCheckBox.Checked)
            {
                eGuestUserIDTextBox.Enabled = eGuestPasswordTextBox.Enabled = eGuestEstIDTextBox.Enabled = true;
            }
            else
            {
                eGuestUserIDTextBox.Enabled = eGuestPasswordTextBox.Enabled = eGuestEstIDTextBox.Enabled = false;
                eGuestUserIDTextBox.Text = "0";
                eGuestPasswordTextBox.Text = "";
                eGuestEstIDTextBox.Text = "0";
            }
        }

        /// <summary>
        /// Turning the option on enables the email box and calls
        /// SdlReservation.ResetSurveyReservations for the active venue, and this happens on load
        /// too. Turning it off clears the email box and disables it.
        /// </summary>
        private void GuestRevuCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (GuestRevuCheckBox.Checked)
            {
                SurveyEmailTextBox.Enabled = true;
                SdlReservation.ResetSurveyReservations(AppConfig.ActiveVenue.VenueID);
            }
            else
            {
                SurveyEmailTextBox.Text = "";
                SurveyEmailTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Turning the option off disables and empties both credential boxes, mirroring the other
        /// credential handlers.
        /// </summary>
        private void EverlyticCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (EverlyticCheckBox.Checked)
            {
                EverlyticUserNameTextBox.Enabled = EverlyticAPIKeyTextBox.Enabled = true;
            }
            else
            {
                EverlyticUserNameTextBox.Enabled = EverlyticAPIKeyTextBox.Enabled = false;
                EverlyticUserNameTextBox.Text = EverlyticAPIKeyTextBox.Text = "";
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Embedded control on the Expenses tab; the constructor calls Initialize on it on every
        /// path.
        /// </summary>
        private ExpenseTypesControl ExpenseTypesControl;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It sets defaults the rest of the form relies on: the
        /// levy-deduction and deposit-from-created radio buttons start checked, the credential and
        /// survey email boxes start disabled, and the time pickers use "HH:mm". The close button is
        /// the form's CancelButton, and the file dialog filters to .xls and .xlsx files.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSaveAndClose = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.DepartureDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ArrivalDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.DepartLabel = new System.Windows.Forms.Label();
            this.ArriveLabel = new System.Windows.Forms.Label();
            this.Child2TextBox = new System.Windows.Forms.TextBox();
            this.Child1TextBox = new System.Windows.Forms.TextBox();
            this.Child1Label = new System.Windows.Forms.Label();
            this.Child2Label = new System.Windows.Forms.Label();
            this.Child3Label = new System.Windows.Forms.Label();
            this.Child3TextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxConnetedTo = new System.Windows.Forms.TextBox();
            this.checkBoxUseTax = new System.Windows.Forms.CheckBox();
            this.textBoxTaxPercentage = new System.Windows.Forms.TextBox();
            this.buttonBusSourceSetup = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTaxName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxCRSLITECurrencySymbol = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxLevy1Name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxLevy1Percentage = new System.Windows.Forms.TextBox();
            this.groupBoxLevyCalculation = new System.Windows.Forms.GroupBox();
            this.checkBoxApplyLevy2 = new System.Windows.Forms.CheckBox();
            this.groupBoxLevy2 = new System.Windows.Forms.GroupBox();
            this.textBoxLevy2Name = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxLevy2Percentage = new System.Windows.Forms.TextBox();
            this.checkBoxApplyLevy2OnPackageExtras = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxApplyLevy1 = new System.Windows.Forms.CheckBox();
            this.AddToRatePriceRadioButton = new System.Windows.Forms.RadioButton();
            this.DeductAllFromRatePriceRadioButton = new System.Windows.Forms.RadioButton();
            this.DeductLevyFromRatePriceRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBoxLevy1 = new System.Windows.Forms.GroupBox();
            this.checkBoxApplyLevy1OnPackageExtras = new System.Windows.Forms.CheckBox();
            this.tabControlSetup = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.SurveysGroupBox = new System.Windows.Forms.GroupBox();
            this.EverlyticGroupBox = new System.Windows.Forms.GroupBox();
            this.EverlyticCheckBox = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.EverlyticAPIKeyTextBox = new System.Windows.Forms.TextBox();
            this.EverlyticUserNameTextBox = new System.Windows.Forms.TextBox();
            this.ManualControlCheckBox = new System.Windows.Forms.CheckBox();
            this.eGuestSurvGroupBox = new System.Windows.Forms.GroupBox();
            this.eGuestSurvCheckBox = new System.Windows.Forms.CheckBox();
            this.EstIDlabel = new System.Windows.Forms.Label();
            this.PWDlabel = new System.Windows.Forms.Label();
            this.UIDlabel = new System.Windows.Forms.Label();
            this.eGuestEstIDTextBox = new System.Windows.Forms.TextBox();
            this.eGuestPasswordTextBox = new System.Windows.Forms.TextBox();
            this.eGuestUserIDTextBox = new System.Windows.Forms.TextBox();
            this.IntellimetrixxGroupBox = new System.Windows.Forms.GroupBox();
            this.GuestRevuCheckBox = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.SurveyEmailTextBox = new System.Windows.Forms.TextBox();
            this.MajesticCheckBox = new System.Windows.Forms.CheckBox();
            this.RevinateGroupBox = new System.Windows.Forms.GroupBox();
            this.RevinateCheckBox = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.RevinatePasswordTextBox = new System.Windows.Forms.TextBox();
            this.RevinateUsernameTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.ReservationText3TextBox = new System.Windows.Forms.TextBox();
            this.ReservationText1TextBox = new System.Windows.Forms.TextBox();
            this.ReservationText2TextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ReservationText4TextBox = new System.Windows.Forms.TextBox();
            this.buttonReservationText4Setup = new System.Windows.Forms.Button();
            this.buttonImportAccounts = new System.Windows.Forms.Button();
            this.buttonImportContacts = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sulAddressPostal = new SulAddress();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxFax = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxCell = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxTell = new System.Windows.Forms.TextBox();
            this.textBoxWebsite = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.richTextBoxWebCancellationPolicy = new System.Windows.Forms.RichTextBox();
            this.labelWebCancellationPolicy = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxVATRegNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxCompanyRegNumber = new System.Windows.Forms.TextBox();
            this.comboBoxDefaultNationality = new System.Windows.Forms.ComboBox();
            this.tabPageInvoices = new System.Windows.Forms.TabPage();
            this.checkBoxAllowInvoiceCancel = new System.Windows.Forms.CheckBox();
            this.textBoxCompanyInvoiceName = new System.Windows.Forms.TextBox();
            this.labelCompanyInvoiceName = new System.Windows.Forms.Label();
            this.groupBoxBankingDetails = new System.Windows.Forms.GroupBox();
            this.BankSwiftCodeTxt = new System.Windows.Forms.TextBox();
            this.BankBranchCodeTxt = new System.Windows.Forms.TextBox();
            this.BankAccNoTxt = new System.Windows.Forms.TextBox();
            this.BankAccHoldTxt = new System.Windows.Forms.TextBox();
            this.BankBranchTxt = new System.Windows.Forms.TextBox();
            this.BankNameTxt = new System.Windows.Forms.TextBox();
            this.AccNoLabl = new System.Windows.Forms.Label();
            this.AccHoldLabl = new System.Windows.Forms.Label();
            this.NameLabl = new System.Windows.Forms.Label();
            this.SwiftCodeLabl = new System.Windows.Forms.Label();
            this.BranchLabl = new System.Windows.Forms.Label();
            this.BranchCodeLabl = new System.Windows.Forms.Label();
            this.textBoxLevyHeading = new System.Windows.Forms.TextBox();
            this.labelLevyHeading = new System.Windows.Forms.Label();
            this.groupBoxCancellation = new System.Windows.Forms.GroupBox();
            this.CancelInvoiceCheckBox = new System.Windows.Forms.CheckBox();
            this.CancelProFormaCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBoxBanking = new System.Windows.Forms.GroupBox();
            this.BankingInvoiceCheckBox = new System.Windows.Forms.CheckBox();
            this.BankingProFormaCheckBox = new System.Windows.Forms.CheckBox();
            this.ProFormaTextBox = new System.Windows.Forms.TextBox();
            this.InvoiceTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ProFormaRichTextBox = new System.Windows.Forms.RichTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.InvoiceRichTextBox = new System.Windows.Forms.RichTextBox();
            this.checkBoxInvoiceSummaryDisplayed = new System.Windows.Forms.CheckBox();
            this.tabPageDeposits = new System.Windows.Forms.TabPage();
            this.groupBoxDeposits = new System.Windows.Forms.GroupBox();
            this.radioButtonDepositDueFromDateCreated = new System.Windows.Forms.RadioButton();
            this.textBoxDepositDueDays = new System.Windows.Forms.TextBox();
            this.radioButtonDaysBeforeArrival = new System.Windows.Forms.RadioButton();
            this.labelDepositDueDays = new System.Windows.Forms.Label();
            this.textBoxConfirmationDepositPercentage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageExpenses = new System.Windows.Forms.TabPage();
            this.ExpenseTypesControl = new ExpenseTypesControl();
            this.tabPageAccounting = new System.Windows.Forms.TabPage();
            this.groupBoxTaxes = new System.Windows.Forms.GroupBox();
            this.tabPageCRM = new System.Windows.Forms.TabPage();
            this.ContactText1TextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ContactText2TextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonContactText1Setup = new System.Windows.Forms.Button();
            this.buttonContactText2Setup = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxLevyCalculation.SuspendLayout();
            this.groupBoxLevy2.SuspendLayout();
            this.groupBoxLevy1.SuspendLayout();
            this.tabControlSetup.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.SurveysGroupBox.SuspendLayout();
            this.EverlyticGroupBox.SuspendLayout();
            this.eGuestSurvGroupBox.SuspendLayout();
            this.IntellimetrixxGroupBox.SuspendLayout();
            this.RevinateGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageInvoices.SuspendLayout();
            this.groupBoxBankingDetails.SuspendLayout();
            this.groupBoxCancellation.SuspendLayout();
            this.groupBoxBanking.SuspendLayout();
            this.tabPageDeposits.SuspendLayout();
            this.groupBoxDeposits.SuspendLayout();
            this.tabPageExpenses.SuspendLayout();
            this.tabPageAccounting.SuspendLayout();
            this.groupBoxTaxes.SuspendLayout();
            this.tabPageCRM.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSaveAndClose
            // 
            this.buttonSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAndClose.Location = new System.Drawing.Point(608, 631);
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            this.buttonSaveAndClose.Size = new System.Drawing.Size(80, 25);
            this.buttonSaveAndClose.TabIndex = 35;
            this.buttonSaveAndClose.Text = "Save && Close";
            this.buttonSaveAndClose.UseVisualStyleBackColor = true;
            this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonSaveAndClose_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.buttonClose.Location = new System.Drawing.Point(694, 631);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 36;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // DepartureDateTimePicker
            // 
            this.DepartureDateTimePicker.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DepartureDateTimePicker.CustomFormat = "HH:mm";
            this.DepartureDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DepartureDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DepartureDateTimePicker.Location = new System.Drawing.Point(479, 34);
            this.DepartureDateTimePicker.Name = "DepartureDateTimePicker";
            this.DepartureDateTimePicker.ShowUpDown = true;
            this.DepartureDateTimePicker.Size = new System.Drawing.Size(55, 20);
            this.DepartureDateTimePicker.TabIndex = 11;
            // 
            // ArrivalDateTimePicker
            // 
            this.ArrivalDateTimePicker.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ArrivalDateTimePicker.CustomFormat = "HH:mm";
            this.ArrivalDateTimePicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ArrivalDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ArrivalDateTimePicker.Location = new System.Drawing.Point(479, 8);
            this.ArrivalDateTimePicker.Name = "ArrivalDateTimePicker";
            this.ArrivalDateTimePicker.ShowUpDown = true;
            this.ArrivalDateTimePicker.Size = new System.Drawing.Size(55, 20);
            this.ArrivalDateTimePicker.TabIndex = 10;
            // 
            // DepartLabel
            // 
            this.DepartLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DepartLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DepartLabel.Location = new System.Drawing.Point(376, 36);
            this.DepartLabel.Name = "DepartLabel";
            this.DepartLabel.Size = new System.Drawing.Size(97, 13);
            this.DepartLabel.TabIndex = 191;
            this.DepartLabel.Text = "Default Departure :";
            this.DepartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ArriveLabel
            // 
            this.ArriveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ArriveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ArriveLabel.Location = new System.Drawing.Point(376, 11);
            this.ArriveLabel.Name = "ArriveLabel";
            this.ArriveLabel.Size = new System.Drawing.Size(97, 13);
            this.ArriveLabel.TabIndex = 190;
            this.ArriveLabel.Text = "Default Arrival :";
            this.ArriveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Child2TextBox
            // 
            this.Child2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child2TextBox.Location = new System.Drawing.Point(112, 196);
            this.Child2TextBox.MaxLength = 8;
            this.Child2TextBox.Name = "Child2TextBox";
            this.Child2TextBox.Size = new System.Drawing.Size(125, 20);
            this.Child2TextBox.TabIndex = 3;
            // 
            // Child1TextBox
            // 
            this.Child1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child1TextBox.Location = new System.Drawing.Point(112, 170);
            this.Child1TextBox.MaxLength = 8;
            this.Child1TextBox.Name = "Child1TextBox";
            this.Child1TextBox.Size = new System.Drawing.Size(125, 20);
            this.Child1TextBox.TabIndex = 2;
            // 
            // Child1Label
            // 
            this.Child1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Child1Label.Location = new System.Drawing.Point(9, 173);
            this.Child1Label.Name = "Child1Label";
            this.Child1Label.Size = new System.Drawing.Size(97, 13);
            this.Child1Label.TabIndex = 196;
            this.Child1Label.Text = "Child 1 Text :";
            this.Child1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Child2Label
            // 
            this.Child2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Child2Label.Location = new System.Drawing.Point(9, 199);
            this.Child2Label.Name = "Child2Label";
            this.Child2Label.Size = new System.Drawing.Size(97, 13);
            this.Child2Label.TabIndex = 198;
            this.Child2Label.Text = "Child 2 Text :";
            this.Child2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Child3Label
            // 
            this.Child3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child3Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Child3Label.Location = new System.Drawing.Point(9, 225);
            this.Child3Label.Name = "Child3Label";
            this.Child3Label.Size = new System.Drawing.Size(97, 13);
            this.Child3Label.TabIndex = 199;
            this.Child3Label.Text = "Child 3 Text :";
            this.Child3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Child3TextBox
            // 
            this.Child3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Child3TextBox.Location = new System.Drawing.Point(112, 222);
            this.Child3TextBox.MaxLength = 8;
            this.Child3TextBox.Name = "Child3TextBox";
            this.Child3TextBox.Size = new System.Drawing.Size(125, 20);
            this.Child3TextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(395, 348);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 202;
            this.label1.Text = "Connected To:";
            // 
            // textBoxConnetedTo
            // 
            this.textBoxConnetedTo.BackColor = System.Drawing.Color.White;
            this.textBoxConnetedTo.Location = new System.Drawing.Point(398, 364);
            this.textBoxConnetedTo.Name = "textBoxConnetedTo";
            this.textBoxConnetedTo.ReadOnly = true;
            this.textBoxConnetedTo.Size = new System.Drawing.Size(350, 20);
            this.textBoxConnetedTo.TabIndex = 14;
            // 
            // checkBoxUseTax
            // 
            this.checkBoxUseTax.AutoSize = true;
            this.checkBoxUseTax.Checked = true;
            this.checkBoxUseTax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseTax.Location = new System.Drawing.Point(59, 29);
            this.checkBoxUseTax.Name = "checkBoxUseTax";
            this.checkBoxUseTax.Size = new System.Drawing.Size(60, 17);
            this.checkBoxUseTax.TabIndex = 2;
            this.checkBoxUseTax.Text = "Tax %";
            this.checkBoxUseTax.UseVisualStyleBackColor = true;
            // 
            // textBoxTaxPercentage
            // 
            this.textBoxTaxPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxTaxPercentage.Location = new System.Drawing.Point(120, 27);
            this.textBoxTaxPercentage.MaxLength = 45;
            this.textBoxTaxPercentage.Name = "textBoxTaxPercentage";
            this.textBoxTaxPercentage.Size = new System.Drawing.Size(48, 20);
            this.textBoxTaxPercentage.TabIndex = 3;
            this.textBoxTaxPercentage.Text = "14";
            // 
            // buttonBusSourceSetup
            // 
            this.buttonBusSourceSetup.Location = new System.Drawing.Point(112, 8);
            this.buttonBusSourceSetup.Name = "buttonBusSourceSetup";
            this.buttonBusSourceSetup.Size = new System.Drawing.Size(125, 25);
            this.buttonBusSourceSetup.TabIndex = 15;
            this.buttonBusSourceSetup.Text = "Business Sources";
            this.buttonBusSourceSetup.UseVisualStyleBackColor = true;
            this.buttonBusSourceSetup.Click += new System.EventHandler(this.buttonBusSourceSetup_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(17, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 20);
            this.label2.TabIndex = 210;
            this.label2.Text = "Tax Name :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTaxName
            // 
            this.textBoxTaxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxTaxName.Location = new System.Drawing.Point(120, 53);
            this.textBoxTaxName.MaxLength = 45;
            this.textBoxTaxName.Name = "textBoxTaxName";
            this.textBoxTaxName.Size = new System.Drawing.Size(48, 20);
            this.textBoxTaxName.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(17, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 20);
            this.label4.TabIndex = 214;
            this.label4.Text = "Currency Symbol :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCRSLITECurrencySymbol
            // 
            this.textBoxCRSLITECurrencySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxCRSLITECurrencySymbol.Location = new System.Drawing.Point(120, 79);
            this.textBoxCRSLITECurrencySymbol.MaxLength = 45;
            this.textBoxCRSLITECurrencySymbol.Name = "textBoxCRSLITECurrencySymbol";
            this.textBoxCRSLITECurrencySymbol.Size = new System.Drawing.Size(48, 20);
            this.textBoxCRSLITECurrencySymbol.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 215;
            this.label5.Text = "Default Country :";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(8, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 218;
            this.label6.Text = "Levy 1 Name :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLevy1Name
            // 
            this.textBoxLevy1Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLevy1Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxLevy1Name.Location = new System.Drawing.Point(90, 19);
            this.textBoxLevy1Name.MaxLength = 45;
            this.textBoxLevy1Name.Name = "textBoxLevy1Name";
            this.textBoxLevy1Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxLevy1Name.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(31, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 17);
            this.label7.TabIndex = 220;
            this.label7.Text = "Levy 1 Percentage :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLevy1Percentage
            // 
            this.textBoxLevy1Percentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLevy1Percentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxLevy1Percentage.Location = new System.Drawing.Point(192, 44);
            this.textBoxLevy1Percentage.MaxLength = 45;
            this.textBoxLevy1Percentage.Name = "textBoxLevy1Percentage";
            this.textBoxLevy1Percentage.Size = new System.Drawing.Size(48, 20);
            this.textBoxLevy1Percentage.TabIndex = 1;
            // 
            // groupBoxLevyCalculation
            // 
            this.groupBoxLevyCalculation.Controls.Add(this.checkBoxApplyLevy2);
            this.groupBoxLevyCalculation.Controls.Add(this.groupBoxLevy2);
            this.groupBoxLevyCalculation.Controls.Add(this.checkBoxApplyLevy1);
            this.groupBoxLevyCalculation.Controls.Add(this.AddToRatePriceRadioButton);
            this.groupBoxLevyCalculation.Controls.Add(this.DeductAllFromRatePriceRadioButton);
            this.groupBoxLevyCalculation.Controls.Add(this.DeductLevyFromRatePriceRadioButton);
            this.groupBoxLevyCalculation.Controls.Add(this.groupBoxLevy1);
            this.groupBoxLevyCalculation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxLevyCalculation.Location = new System.Drawing.Point(24, 27);
            this.groupBoxLevyCalculation.Name = "groupBoxLevyCalculation";
            this.groupBoxLevyCalculation.Size = new System.Drawing.Size(534, 215);
            this.groupBoxLevyCalculation.TabIndex = 7;
            this.groupBoxLevyCalculation.TabStop = false;
            this.groupBoxLevyCalculation.Text = "Levy Setup";
            // 
            // checkBoxApplyLevy2
            // 
            this.checkBoxApplyLevy2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxApplyLevy2.AutoSize = true;
            this.checkBoxApplyLevy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxApplyLevy2.Location = new System.Drawing.Point(273, 16);
            this.checkBoxApplyLevy2.Name = "checkBoxApplyLevy2";
            this.checkBoxApplyLevy2.Size = new System.Drawing.Size(99, 17);
            this.checkBoxApplyLevy2.TabIndex = 10;
            this.checkBoxApplyLevy2.Text = "Apply Levy 2";
            this.checkBoxApplyLevy2.UseVisualStyleBackColor = true;
            this.checkBoxApplyLevy2.CheckedChanged += new System.EventHandler(this.checkBoxApplyLevy2_CheckedChanged);
            // 
            // groupBoxLevy2
            // 
            this.groupBoxLevy2.Controls.Add(this.textBoxLevy2Name);
            this.groupBoxLevy2.Controls.Add(this.label9);
            this.groupBoxLevy2.Controls.Add(this.textBoxLevy2Percentage);
            this.groupBoxLevy2.Controls.Add(this.checkBoxApplyLevy2OnPackageExtras);
            this.groupBoxLevy2.Controls.Add(this.label8);
            this.groupBoxLevy2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxLevy2.Location = new System.Drawing.Point(263, 16);
            this.groupBoxLevy2.Name = "groupBoxLevy2";
            this.groupBoxLevy2.Size = new System.Drawing.Size(246, 95);
            this.groupBoxLevy2.TabIndex = 11;
            this.groupBoxLevy2.TabStop = false;
            // 
            // textBoxLevy2Name
            // 
            this.textBoxLevy2Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLevy2Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxLevy2Name.Location = new System.Drawing.Point(90, 19);
            this.textBoxLevy2Name.MaxLength = 45;
            this.textBoxLevy2Name.Name = "textBoxLevy2Name";
            this.textBoxLevy2Name.Size = new System.Drawing.Size(150, 20);
            this.textBoxLevy2Name.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(8, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 232;
            this.label9.Text = "Levy 2 Name :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLevy2Percentage
            // 
            this.textBoxLevy2Percentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLevy2Percentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxLevy2Percentage.Location = new System.Drawing.Point(192, 44);
            this.textBoxLevy2Percentage.MaxLength = 45;
            this.textBoxLevy2Percentage.Name = "textBoxLevy2Percentage";
            this.textBoxLevy2Percentage.Size = new System.Drawing.Size(48, 20);
            this.textBoxLevy2Percentage.TabIndex = 1;
            // 
            // checkBoxApplyLevy2OnPackageExtras
            // 
            this.checkBoxApplyLevy2OnPackageExtras.AutoSize = true;
            this.checkBoxApplyLevy2OnPackageExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxApplyLevy2OnPackageExtras.Location = new System.Drawing.Point(11, 67);
            this.checkBoxApplyLevy2OnPackageExtras.Name = "checkBoxApplyLevy2OnPackageExtras";
            this.checkBoxApplyLevy2OnPackageExtras.Size = new System.Drawing.Size(178, 17);
            this.checkBoxApplyLevy2OnPackageExtras.TabIndex = 2;
            this.checkBoxApplyLevy2OnPackageExtras.Text = "Apply Levy 2 on package extras";
            this.checkBoxApplyLevy2OnPackageExtras.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(31, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 17);
            this.label8.TabIndex = 234;
            this.label8.Text = "Levy 2 Percentage :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxApplyLevy1
            // 
            this.checkBoxApplyLevy1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxApplyLevy1.AutoSize = true;
            this.checkBoxApplyLevy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxApplyLevy1.Location = new System.Drawing.Point(21, 16);
            this.checkBoxApplyLevy1.Name = "checkBoxApplyLevy1";
            this.checkBoxApplyLevy1.Size = new System.Drawing.Size(99, 17);
            this.checkBoxApplyLevy1.TabIndex = 8;
            this.checkBoxApplyLevy1.Text = "Apply Levy 1";
            this.checkBoxApplyLevy1.UseVisualStyleBackColor = true;
            this.checkBoxApplyLevy1.CheckedChanged += new System.EventHandler(this.checkBoxApplyLevy1_CheckedChanged);
            // 
            // AddToRatePriceRadioButton
            // 
            this.AddToRatePriceRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AddToRatePriceRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AddToRatePriceRadioButton.Location = new System.Drawing.Point(10, 189);
            this.AddToRatePriceRadioButton.Name = "AddToRatePriceRadioButton";
            this.AddToRatePriceRadioButton.Size = new System.Drawing.Size(325, 20);
            this.AddToRatePriceRadioButton.TabIndex = 14;
            this.AddToRatePriceRadioButton.Text = "Levies are added to the rate price. (USA)";
            // 
            // DeductAllFromRatePriceRadioButton
            // 
            this.DeductAllFromRatePriceRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DeductAllFromRatePriceRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DeductAllFromRatePriceRadioButton.Location = new System.Drawing.Point(11, 153);
            this.DeductAllFromRatePriceRadioButton.Name = "DeductAllFromRatePriceRadioButton";
            this.DeductAllFromRatePriceRadioButton.Size = new System.Drawing.Size(523, 30);
            this.DeductAllFromRatePriceRadioButton.TabIndex = 13;
            this.DeductAllFromRatePriceRadioButton.Text = "Deduct all levies and taxes from the rate price and then proportion to determine t" +
    "he levy and tax amount. (e.g. Kenya, Zimbabwe, Namibia)";
            // 
            // DeductLevyFromRatePriceRadioButton
            // 
            this.DeductLevyFromRatePriceRadioButton.Checked = true;
            this.DeductLevyFromRatePriceRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DeductLevyFromRatePriceRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DeductLevyFromRatePriceRadioButton.Location = new System.Drawing.Point(11, 117);
            this.DeductLevyFromRatePriceRadioButton.Name = "DeductLevyFromRatePriceRadioButton";
            this.DeductLevyFromRatePriceRadioButton.Size = new System.Drawing.Size(483, 30);
            this.DeductLevyFromRatePriceRadioButton.TabIndex = 12;
            this.DeductLevyFromRatePriceRadioButton.TabStop = true;
            this.DeductLevyFromRatePriceRadioButton.Text = "Deduct all levies from the rate price. Taxes are calculated after all levies have " +
    "been deduced. (e.g. South Africa)";
            // 
            // groupBoxLevy1
            // 
            this.groupBoxLevy1.Controls.Add(this.textBoxLevy1Name);
            this.groupBoxLevy1.Controls.Add(this.label7);
            this.groupBoxLevy1.Controls.Add(this.label6);
            this.groupBoxLevy1.Controls.Add(this.textBoxLevy1Percentage);
            this.groupBoxLevy1.Controls.Add(this.checkBoxApplyLevy1OnPackageExtras);
            this.groupBoxLevy1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBoxLevy1.Location = new System.Drawing.Point(11, 17);
            this.groupBoxLevy1.Name = "groupBoxLevy1";
            this.groupBoxLevy1.Size = new System.Drawing.Size(246, 95);
            this.groupBoxLevy1.TabIndex = 9;
            this.groupBoxLevy1.TabStop = false;
            // 
            // checkBoxApplyLevy1OnPackageExtras
            // 
            this.checkBoxApplyLevy1OnPackageExtras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxApplyLevy1OnPackageExtras.AutoSize = true;
            this.checkBoxApplyLevy1OnPackageExtras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxApplyLevy1OnPackageExtras.Location = new System.Drawing.Point(11, 66);
            this.checkBoxApplyLevy1OnPackageExtras.Name = "checkBoxApplyLevy1OnPackageExtras";
            this.checkBoxApplyLevy1OnPackageExtras.Size = new System.Drawing.Size(178, 17);
            this.checkBoxApplyLevy1OnPackageExtras.TabIndex = 2;
            this.checkBoxApplyLevy1OnPackageExtras.Text = "Apply Levy 1 on package extras";
            this.checkBoxApplyLevy1OnPackageExtras.UseVisualStyleBackColor = true;
            // 
            // tabControlSetup
            // 
            this.tabControlSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSetup.Controls.Add(this.tabPageGeneral);
            this.tabControlSetup.Controls.Add(this.tabPageInvoices);
            this.tabControlSetup.Controls.Add(this.tabPageDeposits);
            this.tabControlSetup.Controls.Add(this.tabPageExpenses);
            this.tabControlSetup.Controls.Add(this.tabPageAccounting);
            this.tabControlSetup.Controls.Add(this.tabPageCRM);
            this.tabControlSetup.Location = new System.Drawing.Point(12, 16);
            this.tabControlSetup.Name = "tabControlSetup";
            this.tabControlSetup.SelectedIndex = 0;
            this.tabControlSetup.Size = new System.Drawing.Size(762, 609);
            this.tabControlSetup.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.SurveysGroupBox);
            this.tabPageGeneral.Controls.Add(this.label26);
            this.tabPageGeneral.Controls.Add(this.label25);
            this.tabPageGeneral.Controls.Add(this.label24);
            this.tabPageGeneral.Controls.Add(this.ReservationText3TextBox);
            this.tabPageGeneral.Controls.Add(this.ReservationText1TextBox);
            this.tabPageGeneral.Controls.Add(this.ReservationText2TextBox);
            this.tabPageGeneral.Controls.Add(this.label23);
            this.tabPageGeneral.Controls.Add(this.ReservationText4TextBox);
            this.tabPageGeneral.Controls.Add(this.buttonReservationText4Setup);
            this.tabPageGeneral.Controls.Add(this.buttonImportAccounts);
            this.tabPageGeneral.Controls.Add(this.buttonImportContacts);
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            this.tabPageGeneral.Controls.Add(this.textBoxEmail);
            this.tabPageGeneral.Controls.Add(this.label22);
            this.tabPageGeneral.Controls.Add(this.label21);
            this.tabPageGeneral.Controls.Add(this.textBoxFax);
            this.tabPageGeneral.Controls.Add(this.label20);
            this.tabPageGeneral.Controls.Add(this.textBoxCell);
            this.tabPageGeneral.Controls.Add(this.label19);
            this.tabPageGeneral.Controls.Add(this.textBoxTell);
            this.tabPageGeneral.Controls.Add(this.textBoxWebsite);
            this.tabPageGeneral.Controls.Add(this.label18);
            this.tabPageGeneral.Controls.Add(this.richTextBoxWebCancellationPolicy);
            this.tabPageGeneral.Controls.Add(this.labelWebCancellationPolicy);
            this.tabPageGeneral.Controls.Add(this.label13);
            this.tabPageGeneral.Controls.Add(this.textBoxVATRegNo);
            this.tabPageGeneral.Controls.Add(this.label12);
            this.tabPageGeneral.Controls.Add(this.textBoxCompanyRegNumber);
            this.tabPageGeneral.Controls.Add(this.comboBoxDefaultNationality);
            this.tabPageGeneral.Controls.Add(this.ArrivalDateTimePicker);
            this.tabPageGeneral.Controls.Add(this.label5);
            this.tabPageGeneral.Controls.Add(this.buttonBusSourceSetup);
            this.tabPageGeneral.Controls.Add(this.textBoxConnetedTo);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Controls.Add(this.ArriveLabel);
            this.tabPageGeneral.Controls.Add(this.Child2TextBox);
            this.tabPageGeneral.Controls.Add(this.DepartLabel);
            this.tabPageGeneral.Controls.Add(this.Child1TextBox);
            this.tabPageGeneral.Controls.Add(this.DepartureDateTimePicker);
            this.tabPageGeneral.Controls.Add(this.Child1Label);
            this.tabPageGeneral.Controls.Add(this.Child2Label);
            this.tabPageGeneral.Controls.Add(this.Child3Label);
            this.tabPageGeneral.Controls.Add(this.Child3TextBox);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(754, 583);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // SurveysGroupBox
            //            
            this.SurveysGroupBox.Controls.Add(this.EverlyticGroupBox);
            this.SurveysGroupBox.Controls.Add(this.ManualControlCheckBox);
            this.SurveysGroupBox.Controls.Add(this.eGuestSurvGroupBox);
            this.SurveysGroupBox.Controls.Add(this.IntellimetrixxGroupBox);
            this.SurveysGroupBox.Controls.Add(this.MajesticCheckBox);
            this.SurveysGroupBox.Controls.Add(this.RevinateGroupBox);
            this.SurveysGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.SurveysGroupBox.Location = new System.Drawing.Point(7, 421);
            this.SurveysGroupBox.Name = "SurveysGroupBox";
            this.SurveysGroupBox.Size = new System.Drawing.Size(733, 158);
            this.SurveysGroupBox.TabIndex = 245;
            this.SurveysGroupBox.TabStop = false;
            this.SurveysGroupBox.Text = "Surveys";
            // 
            // EverlyticGroupBox
            // 
            this.EverlyticGroupBox.Controls.Add(this.EverlyticCheckBox);
            this.EverlyticGroupBox.Controls.Add(this.label30);
            this.EverlyticGroupBox.Controls.Add(this.label31);
            this.EverlyticGroupBox.Controls.Add(this.EverlyticAPIKeyTextBox);
            this.EverlyticGroupBox.Controls.Add(this.EverlyticUserNameTextBox);
            this.EverlyticGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.EverlyticGroupBox.Location = new System.Drawing.Point(10, 72);
            this.EverlyticGroupBox.Name = "EverlyticGroupBox";
            this.EverlyticGroupBox.Size = new System.Drawing.Size(281, 73);
            this.EverlyticGroupBox.TabIndex = 250;
            this.EverlyticGroupBox.TabStop = false;
            this.EverlyticGroupBox.Text = "                ";
            // 
            // EverlyticCheckBox
            // 
            this.EverlyticCheckBox.AutoSize = true;
            this.EverlyticCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EverlyticCheckBox.Location = new System.Drawing.Point(12, -1);
            this.EverlyticCheckBox.Name = "EverlyticCheckBox";
            this.EverlyticCheckBox.Size = new System.Drawing.Size(66, 17);
            this.EverlyticCheckBox.TabIndex = 250;
            this.EverlyticCheckBox.Text = "Everlytic";
            this.EverlyticCheckBox.UseVisualStyleBackColor = true;
            this.EverlyticCheckBox.CheckedChanged += new System.EventHandler(this.EverlyticCheckBox_CheckedChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(24, 45);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(51, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "API Key :";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(13, 18);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(61, 13);
            this.label31.TabIndex = 3;
            this.label31.Text = "Username :";
            // 
            // EverlyticAPIKeyTextBox
            // 
            this.EverlyticAPIKeyTextBox.Enabled = false;
            this.EverlyticAPIKeyTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.EverlyticAPIKeyTextBox.Location = new System.Drawing.Point(84, 43);
            this.EverlyticAPIKeyTextBox.Name = "EverlyticAPIKeyTextBox";
            this.EverlyticAPIKeyTextBox.Size = new System.Drawing.Size(191, 20);
            this.EverlyticAPIKeyTextBox.TabIndex = 1;
            // 
            // EverlyticUserNameTextBox
            // 
            this.EverlyticUserNameTextBox.Enabled = false;
            this.EverlyticUserNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.EverlyticUserNameTextBox.Location = new System.Drawing.Point(84, 16);
            this.EverlyticUserNameTextBox.Name = "EverlyticUserNameTextBox";
            this.EverlyticUserNameTextBox.Size = new System.Drawing.Size(191, 20);
            this.EverlyticUserNameTextBox.TabIndex = 0;
            // 
            // ManualControlCheckBox
            // 
            this.ManualControlCheckBox.AutoSize = true;
            this.ManualControlCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ManualControlCheckBox.Location = new System.Drawing.Point(516, 95);
            this.ManualControlCheckBox.Name = "ManualControlCheckBox";
            this.ManualControlCheckBox.Size = new System.Drawing.Size(97, 17);
            this.ManualControlCheckBox.TabIndex = 249;
            this.ManualControlCheckBox.Text = "Manual Control";
            this.ManualControlCheckBox.UseVisualStyleBackColor = true;
            // 
            // eGuestSurvGroupBox
            // 
            this.eGuestSurvGroupBox.Controls.Add(this.eGuestSurvCheckBox);
            this.eGuestSurvGroupBox.Controls.Add(this.EstIDlabel);
            this.eGuestSurvGroupBox.Controls.Add(this.PWDlabel);
            this.eGuestSurvGroupBox.Controls.Add(this.UIDlabel);
            this.eGuestSurvGroupBox.Controls.Add(this.eGuestEstIDTextBox);
            this.eGuestSurvGroupBox.Controls.Add(this.eGuestPasswordTextBox);
            this.eGuestSurvGroupBox.Controls.Add(this.eGuestUserIDTextBox);
            this.eGuestSurvGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.eGuestSurvGroupBox.Location = new System.Drawing.Point(297, 18);
            this.eGuestSurvGroupBox.Name = "eGuestSurvGroupBox";
            this.eGuestSurvGroupBox.Size = new System.Drawing.Size(212, 93);
            this.eGuestSurvGroupBox.TabIndex = 244;
            this.eGuestSurvGroupBox.TabStop = false;
            this.eGuestSurvGroupBox.Text = "                     ";
            // 
            // eGuestSurvCheckBox
            // 
            this.eGuestSurvCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.eGuestSurvCheckBox.AutoSize = true;
            this.eGuestSurvCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eGuestSurvCheckBox.Location = new System.Drawing.Point(10, -1);
            this.eGuestSurvCheckBox.Name = "eGuestSurvCheckBox";
            this.eGuestSurvCheckBox.Size = new System.Drawing.Size(69, 17);
            this.eGuestSurvCheckBox.TabIndex = 247;
            this.eGuestSurvCheckBox.Text = "Centricity";
            this.eGuestSurvCheckBox.UseVisualStyleBackColor = true;
            this.eGuestSurvCheckBox.CheckedChanged += new System.EventHandler(this.eGuestSurvCheckBox_CheckedChanged);
            // 
            // EstIDlabel
            // 
            this.EstIDlabel.AutoSize = true;
            this.EstIDlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.EstIDlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EstIDlabel.Location = new System.Drawing.Point(7, 68);
            this.EstIDlabel.Name = "EstIDlabel";
            this.EstIDlabel.Size = new System.Drawing.Size(92, 13);
            this.EstIDlabel.TabIndex = 5;
            this.EstIDlabel.Text = "Establishment ID :";
            // 
            // PWDlabel
            // 
            this.PWDlabel.AutoSize = true;
            this.PWDlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.PWDlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PWDlabel.Location = new System.Drawing.Point(40, 43);
            this.PWDlabel.Name = "PWDlabel";
            this.PWDlabel.Size = new System.Drawing.Size(59, 13);
            this.PWDlabel.TabIndex = 4;
            this.PWDlabel.Text = "Password :";
            // 
            // UIDlabel
            // 
            this.UIDlabel.AutoSize = true;
            this.UIDlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.UIDlabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UIDlabel.Location = new System.Drawing.Point(50, 18);
            this.UIDlabel.Name = "UIDlabel";
            this.UIDlabel.Size = new System.Drawing.Size(49, 13);
            this.UIDlabel.TabIndex = 3;
            this.UIDlabel.Text = "User ID :";
            // 
            // eGuestEstIDTextBox
            // 
            this.eGuestEstIDTextBox.Enabled = false;
            this.eGuestEstIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.eGuestEstIDTextBox.Location = new System.Drawing.Point(102, 65);
            this.eGuestEstIDTextBox.Name = "eGuestEstIDTextBox";
            this.eGuestEstIDTextBox.Size = new System.Drawing.Size(100, 20);
            this.eGuestEstIDTextBox.TabIndex = 2;
            // 
            // eGuestPasswordTextBox
            // 
            this.eGuestPasswordTextBox.Enabled = false;
            this.eGuestPasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.eGuestPasswordTextBox.Location = new System.Drawing.Point(102, 40);
            this.eGuestPasswordTextBox.Name = "eGuestPasswordTextBox";
            this.eGuestPasswordTextBox.Size = new System.Drawing.Size(100, 20);
            this.eGuestPasswordTextBox.TabIndex = 1;
            // 
            // eGuestUserIDTextBox
            // 
            this.eGuestUserIDTextBox.Enabled = false;
            this.eGuestUserIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.eGuestUserIDTextBox.Location = new System.Drawing.Point(102, 15);
            this.eGuestUserIDTextBox.Name = "eGuestUserIDTextBox";
            this.eGuestUserIDTextBox.Size = new System.Drawing.Size(100, 20);
            this.eGuestUserIDTextBox.TabIndex = 0;
            // 
            // IntellimetrixxGroupBox
            // 
            this.IntellimetrixxGroupBox.Controls.Add(this.GuestRevuCheckBox);
            this.IntellimetrixxGroupBox.Controls.Add(this.label29);
            this.IntellimetrixxGroupBox.Controls.Add(this.SurveyEmailTextBox);
            this.IntellimetrixxGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.IntellimetrixxGroupBox.Location = new System.Drawing.Point(9, 18);
            this.IntellimetrixxGroupBox.Name = "IntellimetrixxGroupBox";
            this.IntellimetrixxGroupBox.Size = new System.Drawing.Size(282, 51);
            this.IntellimetrixxGroupBox.TabIndex = 243;
            this.IntellimetrixxGroupBox.TabStop = false;
            this.IntellimetrixxGroupBox.Text = "                    ";
            // 
            // GuestRevuCheckBox
            // 
            this.GuestRevuCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GuestRevuCheckBox.AutoSize = true;
            this.GuestRevuCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GuestRevuCheckBox.Location = new System.Drawing.Point(13, -1);
            this.GuestRevuCheckBox.Name = "GuestRevuCheckBox";
            this.GuestRevuCheckBox.Size = new System.Drawing.Size(80, 17);
            this.GuestRevuCheckBox.TabIndex = 246;
            this.GuestRevuCheckBox.Text = "GuestRevu";
            this.GuestRevuCheckBox.UseVisualStyleBackColor = true;
            this.GuestRevuCheckBox.CheckedChanged += new System.EventHandler(this.GuestRevuCheckBox_CheckedChanged);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(-1, 12);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(129, 32);
            this.label29.TabIndex = 161;
            this.label29.Text = "Employee Email Address:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SurveyEmailTextBox
            // 
            this.SurveyEmailTextBox.Enabled = false;
            this.SurveyEmailTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SurveyEmailTextBox.Location = new System.Drawing.Point(130, 20);
            this.SurveyEmailTextBox.Name = "SurveyEmailTextBox";
            this.SurveyEmailTextBox.Size = new System.Drawing.Size(146, 20);
            this.SurveyEmailTextBox.TabIndex = 160;
            // 
            // MajesticCheckBox
            // 
            this.MajesticCheckBox.AutoSize = true;
            this.MajesticCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MajesticCheckBox.Location = new System.Drawing.Point(619, 95);
            this.MajesticCheckBox.Name = "MajesticCheckBox";
            this.MajesticCheckBox.Size = new System.Drawing.Size(65, 17);
            this.MajesticCheckBox.TabIndex = 248;
            this.MajesticCheckBox.Text = "Majestic";
            this.MajesticCheckBox.UseVisualStyleBackColor = true;
            // 
            // RevinateGroupBox
            // 
            this.RevinateGroupBox.Controls.Add(this.RevinateCheckBox);
            this.RevinateGroupBox.Controls.Add(this.label27);
            this.RevinateGroupBox.Controls.Add(this.label28);
            this.RevinateGroupBox.Controls.Add(this.RevinatePasswordTextBox);
            this.RevinateGroupBox.Controls.Add(this.RevinateUsernameTextBox);
            this.RevinateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.RevinateGroupBox.Location = new System.Drawing.Point(515, 17);
            this.RevinateGroupBox.Name = "RevinateGroupBox";
            this.RevinateGroupBox.Size = new System.Drawing.Size(212, 71);
            this.RevinateGroupBox.TabIndex = 245;
            this.RevinateGroupBox.TabStop = false;
            this.RevinateGroupBox.Text = "                 ";
            // 
            // RevinateCheckBox
            // 
            this.RevinateCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RevinateCheckBox.AutoSize = true;
            this.RevinateCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RevinateCheckBox.Location = new System.Drawing.Point(12, -1);
            this.RevinateCheckBox.Name = "RevinateCheckBox";
            this.RevinateCheckBox.Size = new System.Drawing.Size(69, 17);
            this.RevinateCheckBox.TabIndex = 247;
            this.RevinateCheckBox.Text = "Revinate";
            this.RevinateCheckBox.UseVisualStyleBackColor = true;
            this.RevinateCheckBox.CheckedChanged += new System.EventHandler(this.RevinateCheckBox_CheckedChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(6, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Password :";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(4, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(61, 13);
            this.label28.TabIndex = 3;
            this.label28.Text = "Username :";
            // 
            // RevinatePasswordTextBox
            // 
            this.RevinatePasswordTextBox.Enabled = false;
            this.RevinatePasswordTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.RevinatePasswordTextBox.Location = new System.Drawing.Point(71, 42);
            this.RevinatePasswordTextBox.Name = "RevinatePasswordTextBox";
            this.RevinatePasswordTextBox.Size = new System.Drawing.Size(132, 20);
            this.RevinatePasswordTextBox.TabIndex = 1;
            // 
            // RevinateUsernameTextBox
            // 
            this.RevinateUsernameTextBox.Enabled = false;
            this.RevinateUsernameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.RevinateUsernameTextBox.Location = new System.Drawing.Point(71, 17);
            this.RevinateUsernameTextBox.Name = "RevinateUsernameTextBox";
            this.RevinateUsernameTextBox.Size = new System.Drawing.Size(132, 20);
            this.RevinateUsernameTextBox.TabIndex = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(3, 121);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(103, 13);
            this.label26.TabIndex = 242;
            this.label26.Text = "Reservation Text 3 :";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(3, 95);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(103, 13);
            this.label25.TabIndex = 241;
            this.label25.Text = "Reservation Text 2 :";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(3, 147);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(103, 13);
            this.label24.TabIndex = 240;
            this.label24.Text = "Reservation Text 4 :";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReservationText3TextBox
            // 
            this.ReservationText3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ReservationText3TextBox.Location = new System.Drawing.Point(112, 118);
            this.ReservationText3TextBox.MaxLength = 45;
            this.ReservationText3TextBox.Name = "ReservationText3TextBox";
            this.ReservationText3TextBox.Size = new System.Drawing.Size(125, 20);
            this.ReservationText3TextBox.TabIndex = 239;
            // 
            // ReservationText1TextBox
            // 
            this.ReservationText1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ReservationText1TextBox.Location = new System.Drawing.Point(112, 66);
            this.ReservationText1TextBox.MaxLength = 45;
            this.ReservationText1TextBox.Name = "ReservationText1TextBox";
            this.ReservationText1TextBox.Size = new System.Drawing.Size(125, 20);
            this.ReservationText1TextBox.TabIndex = 238;
            this.ReservationText1TextBox.TextChanged += new System.EventHandler(this.ReservationText1TextBox_TextChanged);
            // 
            // ReservationText2TextBox
            // 
            this.ReservationText2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ReservationText2TextBox.Location = new System.Drawing.Point(112, 92);
            this.ReservationText2TextBox.MaxLength = 45;
            this.ReservationText2TextBox.Name = "ReservationText2TextBox";
            this.ReservationText2TextBox.Size = new System.Drawing.Size(125, 20);
            this.ReservationText2TextBox.TabIndex = 237;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(3, 69);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(103, 13);
            this.label23.TabIndex = 236;
            this.label23.Text = "Reservation Text 1 :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReservationText4TextBox
            // 
            this.ReservationText4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ReservationText4TextBox.Location = new System.Drawing.Point(112, 144);
            this.ReservationText4TextBox.MaxLength = 45;
            this.ReservationText4TextBox.Name = "ReservationText4TextBox";
            this.ReservationText4TextBox.Size = new System.Drawing.Size(125, 20);
            this.ReservationText4TextBox.TabIndex = 235;
            // 
            // buttonReservationText4Setup
            // 
            this.buttonReservationText4Setup.Location = new System.Drawing.Point(243, 63);
            this.buttonReservationText4Setup.Name = "buttonReservationText4Setup";
            this.buttonReservationText4Setup.Size = new System.Drawing.Size(150, 25);
            this.buttonReservationText4Setup.TabIndex = 234;
            this.buttonReservationText4Setup.Text = "Reservation Text 1";
            this.buttonReservationText4Setup.UseVisualStyleBackColor = true;
            this.buttonReservationText4Setup.Click += new System.EventHandler(this.buttonReservationTextSetup_Click);
            // 
            // buttonImportAccounts
            // 
            this.buttonImportAccounts.Location = new System.Drawing.Point(554, 390);
            this.buttonImportAccounts.Name = "buttonImportAccounts";
            this.buttonImportAccounts.Size = new System.Drawing.Size(150, 25);
            this.buttonImportAccounts.TabIndex = 233;
            this.buttonImportAccounts.Text = "Import Companies";
            this.buttonImportAccounts.UseVisualStyleBackColor = true;
            this.buttonImportAccounts.Click += new System.EventHandler(this.buttonImportAccounts_Click);
            // 
            // buttonImportContacts
            // 
            this.buttonImportContacts.Location = new System.Drawing.Point(398, 390);
            this.buttonImportContacts.Name = "buttonImportContacts";
            this.buttonImportContacts.Size = new System.Drawing.Size(150, 25);
            this.buttonImportContacts.TabIndex = 232;
            this.buttonImportContacts.Text = "Import Contacts";
            this.buttonImportContacts.UseVisualStyleBackColor = true;
            this.buttonImportContacts.Click += new System.EventHandler(this.buttonImportContacts_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.sulAddressPostal);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(396, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 162);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Postal Address";
            // 
            // sulAddressPostal
            // 
            this.sulAddressPostal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sulAddressPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sulAddressPostal.Location = new System.Drawing.Point(14, 23);
            this.sulAddressPostal.MaximumSize = new System.Drawing.Size(330, 122);
            this.sulAddressPostal.MinimumSize = new System.Drawing.Size(330, 122);
            this.sulAddressPostal.Name = "sulAddressPostal";
            this.sulAddressPostal.Size = new System.Drawing.Size(330, 122);
            this.sulAddressPostal.TabIndex = 0;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEmail.BackColor = System.Drawing.Color.White;
            this.textBoxEmail.Location = new System.Drawing.Point(477, 60);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(269, 20);
            this.textBoxEmail.TabIndex = 16;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(436, 63);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 13);
            this.label22.TabIndex = 231;
            this.label22.Text = "Email:";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(9, 358);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(97, 13);
            this.label21.TabIndex = 229;
            this.label21.Text = "Fax # :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFax
            // 
            this.textBoxFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxFax.Location = new System.Drawing.Point(112, 355);
            this.textBoxFax.MaxLength = 20;
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.Size = new System.Drawing.Size(125, 20);
            this.textBoxFax.TabIndex = 9;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(9, 332);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(97, 13);
            this.label20.TabIndex = 227;
            this.label20.Text = "Cell # :";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCell
            // 
            this.textBoxCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxCell.Location = new System.Drawing.Point(112, 329);
            this.textBoxCell.MaxLength = 20;
            this.textBoxCell.Name = "textBoxCell";
            this.textBoxCell.Size = new System.Drawing.Size(125, 20);
            this.textBoxCell.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(9, 303);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 225;
            this.label19.Text = "Tell # :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTell
            // 
            this.textBoxTell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxTell.Location = new System.Drawing.Point(112, 300);
            this.textBoxTell.MaxLength = 20;
            this.textBoxTell.Name = "textBoxTell";
            this.textBoxTell.Size = new System.Drawing.Size(125, 20);
            this.textBoxTell.TabIndex = 7;
            // 
            // textBoxWebsite
            // 
            this.textBoxWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWebsite.BackColor = System.Drawing.Color.White;
            this.textBoxWebsite.Location = new System.Drawing.Point(477, 83);
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new System.Drawing.Size(269, 20);
            this.textBoxWebsite.TabIndex = 17;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(422, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 13);
            this.label18.TabIndex = 223;
            this.label18.Text = "Website:";
            // 
            // richTextBoxWebCancellationPolicy
            // 
            this.richTextBoxWebCancellationPolicy.Location = new System.Drawing.Point(398, 290);
            this.richTextBoxWebCancellationPolicy.Name = "richTextBoxWebCancellationPolicy";
            this.richTextBoxWebCancellationPolicy.Size = new System.Drawing.Size(350, 52);
            this.richTextBoxWebCancellationPolicy.TabIndex = 19;
            this.richTextBoxWebCancellationPolicy.Text = "";
            // 
            // labelWebCancellationPolicy
            // 
            this.labelWebCancellationPolicy.AutoSize = true;
            this.labelWebCancellationPolicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelWebCancellationPolicy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWebCancellationPolicy.Location = new System.Drawing.Point(395, 274);
            this.labelWebCancellationPolicy.Name = "labelWebCancellationPolicy";
            this.labelWebCancellationPolicy.Size = new System.Drawing.Size(102, 13);
            this.labelWebCancellationPolicy.TabIndex = 222;
            this.labelWebCancellationPolicy.Text = "Cancellation Policy :";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(9, 277);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 219;
            this.label13.Text = "TAX Reg # :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxVATRegNo
            // 
            this.textBoxVATRegNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxVATRegNo.Location = new System.Drawing.Point(112, 274);
            this.textBoxVATRegNo.MaxLength = 50;
            this.textBoxVATRegNo.Name = "textBoxVATRegNo";
            this.textBoxVATRegNo.Size = new System.Drawing.Size(125, 20);
            this.textBoxVATRegNo.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(9, 251);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 217;
            this.label12.Text = "Company Reg # :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCompanyRegNumber
            // 
            this.textBoxCompanyRegNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxCompanyRegNumber.Location = new System.Drawing.Point(112, 248);
            this.textBoxCompanyRegNumber.MaxLength = 50;
            this.textBoxCompanyRegNumber.Name = "textBoxCompanyRegNumber";
            this.textBoxCompanyRegNumber.Size = new System.Drawing.Size(125, 20);
            this.textBoxCompanyRegNumber.TabIndex = 5;
            // 
            // comboBoxDefaultNationality
            // 
            this.comboBoxDefaultNationality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefaultNationality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDefaultNationality.FormattingEnabled = true;
            this.comboBoxDefaultNationality.Location = new System.Drawing.Point(112, 39);
            this.comboBoxDefaultNationality.Name = "comboBoxDefaultNationality";
            this.comboBoxDefaultNationality.Size = new System.Drawing.Size(125, 21);
            this.comboBoxDefaultNationality.TabIndex = 12;
            // 
            // tabPageInvoices
            // 
            this.tabPageInvoices.Controls.Add(this.checkBoxAllowInvoiceCancel);
            this.tabPageInvoices.Controls.Add(this.textBoxCompanyInvoiceName);
            this.tabPageInvoices.Controls.Add(this.labelCompanyInvoiceName);
            this.tabPageInvoices.Controls.Add(this.groupBoxBankingDetails);
            this.tabPageInvoices.Controls.Add(this.textBoxLevyHeading);
            this.tabPageInvoices.Controls.Add(this.labelLevyHeading);
            this.tabPageInvoices.Controls.Add(this.groupBoxCancellation);
            this.tabPageInvoices.Controls.Add(this.groupBoxBanking);
            this.tabPageInvoices.Controls.Add(this.ProFormaTextBox);
            this.tabPageInvoices.Controls.Add(this.InvoiceTextBox);
            this.tabPageInvoices.Controls.Add(this.label15);
            this.tabPageInvoices.Controls.Add(this.label14);
            this.tabPageInvoices.Controls.Add(this.label16);
            this.tabPageInvoices.Controls.Add(this.ProFormaRichTextBox);
            this.tabPageInvoices.Controls.Add(this.label17);
            this.tabPageInvoices.Controls.Add(this.InvoiceRichTextBox);
            this.tabPageInvoices.Controls.Add(this.checkBoxInvoiceSummaryDisplayed);
            this.tabPageInvoices.Location = new System.Drawing.Point(4, 22);
            this.tabPageInvoices.Name = "tabPageInvoices";
            this.tabPageInvoices.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInvoices.Size = new System.Drawing.Size(754, 583);
            this.tabPageInvoices.TabIndex = 2;
            this.tabPageInvoices.Text = "Invoices";
            this.tabPageInvoices.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowInvoiceCancel
            // 
            this.checkBoxAllowInvoiceCancel.Location = new System.Drawing.Point(340, 220);
            this.checkBoxAllowInvoiceCancel.Name = "checkBoxAllowInvoiceCancel";
            this.checkBoxAllowInvoiceCancel.Size = new System.Drawing.Size(177, 20);
            this.checkBoxAllowInvoiceCancel.TabIndex = 9;
            this.checkBoxAllowInvoiceCancel.Text = "Permit Cancellation of Invoices  ";
            this.checkBoxAllowInvoiceCancel.UseVisualStyleBackColor = true;
            // 
            // textBoxCompanyInvoiceName
            // 
            this.textBoxCompanyInvoiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCompanyInvoiceName.Location = new System.Drawing.Point(468, 246);
            this.textBoxCompanyInvoiceName.Name = "textBoxCompanyInvoiceName";
            this.textBoxCompanyInvoiceName.Size = new System.Drawing.Size(170, 20);
            this.textBoxCompanyInvoiceName.TabIndex = 10;
            // 
            // labelCompanyInvoiceName
            // 
            this.labelCompanyInvoiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCompanyInvoiceName.AutoSize = true;
            this.labelCompanyInvoiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelCompanyInvoiceName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCompanyInvoiceName.Location = new System.Drawing.Point(336, 249);
            this.labelCompanyInvoiceName.Name = "labelCompanyInvoiceName";
            this.labelCompanyInvoiceName.Size = new System.Drawing.Size(126, 13);
            this.labelCompanyInvoiceName.TabIndex = 243;
            this.labelCompanyInvoiceName.Text = "Company Invoice Name :";
            this.labelCompanyInvoiceName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxBankingDetails
            // 
            this.groupBoxBankingDetails.Controls.Add(this.BankSwiftCodeTxt);
            this.groupBoxBankingDetails.Controls.Add(this.BankBranchCodeTxt);
            this.groupBoxBankingDetails.Controls.Add(this.BankAccNoTxt);
            this.groupBoxBankingDetails.Controls.Add(this.BankAccHoldTxt);
            this.groupBoxBankingDetails.Controls.Add(this.BankBranchTxt);
            this.groupBoxBankingDetails.Controls.Add(this.BankNameTxt);
            this.groupBoxBankingDetails.Controls.Add(this.AccNoLabl);
            this.groupBoxBankingDetails.Controls.Add(this.AccHoldLabl);
            this.groupBoxBankingDetails.Controls.Add(this.NameLabl);
            this.groupBoxBankingDetails.Controls.Add(this.SwiftCodeLabl);
            this.groupBoxBankingDetails.Controls.Add(this.BranchLabl);
            this.groupBoxBankingDetails.Controls.Add(this.BranchCodeLabl);
            this.groupBoxBankingDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxBankingDetails.Location = new System.Drawing.Point(28, 178);
            this.groupBoxBankingDetails.Name = "groupBoxBankingDetails";
            this.groupBoxBankingDetails.Size = new System.Drawing.Size(300, 161);
            this.groupBoxBankingDetails.TabIndex = 7;
            this.groupBoxBankingDetails.TabStop = false;
            this.groupBoxBankingDetails.Text = "Banking Details";
            // 
            // BankSwiftCodeTxt
            // 
            this.BankSwiftCodeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankSwiftCodeTxt.Location = new System.Drawing.Point(106, 116);
            this.BankSwiftCodeTxt.Name = "BankSwiftCodeTxt";
            this.BankSwiftCodeTxt.Size = new System.Drawing.Size(95, 20);
            this.BankSwiftCodeTxt.TabIndex = 5;
            // 
            // BankBranchCodeTxt
            // 
            this.BankBranchCodeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankBranchCodeTxt.Location = new System.Drawing.Point(106, 96);
            this.BankBranchCodeTxt.Name = "BankBranchCodeTxt";
            this.BankBranchCodeTxt.Size = new System.Drawing.Size(95, 20);
            this.BankBranchCodeTxt.TabIndex = 4;
            // 
            // BankAccNoTxt
            // 
            this.BankAccNoTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankAccNoTxt.Location = new System.Drawing.Point(106, 76);
            this.BankAccNoTxt.Name = "BankAccNoTxt";
            this.BankAccNoTxt.Size = new System.Drawing.Size(188, 20);
            this.BankAccNoTxt.TabIndex = 3;
            // 
            // BankAccHoldTxt
            // 
            this.BankAccHoldTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankAccHoldTxt.Location = new System.Drawing.Point(106, 56);
            this.BankAccHoldTxt.Name = "BankAccHoldTxt";
            this.BankAccHoldTxt.Size = new System.Drawing.Size(188, 20);
            this.BankAccHoldTxt.TabIndex = 2;
            // 
            // BankBranchTxt
            // 
            this.BankBranchTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankBranchTxt.Location = new System.Drawing.Point(106, 36);
            this.BankBranchTxt.Name = "BankBranchTxt";
            this.BankBranchTxt.Size = new System.Drawing.Size(188, 20);
            this.BankBranchTxt.TabIndex = 1;
            // 
            // BankNameTxt
            // 
            this.BankNameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BankNameTxt.Location = new System.Drawing.Point(106, 16);
            this.BankNameTxt.Name = "BankNameTxt";
            this.BankNameTxt.Size = new System.Drawing.Size(188, 20);
            this.BankNameTxt.TabIndex = 0;
            // 
            // AccNoLabl
            // 
            this.AccNoLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AccNoLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccNoLabl.Location = new System.Drawing.Point(6, 76);
            this.AccNoLabl.Name = "AccNoLabl";
            this.AccNoLabl.Size = new System.Drawing.Size(100, 20);
            this.AccNoLabl.TabIndex = 56;
            this.AccNoLabl.Text = "Account No. :";
            this.AccNoLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccHoldLabl
            // 
            this.AccHoldLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AccHoldLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AccHoldLabl.Location = new System.Drawing.Point(6, 56);
            this.AccHoldLabl.Name = "AccHoldLabl";
            this.AccHoldLabl.Size = new System.Drawing.Size(100, 20);
            this.AccHoldLabl.TabIndex = 55;
            this.AccHoldLabl.Text = "Account Holder :";
            this.AccHoldLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameLabl
            // 
            this.NameLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.NameLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.NameLabl.Location = new System.Drawing.Point(6, 16);
            this.NameLabl.Name = "NameLabl";
            this.NameLabl.Size = new System.Drawing.Size(100, 20);
            this.NameLabl.TabIndex = 54;
            this.NameLabl.Text = "Bank Name :";
            this.NameLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SwiftCodeLabl
            // 
            this.SwiftCodeLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.SwiftCodeLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SwiftCodeLabl.Location = new System.Drawing.Point(6, 116);
            this.SwiftCodeLabl.Name = "SwiftCodeLabl";
            this.SwiftCodeLabl.Size = new System.Drawing.Size(100, 20);
            this.SwiftCodeLabl.TabIndex = 59;
            this.SwiftCodeLabl.Text = "Swift Code :";
            this.SwiftCodeLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BranchLabl
            // 
            this.BranchLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BranchLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BranchLabl.Location = new System.Drawing.Point(6, 36);
            this.BranchLabl.Name = "BranchLabl";
            this.BranchLabl.Size = new System.Drawing.Size(100, 20);
            this.BranchLabl.TabIndex = 58;
            this.BranchLabl.Text = "Branch Name :";
            this.BranchLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BranchCodeLabl
            // 
            this.BranchCodeLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BranchCodeLabl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BranchCodeLabl.Location = new System.Drawing.Point(6, 96);
            this.BranchCodeLabl.Name = "BranchCodeLabl";
            this.BranchCodeLabl.Size = new System.Drawing.Size(100, 20);
            this.BranchCodeLabl.TabIndex = 57;
            this.BranchCodeLabl.Text = "Branch Code :";
            this.BranchCodeLabl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLevyHeading
            // 
            this.textBoxLevyHeading.Location = new System.Drawing.Point(128, 29);
            this.textBoxLevyHeading.Name = "textBoxLevyHeading";
            this.textBoxLevyHeading.Size = new System.Drawing.Size(200, 20);
            this.textBoxLevyHeading.TabIndex = 0;
            // 
            // labelLevyHeading
            // 
            this.labelLevyHeading.AutoSize = true;
            this.labelLevyHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelLevyHeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLevyHeading.Location = new System.Drawing.Point(43, 32);
            this.labelLevyHeading.Name = "labelLevyHeading";
            this.labelLevyHeading.Size = new System.Drawing.Size(79, 13);
            this.labelLevyHeading.TabIndex = 240;
            this.labelLevyHeading.Text = "Levy Heading :";
            this.labelLevyHeading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxCancellation
            // 
            this.groupBoxCancellation.Controls.Add(this.CancelInvoiceCheckBox);
            this.groupBoxCancellation.Controls.Add(this.CancelProFormaCheckBox);
            this.groupBoxCancellation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxCancellation.Location = new System.Drawing.Point(523, 29);
            this.groupBoxCancellation.Name = "groupBoxCancellation";
            this.groupBoxCancellation.Size = new System.Drawing.Size(183, 47);
            this.groupBoxCancellation.TabIndex = 4;
            this.groupBoxCancellation.TabStop = false;
            this.groupBoxCancellation.Text = "Insert cancellation policy on";
            // 
            // CancelInvoiceCheckBox
            // 
            this.CancelInvoiceCheckBox.AutoSize = true;
            this.CancelInvoiceCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CancelInvoiceCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelInvoiceCheckBox.Location = new System.Drawing.Point(6, 19);
            this.CancelInvoiceCheckBox.Name = "CancelInvoiceCheckBox";
            this.CancelInvoiceCheckBox.Size = new System.Drawing.Size(61, 17);
            this.CancelInvoiceCheckBox.TabIndex = 0;
            this.CancelInvoiceCheckBox.Text = "Invoice";
            this.CancelInvoiceCheckBox.UseVisualStyleBackColor = true;
            // 
            // CancelProFormaCheckBox
            // 
            this.CancelProFormaCheckBox.AutoSize = true;
            this.CancelProFormaCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CancelProFormaCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CancelProFormaCheckBox.Location = new System.Drawing.Point(73, 19);
            this.CancelProFormaCheckBox.Name = "CancelProFormaCheckBox";
            this.CancelProFormaCheckBox.Size = new System.Drawing.Size(71, 17);
            this.CancelProFormaCheckBox.TabIndex = 1;
            this.CancelProFormaCheckBox.Text = "Pro forma";
            this.CancelProFormaCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBoxBanking
            // 
            this.groupBoxBanking.Controls.Add(this.BankingInvoiceCheckBox);
            this.groupBoxBanking.Controls.Add(this.BankingProFormaCheckBox);
            this.groupBoxBanking.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBoxBanking.Location = new System.Drawing.Point(334, 29);
            this.groupBoxBanking.Name = "groupBoxBanking";
            this.groupBoxBanking.Size = new System.Drawing.Size(183, 47);
            this.groupBoxBanking.TabIndex = 3;
            this.groupBoxBanking.TabStop = false;
            this.groupBoxBanking.Text = "Insert banking details on";
            // 
            // BankingInvoiceCheckBox
            // 
            this.BankingInvoiceCheckBox.AutoSize = true;
            this.BankingInvoiceCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BankingInvoiceCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BankingInvoiceCheckBox.Location = new System.Drawing.Point(6, 19);
            this.BankingInvoiceCheckBox.Name = "BankingInvoiceCheckBox";
            this.BankingInvoiceCheckBox.Size = new System.Drawing.Size(61, 17);
            this.BankingInvoiceCheckBox.TabIndex = 0;
            this.BankingInvoiceCheckBox.Text = "Invoice";
            this.BankingInvoiceCheckBox.UseVisualStyleBackColor = true;
            // 
            // BankingProFormaCheckBox
            // 
            this.BankingProFormaCheckBox.AutoSize = true;
            this.BankingProFormaCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BankingProFormaCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BankingProFormaCheckBox.Location = new System.Drawing.Point(73, 19);
            this.BankingProFormaCheckBox.Name = "BankingProFormaCheckBox";
            this.BankingProFormaCheckBox.Size = new System.Drawing.Size(71, 17);
            this.BankingProFormaCheckBox.TabIndex = 1;
            this.BankingProFormaCheckBox.Text = "Pro forma";
            this.BankingProFormaCheckBox.UseVisualStyleBackColor = true;
            // 
            // ProFormaTextBox
            // 
            this.ProFormaTextBox.Location = new System.Drawing.Point(128, 81);
            this.ProFormaTextBox.Name = "ProFormaTextBox";
            this.ProFormaTextBox.Size = new System.Drawing.Size(200, 20);
            this.ProFormaTextBox.TabIndex = 2;
            // 
            // InvoiceTextBox
            // 
            this.InvoiceTextBox.Location = new System.Drawing.Point(128, 55);
            this.InvoiceTextBox.Name = "InvoiceTextBox";
            this.InvoiceTextBox.Size = new System.Drawing.Size(200, 20);
            this.InvoiceTextBox.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(21, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(101, 13);
            this.label15.TabIndex = 235;
            this.label15.Text = "Pro forma Heading :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(31, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 234;
            this.label14.Text = "Invoice Heading :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(337, 104);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 20);
            this.label16.TabIndex = 233;
            this.label16.Text = "Pro forma Message";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProFormaRichTextBox
            // 
            this.ProFormaRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ProFormaRichTextBox.Location = new System.Drawing.Point(340, 127);
            this.ProFormaRichTextBox.Name = "ProFormaRichTextBox";
            this.ProFormaRichTextBox.Size = new System.Drawing.Size(300, 45);
            this.ProFormaRichTextBox.TabIndex = 6;
            this.ProFormaRichTextBox.Text = "";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(25, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 20);
            this.label17.TabIndex = 231;
            this.label17.Text = "Invoice Message";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InvoiceRichTextBox
            // 
            this.InvoiceRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.InvoiceRichTextBox.Location = new System.Drawing.Point(28, 127);
            this.InvoiceRichTextBox.Name = "InvoiceRichTextBox";
            this.InvoiceRichTextBox.Size = new System.Drawing.Size(300, 45);
            this.InvoiceRichTextBox.TabIndex = 5;
            this.InvoiceRichTextBox.Text = "";
            // 
            // checkBoxInvoiceSummaryDisplayed
            // 
            this.checkBoxInvoiceSummaryDisplayed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxInvoiceSummaryDisplayed.Location = new System.Drawing.Point(338, 194);
            this.checkBoxInvoiceSummaryDisplayed.Name = "checkBoxInvoiceSummaryDisplayed";
            this.checkBoxInvoiceSummaryDisplayed.Size = new System.Drawing.Size(165, 20);
            this.checkBoxInvoiceSummaryDisplayed.TabIndex = 8;
            this.checkBoxInvoiceSummaryDisplayed.Text = "Invoice Summary Displayed";
            this.checkBoxInvoiceSummaryDisplayed.UseVisualStyleBackColor = true;
            // 
            // tabPageDeposits
            // 
            this.tabPageDeposits.Controls.Add(this.groupBoxDeposits);
            this.tabPageDeposits.Location = new System.Drawing.Point(4, 22);
            this.tabPageDeposits.Name = "tabPageDeposits";
            this.tabPageDeposits.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeposits.Size = new System.Drawing.Size(754, 583);
            this.tabPageDeposits.TabIndex = 3;
            this.tabPageDeposits.Text = "Deposits";
            this.tabPageDeposits.UseVisualStyleBackColor = true;
            // 
            // groupBoxDeposits
            // 
            this.groupBoxDeposits.Controls.Add(this.radioButtonDepositDueFromDateCreated);
            this.groupBoxDeposits.Controls.Add(this.textBoxDepositDueDays);
            this.groupBoxDeposits.Controls.Add(this.radioButtonDaysBeforeArrival);
            this.groupBoxDeposits.Controls.Add(this.labelDepositDueDays);
            this.groupBoxDeposits.Controls.Add(this.textBoxConfirmationDepositPercentage);
            this.groupBoxDeposits.Controls.Add(this.label3);
            this.groupBoxDeposits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeposits.Location = new System.Drawing.Point(24, 25);
            this.groupBoxDeposits.Name = "groupBoxDeposits";
            this.groupBoxDeposits.Size = new System.Drawing.Size(222, 117);
            this.groupBoxDeposits.TabIndex = 216;
            this.groupBoxDeposits.TabStop = false;
            this.groupBoxDeposits.Text = "Deposits";
            // 
            // radioButtonDepositDueFromDateCreated
            // 
            this.radioButtonDepositDueFromDateCreated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDepositDueFromDateCreated.AutoSize = true;
            this.radioButtonDepositDueFromDateCreated.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonDepositDueFromDateCreated.Checked = true;
            this.radioButtonDepositDueFromDateCreated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonDepositDueFromDateCreated.Location = new System.Drawing.Point(24, 91);
            this.radioButtonDepositDueFromDateCreated.Name = "radioButtonDepositDueFromDateCreated";
            this.radioButtonDepositDueFromDateCreated.Size = new System.Drawing.Size(192, 17);
            this.radioButtonDepositDueFromDateCreated.TabIndex = 217;
            this.radioButtonDepositDueFromDateCreated.TabStop = true;
            this.radioButtonDepositDueFromDateCreated.Text = "Days from recording the reservation";
            this.radioButtonDepositDueFromDateCreated.UseVisualStyleBackColor = true;
            // 
            // textBoxDepositDueDays
            // 
            this.textBoxDepositDueDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDepositDueDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxDepositDueDays.Location = new System.Drawing.Point(168, 45);
            this.textBoxDepositDueDays.MaxLength = 45;
            this.textBoxDepositDueDays.Name = "textBoxDepositDueDays";
            this.textBoxDepositDueDays.Size = new System.Drawing.Size(48, 20);
            this.textBoxDepositDueDays.TabIndex = 213;
            // 
            // radioButtonDaysBeforeArrival
            // 
            this.radioButtonDaysBeforeArrival.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDaysBeforeArrival.AutoSize = true;
            this.radioButtonDaysBeforeArrival.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonDaysBeforeArrival.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonDaysBeforeArrival.Location = new System.Drawing.Point(79, 68);
            this.radioButtonDaysBeforeArrival.Name = "radioButtonDaysBeforeArrival";
            this.radioButtonDaysBeforeArrival.Size = new System.Drawing.Size(137, 17);
            this.radioButtonDaysBeforeArrival.TabIndex = 216;
            this.radioButtonDaysBeforeArrival.Text = "Days before arrival date";
            this.radioButtonDaysBeforeArrival.UseVisualStyleBackColor = true;
            // 
            // labelDepositDueDays
            // 
            this.labelDepositDueDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDepositDueDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelDepositDueDays.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDepositDueDays.Location = new System.Drawing.Point(32, 45);
            this.labelDepositDueDays.Name = "labelDepositDueDays";
            this.labelDepositDueDays.Size = new System.Drawing.Size(130, 20);
            this.labelDepositDueDays.TabIndex = 214;
            this.labelDepositDueDays.Text = "Deposit due by :";
            this.labelDepositDueDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxConfirmationDepositPercentage
            // 
            this.textBoxConfirmationDepositPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConfirmationDepositPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBoxConfirmationDepositPercentage.Location = new System.Drawing.Point(168, 19);
            this.textBoxConfirmationDepositPercentage.MaxLength = 45;
            this.textBoxConfirmationDepositPercentage.Name = "textBoxConfirmationDepositPercentage";
            this.textBoxConfirmationDepositPercentage.Size = new System.Drawing.Size(48, 20);
            this.textBoxConfirmationDepositPercentage.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(32, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 20);
            this.label3.TabIndex = 212;
            this.label3.Text = "Confirmation Deposit % :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageExpenses
            // 
            this.tabPageExpenses.Controls.Add(this.ExpenseTypesControl);
            this.tabPageExpenses.Location = new System.Drawing.Point(4, 22);
            this.tabPageExpenses.Name = "tabPageExpenses";
            this.tabPageExpenses.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExpenses.Size = new System.Drawing.Size(754, 583);
            this.tabPageExpenses.TabIndex = 4;
            this.tabPageExpenses.Text = "Expenses";
            this.tabPageExpenses.UseVisualStyleBackColor = true;
            // 
            // ExpenseTypesControl            
            // 
            this.ExpenseTypesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExpenseTypesControl.Location = new System.Drawing.Point(159, 19);
            this.ExpenseTypesControl.Name = "ExpenseTypesControl";
            this.ExpenseTypesControl.Size = new System.Drawing.Size(414, 536);
            this.ExpenseTypesControl.TabIndex = 41;
            // 
            // tabPageAccounting
            // 
            this.tabPageAccounting.Controls.Add(this.groupBoxTaxes);
            this.tabPageAccounting.Controls.Add(this.groupBoxLevyCalculation);
            this.tabPageAccounting.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccounting.Name = "tabPageAccounting";
            this.tabPageAccounting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAccounting.Size = new System.Drawing.Size(754, 583);
            this.tabPageAccounting.TabIndex = 1;
            this.tabPageAccounting.Text = "Taxes && Levies";
            this.tabPageAccounting.UseVisualStyleBackColor = true;
            // 
            // groupBoxTaxes
            // 
            this.groupBoxTaxes.Controls.Add(this.checkBoxUseTax);
            this.groupBoxTaxes.Controls.Add(this.label2);
            this.groupBoxTaxes.Controls.Add(this.textBoxTaxName);
            this.groupBoxTaxes.Controls.Add(this.label4);
            this.groupBoxTaxes.Controls.Add(this.textBoxCRSLITECurrencySymbol);
            this.groupBoxTaxes.Controls.Add(this.textBoxTaxPercentage);
            this.groupBoxTaxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTaxes.Location = new System.Drawing.Point(564, 27);
            this.groupBoxTaxes.Name = "groupBoxTaxes";
            this.groupBoxTaxes.Size = new System.Drawing.Size(184, 117);
            this.groupBoxTaxes.TabIndex = 217;
            this.groupBoxTaxes.TabStop = false;
            this.groupBoxTaxes.Text = "Taxes";
            // 
            // tabPageCRM
            // 
            this.tabPageCRM.Controls.Add(this.ContactText1TextBox);
            this.tabPageCRM.Controls.Add(this.label10);
            this.tabPageCRM.Controls.Add(this.ContactText2TextBox);
            this.tabPageCRM.Controls.Add(this.label11);
            this.tabPageCRM.Controls.Add(this.buttonContactText1Setup);
            this.tabPageCRM.Controls.Add(this.buttonContactText2Setup);
            this.tabPageCRM.Location = new System.Drawing.Point(4, 22);
            this.tabPageCRM.Name = "tabPageCRM";
            this.tabPageCRM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCRM.Size = new System.Drawing.Size(754, 583);
            this.tabPageCRM.TabIndex = 6;
            this.tabPageCRM.Text = "CRM";
            this.tabPageCRM.UseVisualStyleBackColor = true;
            // 
            // ContactText1TextBox
            // 
            this.ContactText1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ContactText1TextBox.Location = new System.Drawing.Point(120, 24);
            this.ContactText1TextBox.MaxLength = 45;
            this.ContactText1TextBox.Name = "ContactText1TextBox";
            this.ContactText1TextBox.Size = new System.Drawing.Size(125, 20);
            this.ContactText1TextBox.TabIndex = 161;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(17, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 165;
            this.label10.Text = "Contact Text 2 :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ContactText2TextBox
            // 
            this.ContactText2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ContactText2TextBox.Location = new System.Drawing.Point(120, 50);
            this.ContactText2TextBox.MaxLength = 45;
            this.ContactText2TextBox.Name = "ContactText2TextBox";
            this.ContactText2TextBox.Size = new System.Drawing.Size(125, 20);
            this.ContactText2TextBox.TabIndex = 162;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(17, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 166;
            this.label11.Text = "Contact Text 1 :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonContactText1Setup
            // 
            this.buttonContactText1Setup.Location = new System.Drawing.Point(251, 21);
            this.buttonContactText1Setup.Name = "buttonContactText1Setup";
            this.buttonContactText1Setup.Size = new System.Drawing.Size(150, 25);
            this.buttonContactText1Setup.TabIndex = 163;
            this.buttonContactText1Setup.Text = "Contact Text 1";
            this.buttonContactText1Setup.UseVisualStyleBackColor = true;
            this.buttonContactText1Setup.Click += new System.EventHandler(this.buttonContactText1Setup_Click);
            // 
            // buttonContactText2Setup
            // 
            this.buttonContactText2Setup.Location = new System.Drawing.Point(251, 47);
            this.buttonContactText2Setup.Name = "buttonContactText2Setup";
            this.buttonContactText2Setup.Size = new System.Drawing.Size(150, 25);
            this.buttonContactText2Setup.TabIndex = 164;
            this.buttonContactText2Setup.Text = "Contact Text 2";
            this.buttonContactText2Setup.UseVisualStyleBackColor = true;
            this.buttonContactText2Setup.Click += new System.EventHandler(this.buttonContactText2Setup_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
            this.OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
            // 
            // SulSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(786, 668);
            this.ControlBox = false;
            this.Controls.Add(this.tabControlSetup);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSaveAndClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SulSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRS Settings";
            this.groupBoxLevyCalculation.ResumeLayout(false);
            this.groupBoxLevyCalculation.PerformLayout();
            this.groupBoxLevy2.ResumeLayout(false);
            this.groupBoxLevy2.PerformLayout();
            this.groupBoxLevy1.ResumeLayout(false);
            this.groupBoxLevy1.PerformLayout();
            this.tabControlSetup.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.SurveysGroupBox.ResumeLayout(false);
            this.SurveysGroupBox.PerformLayout();
            this.EverlyticGroupBox.ResumeLayout(false);
            this.EverlyticGroupBox.PerformLayout();
            this.eGuestSurvGroupBox.ResumeLayout(false);
            this.eGuestSurvGroupBox.PerformLayout();
            this.IntellimetrixxGroupBox.ResumeLayout(false);
            this.IntellimetrixxGroupBox.PerformLayout();
            this.RevinateGroupBox.ResumeLayout(false);
            this.RevinateGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPageInvoices.ResumeLayout(false);
            this.tabPageInvoices.PerformLayout();
            this.groupBoxBankingDetails.ResumeLayout(false);
            this.groupBoxBankingDetails.PerformLayout();
            this.groupBoxCancellation.ResumeLayout(false);
            this.groupBoxCancellation.PerformLayout();
            this.groupBoxBanking.ResumeLayout(false);
            this.groupBoxBanking.PerformLayout();
            this.tabPageDeposits.ResumeLayout(false);
            this.groupBoxDeposits.ResumeLayout(false);
            this.groupBoxDeposits.PerformLayout();
            this.tabPageExpenses.ResumeLayout(false);
            this.tabPageAccounting.ResumeLayout(false);
            this.groupBoxTaxes.ResumeLayout(false);
            this.groupBoxTaxes.PerformLayout();
            this.tabPageCRM.ResumeLayout(false);
            this.tabPageCRM.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
