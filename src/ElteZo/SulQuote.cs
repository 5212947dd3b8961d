using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using SPMS2CRS;
using SdlDefault;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using SuCRSReport;

namespace ElteZo
{
    /// <summary>
    /// Summary description for SulQuote.
    /// </summary>
    public class SuhQuote : Form
    {
        #region types
        // Singular sturcture representing a single ITEM in the Context meny box
        private struct ContextMenuItems
        {
            public int mAccountTypeID;
            public string mName;

            /// <summary>
            /// Returning mName makes a control that lists these items display the name rather than
            /// the struct's type name.
            /// </summary>
            public override string ToString()
            {
                return mName;
            }

        }
        /// <summary>
        /// Pairs a product with the reservation ID that SaveReservation handed back for it.
        /// ReserveButton_Click collects one per saved room and then opens the reservation of the
        /// first entry.
        /// </summary>
        private struct reserInfo
        {
            public int ProductID;
            public int ReservationiD;
        }
        #endregion
        #region Attributes -----------------------------------------------------
        /// <summary>
        /// View over mDataTable, created at the end of addStyles with adding and deleting turned
        /// off, so the grid can only edit the rows loadPax builds from mQuote.AccProducts.
        /// </summary>
        private DataView mDataView;
        /// <summary>
        /// The record being edited. It is loaded in initialise and then read and written by almost
        /// every handler, and it is what SaveQuote receives after serialization.
        /// </summary>
        private SdhWaitlist mQuote;
        /// <summary>
        /// Guest contact of the quote. The search handlers replace it with a freshly loaded object,
        /// after which doDataBinding(false) must rebind the guest controls to the new instance.
        /// </summary>
        private SdlContact mContact;
        //Used to record oldvalues for determining if accom conf transactions must be deleted
        private DateTime oldArrivalDate, oldDepartDate;
        /// <summary>
        /// Night count read when NightsTextBox gains focus; NightsTextBox_Leave compares the edited
        /// value against it.
        /// </summary>
        private int oldNumberOfDays;
        /// <summary>
        /// EditButton_Click returns at once while this list is null.
        /// </summary>
        private List<SdlWailtlistTransaction> mTrans = null;
        /// <summary>
        /// Becomes true when the user answers Yes to the zero-guest question for a multi-room
        /// waitlist. While it is true, saveQuote skips the transaction check and the automatic
        /// generation after saving. It is reset to false as soon as every pax row has at least one
        /// guest.
        /// </summary>
        private bool mIgnoreZeroPax = false;
        /// <summary>
        /// Holds the titles in the same order as the TitleComboBox items, so setContactTitle can
        /// use a matching index here as the combo's SelectedIndex.
        /// </summary>
        private string[] comboBoxTitles;
        /// <summary>
        /// True from construction until the end of initialise, and again while
        /// comboBoxVenues_SelectedIndexChanged reloads venue data or changeRate selects a combo
        /// item itself. Handlers that check it return without doing anything.
        /// </summary>
        private bool mIgnoreEvents = true;
        /// <summary>
        /// Seven columns: product ID, name, description, then adults and three child counts at
        /// positions 3 to 6. PaxDataGrid_MouseLeave and checkPax read the counts by those
        /// positions, so the column order must stay as built in createGridColumns.
        /// </summary>
        private DataTable mDataTable = new DataTable();
        private DataGridTableStyle mTableStyle = new DataGridTableStyle();
        /// <summary>
        /// Scratch buffer for every server call. Some calls take it by ref and may replace it with
        /// the reply, so each caller sets it (often to null) immediately before use.
        /// </summary>
        private byte[] dataBuffer;
        private MemoryStream mem;
        private BinaryFormatter binFormatter;
        /// <summary>
        /// QuoteTabControl_SelectedIndexChanged sets this false before its own saveQuote call, so
        /// that save does not demand a transaction for every product; saveQuote restores it to true
        /// afterwards.
        /// </summary>
        private bool mCheckAccConfTransExist = true;
        /// <summary>
        /// Rate names of the account named in BookByTextBox, reduced by getCompanyRateNames to the
        /// authorised ones. PopulateRateCombobox offers only these for account bookings, and
        /// getCompanyDefaultRateNameID picks its default from them.
        /// </summary>
        private List<SPMS2CRS.SdlAccount.AccountRateNames> mCompanyRates = new List<SPMS2CRS.SdlAccount.AccountRateNames>();
        private bool ratePopulated = false;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Components -----------------------------------------------------
        /// <summary>
        /// Address values handed to the SulAddress controls through initialise; they are refilled
        /// whenever the booked-by contact or the guest contact changes.
        /// </summary>
        private SulAddress.AddressStruct addrBookedBy;
        private SulAddress.AddressStruct addrGuest;

        /// <summary>
        /// Custom rate state passed into SuhCustomRateForm. openCustomRateForm replaces it with the
        /// form's result unless the form closes with Abort.
        /// </summary>
        private SuhCustomRateForm.CustomRate customRate;

        private Button ReserveButton;
        private Button NextButton;
        private Button BackButton;
        private Button CustomRateButton;
        private ContextMenu AccTypeContextMenu;
        private Button WordButton;

        public int originalVenueID = SdlDefault.AppConfig.ActiveVenueID;
        private TabPage TransactionsTabPage;
        private Button EditButton;
        private GroupBox TranSortGroupBox;
        private RadioButton DetailedRadioButton;
        private RadioButton SummaryRadioButton;
        private TextBox TotalDueTextBox;
        private Label RateTotalLabl;
        private Button ReverseButton;
        private Button GenerateTransButton;
        private Button OverrideRateButton;
        private Button ExpenseButton;
        private Button ChargeButton;
        private ListView TranListView;
        private ColumnHeader ProductColumnHeader;
        private ColumnHeader DesccolumnHeader;
        private ColumnHeader QuantitycolumnHeader;
        private ColumnHeader UnitColumnHeader;
        private ColumnHeader TaxcolumnHeader;
        private ColumnHeader AmntcolumnHeader;
        private ColumnHeader UsrcolumnHeader;
        private ColumnHeader EffDatecolumnHeader;
        private ColumnHeader CaptDatecolumnHeader;
        private TabPage PaxTabPage;
        private DataGrid PaxDataGrid;
        private TabPage ProductsTabPage;
        private TextBox GroupNameTextBox;
        private Label label2;
        private Label GroupNameLabl;
        private ListView AccomProductsListView;
        private ColumnHeader CheckBoxColumnHeader;
        private ColumnHeader ProductNameColumnHeader;
        private ColumnHeader ProductDescColumnHeader;
        private TabPage GuestTabPage;
        private Label label3;
        private ComboBox BusinessSourceComboBox;
        private GroupBox groupBoxBookedBy;
        private TextBox textBoxBookedByContactName;
        private Button buttonBookedByChange;
        private Button buttonBookedByMore;
        private Label labelBookedByEmail;
        private TextBox textBoxBookedByCel;
        private Label labelBookedByTel;
        private TextBox textBoxBookedByFax;
        private Label labelBookedByFax;
        private TextBox textBoxBookedByTel;
        private Label labelBookedByCel;
        private Label labelBookedByLastname;
        private GroupBox groupBoxGuest;
        private ComboBox TitleComboBox;
        private Label EmailLabl;
        private TextBox LastNameTextbox;
        private Label TelephoneLabl;
        private Label FaxLabl;
        private Label CellLabl;
        private Label LastNameLabl;
        private TextBox FirstNameTextbox;
        private Label FirstNameLabl;
        private Button LastNameSearchButton;
        private Button MoreButton;
        private TextBox HomeTelTextBox;
        private TextBox HomeFaxTextBox;
        private TextBox CelTextBox;
        private TextBox NightsTextBox;
        private TextBox DateCreatedTextBox;
        private TextBox RemarksTextbox;
        private TextBox BookByTextBox;
        private Label NightsLabel;
        private CheckBox IsActiveCheckBox;
        private Label DateCreatedLabl;
        private Label RemarksLabl;
        private DateTimePicker DepartureDateTimePicker;
        private DateTimePicker ArrivalDateTimePicker;
        private Label DepartureLabl;
        private Label ArrivalLabl;
        private Button BookByAddButton;
        private Button BookByMoreButton;
        private Button BookByChangeButton;
        private Label CompanyLabl;
        private TabControl QuoteTabControl;
        private ComboBox comboBoxVenues;
        private ComboBox comboBoxRate;
        private SulOkCancel sulOkCancel;
        private SulAddress sulAddressGuest;
        private SulAddress sulAddressBookedBy;
        private TextBox textBoxBookedByEmail;
        
        private TextBox textBoxGuestEmail;
        private Label labelVenue;
        #endregion

        #region Methods --------------------------------------------------------

        /// <summary>
        /// Starts a new record: -1 asks LoadQuote for a fresh quote, and isWaitlist marks it as a
        /// waitlist or a quote. When AppConfig.active is false, only the designer setup runs and no
        /// data is loaded.
        /// </summary>
        public SuhQuote(bool isWaitlist)
        {
            InitializeComponent();
            if (!AppConfig.active)
                return;

            initialise(-1,isWaitlist);
        }

        /// <summary>
        /// Opens a saved record by ID. The false passed on is ignored, because initialise applies
        /// the waitlist flag only when the ID is negative.
        /// </summary>
        public SuhQuote(int pWaitlistID)
        {
            InitializeComponent();
            if (!AppConfig.active)
                return;
            initialise(pWaitlistID, false);
        }

        /// <summary>
        /// Order matters here. The quote must load before its contact (ContactID) and before the
        /// venue switch. Titles must be filled before doDataBinding calls setContactTitle, and
        /// company rates before PopulateRateCombobox filters by them. mIgnoreEvents is cleared only
        /// at the end, so selections made during setup do not run changeRate or venue reloads.
        /// </summary>
        private void initialise(int pWaitlistID, bool isWaitlist)
        {
            NextButton.Enabled = false;
            textBoxBookedByEmail.ReadOnly = true;
            sulAddressBookedBy.Enabled = false;
            dataBuffer = null;
            // LoadQuote fills dataBuffer by ref; the reply is deserialized with a
            // ResponseDataBinder set as the formatter's Binder.
            if (AppConfig.LITE2WEB.LoadQuote(pWaitlistID, ref dataBuffer))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                mQuote = (SdhWaitlist)binFormatter.Deserialize(mem);
                mem.Close();
            }

            // A saved record keeps its venue: the venue combo is locked, and the cache switches to
            // the quote's venue when it differs, so rooms, rates and users then load for that
            // venue.
            if (pWaitlistID > -1)
            {
                comboBoxVenues.Enabled = false;
                if (AppConfig.ActiveVenueID != mQuote.VenueID)
                    SdlCache.SetActiveVenue(mQuote.VenueID);
            }

            dataBuffer = null;
            if (AppConfig.LITE2WEB.LoadContact(mQuote.ContactID, ref dataBuffer))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                mContact = (SdlContact)binFormatter.Deserialize(mem);
                mem.Close();
            }

            // Only a new record takes the waitlist flag from the caller; a loaded record keeps its
            // stored IsWaitlist.
            if (pWaitlistID < 0)
                mQuote.IsWaitlist = isWaitlist;
            // A saved waitlist with ID 12 gets the caption "Waitlist - 12"; an unsaved one (ID -1)
            // gets just "Waitlist".
            if (mQuote.IsWaitlist)
            {
                if (mQuote.WaitlistID > -1)
                    Text = "Waitlist - " + mQuote.WaitlistID.ToString();
                else
                    Text = "Waitlist";
            }
            TransactionsTabPage.Text = "Transactions";

            // The shared OK/Cancel control calls back through these delegates: OK saves and
            // closes, Cancel closes without saving.
            sulOkCancel.mOKFunc += OK_Clicked;
            sulOkCancel.mCancelFunc += Cancel_Clicked;

            // Each call pairs a text box with a length (50 for names, 8000 for remarks, 3 for
            // nights) and a list of accepted characters; the phone and fax boxes accept digits,
            // brackets, dashes, spaces and plus only.
            SdlDefault.SulValidateText.initialise(FirstNameTextbox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü",true);
            SdlDefault.SulValidateText.initialise(LastNameTextbox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(GroupNameTextBox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            SdlDefault.SulValidateText.initialise(RemarksTextbox, 8000, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(NightsTextBox, 3, "0-9", true);
            SdlDefault.SulValidateText.initialise(CelTextBox, 50, "0-9,(,),-, ,+", true);
            SdlDefault.SulValidateText.initialise(HomeTelTextBox, 50, "0-9,(,),-, ,+", true);
            SdlDefault.SulValidateText.initialise(HomeFaxTextBox, 50, "0-9,(,),-, ,+", true);

            /// Create the list view columns.
            createGridColumns();

            // Must run before doDataBinding, because setContactTitle walks comboBoxTitles, which
            // is filled here.
            PopuLateTitlesComboBox();
            doDataBinding(true);

            // doDataBinding(true) has already filled BookByTextBox through changeBookBy, which
            // getCompanyRateNames below reads to decide whether to fetch account rates.
            changeSelectedTab(GuestTabPage);

            loadBusinessSource();
            loadVenueSelectComboBox();
            getCompanyRateNames();
            // false lets PopulateRateCombobox fall back to the cache's default rate when the quote
            // has none.
            PopulateRateCombobox(false);
            loadAccommodation();

            // The custom rate object is created once per form and reused across openings of the
            // custom rate dialog.
            customRate = new SuhCustomRateForm.CustomRate();
            customRate.Initialise();

            // From here on, user events are processed; loadAll then sets Back and Next to match
            // the first tab.
            mIgnoreEvents = false;
            loadAll();
        }


        #region Clean Up ---------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposing a true pass releases the designer components container; the base Form
            // disposes the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhQuote));
            this.ReserveButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.AccTypeContextMenu = new System.Windows.Forms.ContextMenu();
            this.WordButton = new System.Windows.Forms.Button();
            this.TransactionsTabPage = new System.Windows.Forms.TabPage();
            this.EditButton = new System.Windows.Forms.Button();
            this.TranSortGroupBox = new System.Windows.Forms.GroupBox();
            this.DetailedRadioButton = new System.Windows.Forms.RadioButton();
            this.SummaryRadioButton = new System.Windows.Forms.RadioButton();
            this.TotalDueTextBox = new System.Windows.Forms.TextBox();
            this.RateTotalLabl = new System.Windows.Forms.Label();
            this.ReverseButton = new System.Windows.Forms.Button();
            this.GenerateTransButton = new System.Windows.Forms.Button();
            this.OverrideRateButton = new System.Windows.Forms.Button();
            this.ExpenseButton = new System.Windows.Forms.Button();
            this.ChargeButton = new System.Windows.Forms.Button();
            this.TranListView = new System.Windows.Forms.ListView();
            this.ProductColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DesccolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.QuantitycolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.UnitColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.TaxcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AmntcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.UsrcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EffDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CaptDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PaxTabPage = new System.Windows.Forms.TabPage();
            this.PaxDataGrid = new System.Windows.Forms.DataGrid();
            this.ProductsTabPage = new System.Windows.Forms.TabPage();
            this.CustomRateButton = new System.Windows.Forms.Button();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.GroupNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GroupNameLabl = new System.Windows.Forms.Label();
            this.AccomProductsListView = new System.Windows.Forms.ListView();
            this.CheckBoxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ProductNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ProductDescColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.GuestTabPage = new System.Windows.Forms.TabPage();
            this.labelVenue = new System.Windows.Forms.Label();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BusinessSourceComboBox = new System.Windows.Forms.ComboBox();
            this.groupBoxBookedBy = new System.Windows.Forms.GroupBox();
            this.textBoxBookedByEmail = new System.Windows.Forms.TextBox();
            this.textBoxBookedByContactName = new System.Windows.Forms.TextBox();
            this.sulAddressBookedBy = new SulAddress();
            this.buttonBookedByChange = new System.Windows.Forms.Button();
            this.buttonBookedByMore = new System.Windows.Forms.Button();
            this.labelBookedByEmail = new System.Windows.Forms.Label();
            this.textBoxBookedByCel = new System.Windows.Forms.TextBox();
            this.labelBookedByTel = new System.Windows.Forms.Label();
            this.textBoxBookedByFax = new System.Windows.Forms.TextBox();
            this.labelBookedByFax = new System.Windows.Forms.Label();
            this.textBoxBookedByTel = new System.Windows.Forms.TextBox();
            this.labelBookedByCel = new System.Windows.Forms.Label();
            this.labelBookedByLastname = new System.Windows.Forms.Label();
            this.groupBoxGuest = new System.Windows.Forms.GroupBox();
            this.textBoxGuestEmail = new System.Windows.Forms.TextBox();
            this.sulAddressGuest = new SulAddress();
            this.TitleComboBox = new System.Windows.Forms.ComboBox();
            this.EmailLabl = new System.Windows.Forms.Label();
            this.LastNameTextbox = new System.Windows.Forms.TextBox();
            this.TelephoneLabl = new System.Windows.Forms.Label();
            this.FaxLabl = new System.Windows.Forms.Label();
            this.CellLabl = new System.Windows.Forms.Label();
            this.LastNameLabl = new System.Windows.Forms.Label();
            this.FirstNameTextbox = new System.Windows.Forms.TextBox();
            this.FirstNameLabl = new System.Windows.Forms.Label();
            this.LastNameSearchButton = new System.Windows.Forms.Button();
            this.MoreButton = new System.Windows.Forms.Button();
            this.HomeTelTextBox = new System.Windows.Forms.TextBox();
            this.HomeFaxTextBox = new System.Windows.Forms.TextBox();
            this.CelTextBox = new System.Windows.Forms.TextBox();
            this.NightsTextBox = new System.Windows.Forms.TextBox();
            this.DateCreatedTextBox = new System.Windows.Forms.TextBox();
            this.RemarksTextbox = new System.Windows.Forms.TextBox();
            this.BookByTextBox = new System.Windows.Forms.TextBox();
            this.NightsLabel = new System.Windows.Forms.Label();
            this.IsActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.DateCreatedLabl = new System.Windows.Forms.Label();
            this.RemarksLabl = new System.Windows.Forms.Label();
            this.DepartureDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ArrivalDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.DepartureLabl = new System.Windows.Forms.Label();
            this.ArrivalLabl = new System.Windows.Forms.Label();
            this.BookByAddButton = new System.Windows.Forms.Button();
            this.BookByMoreButton = new System.Windows.Forms.Button();
            this.BookByChangeButton = new System.Windows.Forms.Button();
            this.CompanyLabl = new System.Windows.Forms.Label();
            this.QuoteTabControl = new System.Windows.Forms.TabControl();
            this.sulOkCancel = new SulOkCancel();
            this.TransactionsTabPage.SuspendLayout();
            this.TranSortGroupBox.SuspendLayout();
            this.PaxTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaxDataGrid)).BeginInit();
            this.ProductsTabPage.SuspendLayout();
            this.GuestTabPage.SuspendLayout();
            this.groupBoxBookedBy.SuspendLayout();
            this.groupBoxGuest.SuspendLayout();
            this.QuoteTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReserveButton
            // 
            resources.ApplyResources(this.ReserveButton, "ReserveButton");
            this.ReserveButton.Name = "ReserveButton";
            this.ReserveButton.Click += new System.EventHandler(this.ReserveButton_Click);
            // 
            // NextButton
            // 
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.Name = "NextButton";
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.Name = "BackButton";
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // WordButton
            // 
            resources.ApplyResources(this.WordButton, "WordButton");
            this.WordButton.Name = "WordButton";
            this.WordButton.Click += new System.EventHandler(this.WordButton_Click);
            // 
            // TransactionsTabPage
            // 
            this.TransactionsTabPage.Controls.Add(this.EditButton);
            this.TransactionsTabPage.Controls.Add(this.TranSortGroupBox);
            this.TransactionsTabPage.Controls.Add(this.TotalDueTextBox);
            this.TransactionsTabPage.Controls.Add(this.RateTotalLabl);
            this.TransactionsTabPage.Controls.Add(this.ReverseButton);
            this.TransactionsTabPage.Controls.Add(this.GenerateTransButton);
            this.TransactionsTabPage.Controls.Add(this.OverrideRateButton);
            this.TransactionsTabPage.Controls.Add(this.ExpenseButton);
            this.TransactionsTabPage.Controls.Add(this.ChargeButton);
            this.TransactionsTabPage.Controls.Add(this.TranListView);
            resources.ApplyResources(this.TransactionsTabPage, "TransactionsTabPage");
            this.TransactionsTabPage.Name = "TransactionsTabPage";
            this.TransactionsTabPage.UseVisualStyleBackColor = true;
            // 
            // EditButton
            // 
            resources.ApplyResources(this.EditButton, "EditButton");
            this.EditButton.Name = "EditButton";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // TranSortGroupBox
            // 
            this.TranSortGroupBox.Controls.Add(this.DetailedRadioButton);
            this.TranSortGroupBox.Controls.Add(this.SummaryRadioButton);
            resources.ApplyResources(this.TranSortGroupBox, "TranSortGroupBox");
            this.TranSortGroupBox.Name = "TranSortGroupBox";
            this.TranSortGroupBox.TabStop = false;
            // 
            // DetailedRadioButton
            // 
            resources.ApplyResources(this.DetailedRadioButton, "DetailedRadioButton");
            this.DetailedRadioButton.Name = "DetailedRadioButton";
            this.DetailedRadioButton.CheckedChanged += new System.EventHandler(this.DetailedRadioButton_CheckedChanged);
            // 
            // SummaryRadioButton
            // 
            this.SummaryRadioButton.Checked = true;
            resources.ApplyResources(this.SummaryRadioButton, "SummaryRadioButton");
            this.SummaryRadioButton.Name = "SummaryRadioButton";
            this.SummaryRadioButton.TabStop = true;
            // 
            // TotalDueTextBox
            // 
            resources.ApplyResources(this.TotalDueTextBox, "TotalDueTextBox");
            this.TotalDueTextBox.Name = "TotalDueTextBox";
            this.TotalDueTextBox.ReadOnly = true;
            this.TotalDueTextBox.TabStop = false;
            // 
            // RateTotalLabl
            // 
            resources.ApplyResources(this.RateTotalLabl, "RateTotalLabl");
            this.RateTotalLabl.Name = "RateTotalLabl";
            // 
            // ReverseButton
            // 
            resources.ApplyResources(this.ReverseButton, "ReverseButton");
            this.ReverseButton.ForeColor = System.Drawing.Color.Red;
            this.ReverseButton.Name = "ReverseButton";
            this.ReverseButton.Click += new System.EventHandler(this.ReverseButton_Click);
            // 
            // GenerateTransButton
            // 
            resources.ApplyResources(this.GenerateTransButton, "GenerateTransButton");
            this.GenerateTransButton.Name = "GenerateTransButton";
            this.GenerateTransButton.Click += new System.EventHandler(this.GenerateTransButton_Click);
            // 
            // OverrideRateButton
            // 
            resources.ApplyResources(this.OverrideRateButton, "OverrideRateButton");
            this.OverrideRateButton.Name = "OverrideRateButton";
            this.OverrideRateButton.Click += new System.EventHandler(this.OverrideRateButton_Click);
            // 
            // ExpenseButton
            // 
            resources.ApplyResources(this.ExpenseButton, "ExpenseButton");
            this.ExpenseButton.ForeColor = System.Drawing.Color.Orange;
            this.ExpenseButton.Name = "ExpenseButton";
            this.ExpenseButton.Click += new System.EventHandler(this.ExpenseButton_Click);
            // 
            // ChargeButton
            // 
            resources.ApplyResources(this.ChargeButton, "ChargeButton");
            this.ChargeButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.ChargeButton.Name = "ChargeButton";
            this.ChargeButton.Click += new System.EventHandler(this.ChargeButton_Click);
            // 
            // TranListView
            // 
            this.TranListView.AllowColumnReorder = true;
            resources.ApplyResources(this.TranListView, "TranListView");
            this.TranListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProductColumnHeader,
            this.DesccolumnHeader,
            this.QuantitycolumnHeader,
            this.UnitColumnHeader,
            this.TaxcolumnHeader,
            this.AmntcolumnHeader,
            this.UsrcolumnHeader,
            this.EffDatecolumnHeader,
            this.CaptDatecolumnHeader});
            this.TranListView.FullRowSelect = true;
            this.TranListView.GridLines = true;
            this.TranListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.TranListView.HideSelection = false;
            this.TranListView.Name = "TranListView";
            this.TranListView.UseCompatibleStateImageBehavior = false;
            this.TranListView.View = System.Windows.Forms.View.Details;
            this.TranListView.SelectedIndexChanged += new System.EventHandler(this.TranListView_SelectedIndexChanged);
            // 
            // ProductColumnHeader
            // 
            resources.ApplyResources(this.ProductColumnHeader, "ProductColumnHeader");
            // 
            // DesccolumnHeader
            // 
            resources.ApplyResources(this.DesccolumnHeader, "DesccolumnHeader");
            // 
            // QuantitycolumnHeader
            // 
            resources.ApplyResources(this.QuantitycolumnHeader, "QuantitycolumnHeader");
            // 
            // UnitColumnHeader
            // 
            resources.ApplyResources(this.UnitColumnHeader, "UnitColumnHeader");
            // 
            // TaxcolumnHeader
            // 
            resources.ApplyResources(this.TaxcolumnHeader, "TaxcolumnHeader");
            // 
            // AmntcolumnHeader
            // 
            resources.ApplyResources(this.AmntcolumnHeader, "AmntcolumnHeader");
            // 
            // UsrcolumnHeader
            // 
            resources.ApplyResources(this.UsrcolumnHeader, "UsrcolumnHeader");
            // 
            // EffDatecolumnHeader
            // 
            resources.ApplyResources(this.EffDatecolumnHeader, "EffDatecolumnHeader");
            // 
            // CaptDatecolumnHeader
            // 
            resources.ApplyResources(this.CaptDatecolumnHeader, "CaptDatecolumnHeader");
            // 
            // PaxTabPage
            // 
            this.PaxTabPage.Controls.Add(this.PaxDataGrid);
            resources.ApplyResources(this.PaxTabPage, "PaxTabPage");
            this.PaxTabPage.Name = "PaxTabPage";
            this.PaxTabPage.UseVisualStyleBackColor = true;
            // 
            // PaxDataGrid
            // 
            resources.ApplyResources(this.PaxDataGrid, "PaxDataGrid");
            this.PaxDataGrid.CaptionVisible = false;
            this.PaxDataGrid.DataMember = "";
            this.PaxDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.PaxDataGrid.Name = "PaxDataGrid";
            this.PaxDataGrid.MouseLeave += new System.EventHandler(this.PaxDataGrid_MouseLeave);
            // 
            // ProductsTabPage
            // 
            this.ProductsTabPage.Controls.Add(this.CustomRateButton);
            this.ProductsTabPage.Controls.Add(this.comboBoxRate);
            this.ProductsTabPage.Controls.Add(this.GroupNameTextBox);
            this.ProductsTabPage.Controls.Add(this.label2);
            this.ProductsTabPage.Controls.Add(this.GroupNameLabl);
            this.ProductsTabPage.Controls.Add(this.AccomProductsListView);
            resources.ApplyResources(this.ProductsTabPage, "ProductsTabPage");
            this.ProductsTabPage.Name = "ProductsTabPage";
            this.ProductsTabPage.UseVisualStyleBackColor = true;
            // 
            // CustomRateButton
            // 
            this.CustomRateButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.CustomRateButton, "CustomRateButton");
            this.CustomRateButton.Name = "CustomRateButton";
            this.CustomRateButton.UseVisualStyleBackColor = true;
            this.CustomRateButton.Click += new System.EventHandler(this.CustomRateButton_Click);
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRate, "comboBoxRate");
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRate_SelectedIndexChanged_1);
            // 
            // GroupNameTextBox
            // 
            resources.ApplyResources(this.GroupNameTextBox, "GroupNameTextBox");
            this.GroupNameTextBox.Name = "GroupNameTextBox";
            this.GroupNameTextBox.Leave += new System.EventHandler(this.GroupNameTextBox_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // GroupNameLabl
            // 
            resources.ApplyResources(this.GroupNameLabl, "GroupNameLabl");
            this.GroupNameLabl.Name = "GroupNameLabl";
            // 
            // AccomProductsListView
            // 
            this.AccomProductsListView.AllowColumnReorder = true;
            resources.ApplyResources(this.AccomProductsListView, "AccomProductsListView");
            this.AccomProductsListView.CheckBoxes = true;
            this.AccomProductsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CheckBoxColumnHeader,
            this.ProductNameColumnHeader,
            this.ProductDescColumnHeader});
            this.AccomProductsListView.FullRowSelect = true;
            this.AccomProductsListView.GridLines = true;
            this.AccomProductsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.AccomProductsListView.MultiSelect = false;
            this.AccomProductsListView.Name = "AccomProductsListView";
            this.AccomProductsListView.UseCompatibleStateImageBehavior = false;
            this.AccomProductsListView.View = System.Windows.Forms.View.Details;
            this.AccomProductsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.AccomProductsListView_ItemChecked);
            // 
            // CheckBoxColumnHeader
            // 
            resources.ApplyResources(this.CheckBoxColumnHeader, "CheckBoxColumnHeader");
            // 
            // ProductNameColumnHeader
            // 
            resources.ApplyResources(this.ProductNameColumnHeader, "ProductNameColumnHeader");
            // 
            // ProductDescColumnHeader
            // 
            resources.ApplyResources(this.ProductDescColumnHeader, "ProductDescColumnHeader");
            // 
            // GuestTabPage
            // 
            this.GuestTabPage.Controls.Add(this.labelVenue);
            this.GuestTabPage.Controls.Add(this.comboBoxVenues);
            this.GuestTabPage.Controls.Add(this.label3);
            this.GuestTabPage.Controls.Add(this.BusinessSourceComboBox);
            this.GuestTabPage.Controls.Add(this.groupBoxBookedBy);
            this.GuestTabPage.Controls.Add(this.groupBoxGuest);
            this.GuestTabPage.Controls.Add(this.NightsTextBox);
            this.GuestTabPage.Controls.Add(this.DateCreatedTextBox);
            this.GuestTabPage.Controls.Add(this.RemarksTextbox);
            this.GuestTabPage.Controls.Add(this.BookByTextBox);
            this.GuestTabPage.Controls.Add(this.NightsLabel);
            this.GuestTabPage.Controls.Add(this.IsActiveCheckBox);
            this.GuestTabPage.Controls.Add(this.DateCreatedLabl);
            this.GuestTabPage.Controls.Add(this.RemarksLabl);
            this.GuestTabPage.Controls.Add(this.DepartureDateTimePicker);
            this.GuestTabPage.Controls.Add(this.ArrivalDateTimePicker);
            this.GuestTabPage.Controls.Add(this.DepartureLabl);
            this.GuestTabPage.Controls.Add(this.ArrivalLabl);
            this.GuestTabPage.Controls.Add(this.BookByAddButton);
            this.GuestTabPage.Controls.Add(this.BookByMoreButton);
            this.GuestTabPage.Controls.Add(this.BookByChangeButton);
            this.GuestTabPage.Controls.Add(this.CompanyLabl);
            resources.ApplyResources(this.GuestTabPage, "GuestTabPage");
            this.GuestTabPage.Name = "GuestTabPage";
            this.GuestTabPage.UseVisualStyleBackColor = true;
            // 
            // labelVenue
            // 
            resources.ApplyResources(this.labelVenue, "labelVenue");
            this.labelVenue.Name = "labelVenue";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVenues, "comboBoxVenues");
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BusinessSourceComboBox
            // 
            resources.ApplyResources(this.BusinessSourceComboBox, "BusinessSourceComboBox");
            this.BusinessSourceComboBox.Name = "BusinessSourceComboBox";
            this.BusinessSourceComboBox.Leave += new System.EventHandler(this.BusinessSourceComboBox_Leave);
            // 
            // groupBoxBookedBy
            // 
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByEmail);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByContactName);
            this.groupBoxBookedBy.Controls.Add(this.sulAddressBookedBy);
            this.groupBoxBookedBy.Controls.Add(this.buttonBookedByChange);
            this.groupBoxBookedBy.Controls.Add(this.buttonBookedByMore);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByEmail);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByCel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByTel);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByFax);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByFax);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByTel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByCel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByLastname);
            resources.ApplyResources(this.groupBoxBookedBy, "groupBoxBookedBy");
            this.groupBoxBookedBy.Name = "groupBoxBookedBy";
            this.groupBoxBookedBy.TabStop = false;
            // 
            // textBoxBookedByEmail
            // 
            resources.ApplyResources(this.textBoxBookedByEmail, "textBoxBookedByEmail");
            this.textBoxBookedByEmail.Name = "textBoxBookedByEmail";
            // 
            // textBoxBookedByContactName
            // 
            resources.ApplyResources(this.textBoxBookedByContactName, "textBoxBookedByContactName");
            this.textBoxBookedByContactName.Name = "textBoxBookedByContactName";
            this.textBoxBookedByContactName.ReadOnly = true;
            // 
            // sulAddressBookedBy
            // 
            resources.ApplyResources(this.sulAddressBookedBy, "sulAddressBookedBy");
            this.sulAddressBookedBy.Name = "sulAddressBookedBy";
            // 
            // buttonBookedByChange
            // 
            resources.ApplyResources(this.buttonBookedByChange, "buttonBookedByChange");
            this.buttonBookedByChange.Name = "buttonBookedByChange";
            this.buttonBookedByChange.Click += new System.EventHandler(this.buttonBookedByChange_Click);
            // 
            // buttonBookedByMore
            // 
            resources.ApplyResources(this.buttonBookedByMore, "buttonBookedByMore");
            this.buttonBookedByMore.Name = "buttonBookedByMore";
            this.buttonBookedByMore.Click += new System.EventHandler(this.buttonBookedByMore_Click);
            // 
            // labelBookedByEmail
            // 
            resources.ApplyResources(this.labelBookedByEmail, "labelBookedByEmail");
            this.labelBookedByEmail.Name = "labelBookedByEmail";
            // 
            // textBoxBookedByCel
            // 
            resources.ApplyResources(this.textBoxBookedByCel, "textBoxBookedByCel");
            this.textBoxBookedByCel.Name = "textBoxBookedByCel";
            this.textBoxBookedByCel.ReadOnly = true;
            // 
            // labelBookedByTel
            // 
            resources.ApplyResources(this.labelBookedByTel, "labelBookedByTel");
            this.labelBookedByTel.Name = "labelBookedByTel";
            // 
            // textBoxBookedByFax
            // 
            resources.ApplyResources(this.textBoxBookedByFax, "textBoxBookedByFax");
            this.textBoxBookedByFax.Name = "textBoxBookedByFax";
            this.textBoxBookedByFax.ReadOnly = true;
            // 
            // labelBookedByFax
            // 
            resources.ApplyResources(this.labelBookedByFax, "labelBookedByFax");
            this.labelBookedByFax.Name = "labelBookedByFax";
            // 
            // textBoxBookedByTel
            // 
            resources.ApplyResources(this.textBoxBookedByTel, "textBoxBookedByTel");
            this.textBoxBookedByTel.Name = "textBoxBookedByTel";
            this.textBoxBookedByTel.ReadOnly = true;
            // 
            // labelBookedByCel
            // 
            resources.ApplyResources(this.labelBookedByCel, "labelBookedByCel");
            this.labelBookedByCel.Name = "labelBookedByCel";
            // 
            // labelBookedByLastname
            // 
            resources.ApplyResources(this.labelBookedByLastname, "labelBookedByLastname");
            this.labelBookedByLastname.Name = "labelBookedByLastname";
            // 
            // groupBoxGuest
            // 
            this.groupBoxGuest.Controls.Add(this.textBoxGuestEmail);
            this.groupBoxGuest.Controls.Add(this.sulAddressGuest);
            this.groupBoxGuest.Controls.Add(this.TitleComboBox);
            this.groupBoxGuest.Controls.Add(this.EmailLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameTextbox);
            this.groupBoxGuest.Controls.Add(this.TelephoneLabl);
            this.groupBoxGuest.Controls.Add(this.FaxLabl);
            this.groupBoxGuest.Controls.Add(this.CellLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameLabl);
            this.groupBoxGuest.Controls.Add(this.FirstNameTextbox);
            this.groupBoxGuest.Controls.Add(this.FirstNameLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameSearchButton);
            this.groupBoxGuest.Controls.Add(this.MoreButton);
            this.groupBoxGuest.Controls.Add(this.HomeTelTextBox);
            this.groupBoxGuest.Controls.Add(this.HomeFaxTextBox);
            this.groupBoxGuest.Controls.Add(this.CelTextBox);
            resources.ApplyResources(this.groupBoxGuest, "groupBoxGuest");
            this.groupBoxGuest.Name = "groupBoxGuest";
            this.groupBoxGuest.TabStop = false;
            // 
            // textBoxGuestEmail
            // 
            resources.ApplyResources(this.textBoxGuestEmail, "textBoxGuestEmail");
            this.textBoxGuestEmail.Name = "textBoxGuestEmail";
            // 
            // sulAddressGuest
            // 
            resources.ApplyResources(this.sulAddressGuest, "sulAddressGuest");
            this.sulAddressGuest.Name = "sulAddressGuest";
            // 
            // TitleComboBox
            // 
            this.TitleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TitleComboBox, "TitleComboBox");
            this.TitleComboBox.Name = "TitleComboBox";
            // 
            // EmailLabl
            // 
            resources.ApplyResources(this.EmailLabl, "EmailLabl");
            this.EmailLabl.Name = "EmailLabl";
            // 
            // LastNameTextbox
            // 
            resources.ApplyResources(this.LastNameTextbox, "LastNameTextbox");
            this.LastNameTextbox.Name = "LastNameTextbox";
            this.LastNameTextbox.TextChanged += new System.EventHandler(this.LastNameTextbox_TextChanged);
            // 
            // TelephoneLabl
            // 
            resources.ApplyResources(this.TelephoneLabl, "TelephoneLabl");
            this.TelephoneLabl.Name = "TelephoneLabl";
            // 
            // FaxLabl
            // 
            resources.ApplyResources(this.FaxLabl, "FaxLabl");
            this.FaxLabl.Name = "FaxLabl";
            // 
            // CellLabl
            // 
            resources.ApplyResources(this.CellLabl, "CellLabl");
            this.CellLabl.Name = "CellLabl";
            // 
            // LastNameLabl
            // 
            resources.ApplyResources(this.LastNameLabl, "LastNameLabl");
            this.LastNameLabl.Name = "LastNameLabl";
            // 
            // FirstNameTextbox
            // 
            resources.ApplyResources(this.FirstNameTextbox, "FirstNameTextbox");
            this.FirstNameTextbox.Name = "FirstNameTextbox";
            // 
            // FirstNameLabl
            // 
            resources.ApplyResources(this.FirstNameLabl, "FirstNameLabl");
            this.FirstNameLabl.Name = "FirstNameLabl";
            // 
            // LastNameSearchButton
            // 
            resources.ApplyResources(this.LastNameSearchButton, "LastNameSearchButton");
            this.LastNameSearchButton.Name = "LastNameSearchButton";
            this.LastNameSearchButton.Click += new System.EventHandler(this.LastNameSearchButton_Click);
            // 
            // MoreButton
            // 
            resources.ApplyResources(this.MoreButton, "MoreButton");
            this.MoreButton.Name = "MoreButton";
            this.MoreButton.Click += new System.EventHandler(this.MoreButton_Click);
            // 
            // HomeTelTextBox
            // 
            resources.ApplyResources(this.HomeTelTextBox, "HomeTelTextBox");
            this.HomeTelTextBox.Name = "HomeTelTextBox";
            // 
            // HomeFaxTextBox
            // 
            resources.ApplyResources(this.HomeFaxTextBox, "HomeFaxTextBox");
            this.HomeFaxTextBox.Name = "HomeFaxTextBox";
            // 
            // CelTextBox
            // 
            resources.ApplyResources(this.CelTextBox, "CelTextBox");
            this.CelTextBox.Name = "CelTextBox";
            // 
            // NightsTextBox
            // 
            resources.ApplyResources(this.NightsTextBox, "NightsTextBox");
            this.NightsTextBox.Name = "NightsTextBox";
            this.NightsTextBox.TabStop = false;
            this.NightsTextBox.Enter += new System.EventHandler(this.NightsTextBox_Enter);
            this.NightsTextBox.Leave += new System.EventHandler(this.NightsTextBox_Leave);
            // 
            // DateCreatedTextBox
            // 
            resources.ApplyResources(this.DateCreatedTextBox, "DateCreatedTextBox");
            this.DateCreatedTextBox.Name = "DateCreatedTextBox";
            this.DateCreatedTextBox.ReadOnly = true;
            this.DateCreatedTextBox.TabStop = false;
            // 
            // RemarksTextbox
            // 
            resources.ApplyResources(this.RemarksTextbox, "RemarksTextbox");
            this.RemarksTextbox.Name = "RemarksTextbox";
            // 
            // BookByTextBox
            // 
            resources.ApplyResources(this.BookByTextBox, "BookByTextBox");
            this.BookByTextBox.Name = "BookByTextBox";
            this.BookByTextBox.ReadOnly = true;
            this.BookByTextBox.TabStop = false;
            // 
            // NightsLabel
            // 
            resources.ApplyResources(this.NightsLabel, "NightsLabel");
            this.NightsLabel.Name = "NightsLabel";
            // 
            // IsActiveCheckBox
            // 
            resources.ApplyResources(this.IsActiveCheckBox, "IsActiveCheckBox");
            this.IsActiveCheckBox.ForeColor = System.Drawing.Color.Red;
            this.IsActiveCheckBox.Name = "IsActiveCheckBox";
            this.IsActiveCheckBox.TabStop = false;
            // 
            // DateCreatedLabl
            // 
            resources.ApplyResources(this.DateCreatedLabl, "DateCreatedLabl");
            this.DateCreatedLabl.Name = "DateCreatedLabl";
            // 
            // RemarksLabl
            // 
            resources.ApplyResources(this.RemarksLabl, "RemarksLabl");
            this.RemarksLabl.Name = "RemarksLabl";
            // 
            // DepartureDateTimePicker
            // 
            resources.ApplyResources(this.DepartureDateTimePicker, "DepartureDateTimePicker");
            this.DepartureDateTimePicker.Name = "DepartureDateTimePicker";
            this.DepartureDateTimePicker.Value = new System.DateTime(2004, 9, 1, 0, 0, 0, 0);
            this.DepartureDateTimePicker.CloseUp += new System.EventHandler(this.ArrivalDateTimePicker_CloseUp);
            this.DepartureDateTimePicker.DropDown += new System.EventHandler(this.ArrivalDateTimePicker_DropDown);
            // 
            // ArrivalDateTimePicker
            // 
            resources.ApplyResources(this.ArrivalDateTimePicker, "ArrivalDateTimePicker");
            this.ArrivalDateTimePicker.Name = "ArrivalDateTimePicker";
            this.ArrivalDateTimePicker.Value = new System.DateTime(2004, 4, 30, 0, 0, 0, 0);
            this.ArrivalDateTimePicker.CloseUp += new System.EventHandler(this.ArrivalDateTimePicker_CloseUp);
            this.ArrivalDateTimePicker.DropDown += new System.EventHandler(this.ArrivalDateTimePicker_DropDown);
            // 
            // DepartureLabl
            // 
            resources.ApplyResources(this.DepartureLabl, "DepartureLabl");
            this.DepartureLabl.Name = "DepartureLabl";
            // 
            // ArrivalLabl
            // 
            resources.ApplyResources(this.ArrivalLabl, "ArrivalLabl");
            this.ArrivalLabl.Name = "ArrivalLabl";
            // 
            // BookByAddButton
            // 
            resources.ApplyResources(this.BookByAddButton, "BookByAddButton");
            this.BookByAddButton.Name = "BookByAddButton";
            this.BookByAddButton.TabStop = false;
            this.BookByAddButton.Click += new System.EventHandler(this.BookByAddButton_Click);
            // 
            // BookByMoreButton
            // 
            resources.ApplyResources(this.BookByMoreButton, "BookByMoreButton");
            this.BookByMoreButton.Name = "BookByMoreButton";
            this.BookByMoreButton.TabStop = false;
            this.BookByMoreButton.Click += new System.EventHandler(this.BookByMoreButton_Click);
            // 
            // BookByChangeButton
            // 
            resources.ApplyResources(this.BookByChangeButton, "BookByChangeButton");
            this.BookByChangeButton.Name = "BookByChangeButton";
            this.BookByChangeButton.Click += new System.EventHandler(this.BookByChangeButton_Click);
            // 
            // CompanyLabl
            // 
            resources.ApplyResources(this.CompanyLabl, "CompanyLabl");
            this.CompanyLabl.Name = "CompanyLabl";
            // 
            // QuoteTabControl
            // 
            this.QuoteTabControl.Controls.Add(this.GuestTabPage);
            this.QuoteTabControl.Controls.Add(this.ProductsTabPage);
            this.QuoteTabControl.Controls.Add(this.PaxTabPage);
            this.QuoteTabControl.Controls.Add(this.TransactionsTabPage);
            resources.ApplyResources(this.QuoteTabControl, "QuoteTabControl");
            this.QuoteTabControl.Name = "QuoteTabControl";
            this.QuoteTabControl.SelectedIndex = 0;
            this.QuoteTabControl.SelectedIndexChanged += new System.EventHandler(this.QuoteTabControl_SelectedIndexChanged);
            // 
            // sulOkCancel
            // 
            this.sulOkCancel.Changed = false;
            resources.ApplyResources(this.sulOkCancel, "sulOkCancel");
            this.sulOkCancel.Name = "sulOkCancel";
            // 
            // SuhQuote
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.sulOkCancel);
            this.Controls.Add(this.WordButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.ReserveButton);
            this.Controls.Add(this.QuoteTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SuhQuote";
            this.TransactionsTabPage.ResumeLayout(false);
            this.TransactionsTabPage.PerformLayout();
            this.TranSortGroupBox.ResumeLayout(false);
            this.PaxTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PaxDataGrid)).EndInit();
            this.ProductsTabPage.ResumeLayout(false);
            this.ProductsTabPage.PerformLayout();
            this.GuestTabPage.ResumeLayout(false);
            this.GuestTabPage.PerformLayout();
            this.groupBoxBookedBy.ResumeLayout(false);
            this.groupBoxBookedBy.PerformLayout();
            this.groupBoxGuest.ResumeLayout(false);
            this.groupBoxGuest.PerformLayout();
            this.QuoteTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The form stays open when saveQuote fails, showing whichever tab saveQuote switched to
        /// for the missing input.
        /// </summary>
        private void OK_Clicked()
        {
            if (saveQuote())
                Close();
        }

        private void Cancel_Clicked()
        {
            Close();
        }

        /// <summary>
        /// Fills the venue list from the cache, selects the active venue and writes its ID into
        /// mQuote.VenueID, so a new quote takes the venue the user is working in.
        /// </summary>
        public void loadVenueSelectComboBox()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();
            
            if (SdlCache.Venues != null)
            {
                // ComboBoxItem is a struct (its fields are assigned without new), so each Add
                // stores a copy, and reusing this local across iterations leaves earlier items
                // unchanged.
                SdlDefault.AppConfig.ComboBoxItem comboBoxItem;
                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    comboBoxItem.ID = SdlCache.Venues[i].VenueID;
                    comboBoxItem.DisplayText = SdlCache.Venues[i].Name;
                    comboBoxVenues.Items.Add(comboBoxItem);
                    if (comboBoxItem.ID == AppConfig.ActiveVenueID)
                    {
                        comboBoxVenues.SelectedItem = comboBoxItem;
                        mQuote.VenueID = comboBoxItem.ID;
                    }
                }
            }
            comboBoxVenues.EndUpdate();
            
            // On a lite channel, the venue cannot be changed from this form.
            if (AppConfig.ActiveChannel.IsLiteChannel)
                comboBoxVenues.Enabled = false;
        }

        /// <summary>
        /// Clears the booked-by address to the cache's default country with blank parts and pushes
        /// it into the address control.
        /// </summary>
        private void resetBookedByAddress()
        {
            addrBookedBy.Country = SdlCache.DefaultCountry;
            addrBookedBy.Province = "";
            addrBookedBy.City = "";
            addrBookedBy.Address = "";
            addrBookedBy.Code = "";
            sulAddressBookedBy.initialise(addrBookedBy);
        }

        /// <summary>
        /// Sets the wizard buttons. Next needs a non-blank last name when there is no booking
        /// account (OtherAccID &lt; 0); otherwise it is on. Back is off on the first tab and Next
        /// is off on the last: with four tabs, index 3 disables Next.
        /// </summary>
        private void loadAll()
        {
            BackButton.Enabled = true;
            if (mQuote.OtherAccID < 0)
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            else
                NextButton.Enabled = true;
            if (QuoteTabControl.SelectedIndex == 0)
                BackButton.Enabled = false;
            if (QuoteTabControl.SelectedIndex == QuoteTabControl.TabCount - 1)
                NextButton.Enabled = false;
        }

        /// <summary>
        /// Lists the rooms the server reports as available at the active venue for the quote's
        /// dates. It ticks those already in mQuote.AccProducts and paints a room red when it
        /// already has reservations in that period.
        /// </summary>
        private void loadAccommodation()
        {
            ArrayList lList = new ArrayList();

            AccomProductsListView.BeginUpdate();

            AccomProductsListView.Items.Clear();

            // The reply is an ArrayList of availProd entries; dataBuffer is passed by ref without
            // being cleared first.
            if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, mQuote.DateArrival,mQuote.DateDeparture , ref dataBuffer))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                lList = (ArrayList)binFormatter.Deserialize(mem);
                if (lList != null)
                    foreach (SPMS2CRS.SdlVenues.availProd lAvailProd in lList)
                    {
                        ListViewItem lItem = new ListViewItem("");
                        lItem.SubItems.Add(lAvailProd.ProductName);
                        lItem.SubItems.Add(lAvailProd.ProductTypeName);
                        // The product ID is boxed into Tag; AccomProductsListView_ItemChecked
                        // unboxes it with an int cast to match AccProducts entries.
                        lItem.Tag = lAvailProd.ProductID;
                        if (mQuote.AccProducts != null)
                        {
                            for (int i = 0; i < mQuote.AccProducts.Count; i++)
                            {
                                if (mQuote.AccProducts[i].ProductID == lAvailProd.ProductID)
                                {
                                    // The item is ticked before it joins the list view, so
                                    // restoring an existing selection does not raise ItemChecked.
                                    lItem.Checked = true;
                                    break;
                                }
                            }
                        }
                        AccomProductsListView.Items.Add(lItem);
                        // Red marks rooms with at least one reservation overlapping the quote
                        // dates; -1 is passed as the last argument of the count.
                        if (AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(mQuote.DateArrival, mQuote.DateDeparture, lAvailProd.ProductID, AppConfig.ActiveVenueID, -1) > 0)
                            lItem.ForeColor = Color.Red;
                    }
            }



            AccomProductsListView.EndUpdate();
        }

        /// <summary>
        /// Create the grid datatable and view along with the associated grid style and column style information for
        /// display purposes.
        /// 
        /// Once that has been done, populate the grid (setting the column widths etc).
        /// </summary>
        private void createGridColumns()
        {
            // Runs once: a later call finds the columns already present and leaves the table and
            // the table style as they are.
            if (mDataTable.Columns.Count > 0)
                return;

            // The table style is keyed on the grid's DataMember, which the designer sets to an
            // empty string.
            mTableStyle.MappingName = PaxDataGrid.DataMember;
            PaxDataGrid.TableStyles.Add(mTableStyle);

            // Create the table "columns".
            mDataTable.Columns.Add(new DataColumn("ProdID", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Product Name", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Product Description", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child3", typeof(int)));

            // addStyles must follow the column creation, since its styles map to these column
            // names and it builds mDataView over the finished table.
            addStyles();
        }

        /// <summary>
        /// Add the grid column styles to the talbestyle.
        /// </summary>
        private void addStyles()
        {
            // Create the grid columns to display the data in the table.
            DataGridTextBoxColumn lProductName = null;

            // hidden
            lProductName = new DataGridTextBoxColumn();
            // A zero width hides the product ID column while keeping it in each row for
            // PaxDataGrid_MouseLeave to match rows to products.
            lProductName.MappingName = "ProdID";
            lProductName.Width = 0;
            lProductName.ReadOnly = true;
            lProductName.HeaderText = "";
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Product Name
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Product Name";
            lProductName.Width = 80;
            lProductName.ReadOnly = true;
            lProductName.HeaderText = "Product Name";
            lProductName.Alignment = HorizontalAlignment.Left;
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Product Description
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Product Description";
            lProductName.Width = 155;
            lProductName.ReadOnly = true;
            lProductName.HeaderText = "Product Description";
            lProductName.Alignment = HorizontalAlignment.Left;
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Adults
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Adults";
            lProductName.Width = 40;
            // Only the four count columns are editable; NullText "0" shows an empty cell as zero,
            // and the readers treat DBNull as zero to match.
            lProductName.ReadOnly = false;
            lProductName.HeaderText = "Ad";
            lProductName.Alignment = HorizontalAlignment.Center;
            lProductName.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Child1
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Child1";
            lProductName.Width = 40;
            lProductName.ReadOnly = false;
            // Child column headers come from the active venue's settings, so they reflect the
            // venue active when the grid was first built.
            lProductName.HeaderText = AppConfig.ActiveVenue.Child1Text;
            lProductName.Alignment = HorizontalAlignment.Center;
            lProductName.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Child2
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Child2";
            lProductName.Width = 40;
            lProductName.ReadOnly = false;
            lProductName.HeaderText = AppConfig.ActiveVenue.Child2Text;
            lProductName.Alignment = HorizontalAlignment.Center;
            lProductName.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Child3s
            lProductName = new DataGridTextBoxColumn();
            lProductName.MappingName = "Child3";
            lProductName.Width = 40;
            lProductName.ReadOnly = false;
            lProductName.HeaderText = AppConfig.ActiveVenue.Child3Text;
            lProductName.Alignment = HorizontalAlignment.Center;
            lProductName.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lProductName);

            // Finished all columns - so now setup the view.
            mDataView = new DataView(mDataTable);
            // With adding and deleting off, rows change only when loadPax rebuilds them from the
            // products list.
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;
        }

        /// <summary>
        /// Rebuilds the pax rows from mQuote.AccProducts, one row per product with names from the
        /// cache, and rebinds the grid to mDataView. Edits not yet copied back by
        /// PaxDataGrid_MouseLeave are lost.
        /// </summary>
        private void loadPax()
        {

            // The grid is unbound before the rows are cleared and refilled, then bound again
            // below.
            PaxDataGrid.DataSource = null;
            mDataTable.Rows.Clear();
            if (mQuote.AccProducts != null)
            {
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    mDataTable.Rows.Add(new object[]{
                                                        mQuote.AccProducts[i].ProductID,
                                                        SdlCache.GetRoomName(mQuote.AccProducts[i].ProductID),
                                                        SdlCache.GetRoomTypeName(mQuote.AccProducts[i].ProductID),
                                                        (int)mQuote.AccProducts[i].Adults,
                                                        (int)mQuote.AccProducts[i].Child1,
                                                        (int)mQuote.AccProducts[i].Child2,
                                                        (int)mQuote.AccProducts[i].Child3,
                                                    }
                                       );
                }
            }
            PaxDataGrid.DataSource = mDataTable;
            // The grid shows the table through mDataView, so the add and delete limits set in
            // addStyles apply.
            PaxDataGrid.SetDataBinding(mDataView, "");
        }

        /// <summary>
        /// With first true, it binds the quote-level fields, resolves the booked-by account and
        /// contact, computes nights and fills defaults. In every call it rebinds the guest fields,
        /// because mContact may now be a different object after a contact search.
        /// </summary>
        private void doDataBinding(bool first)
        {
            if (first)
            {
                updateMenu();

                DateCreatedTextBox.Text = mQuote.DateCreated.ToLongDateString();

                changeBookBy(mQuote.OtherAccID, mQuote.BookedByContactID);

                IsActiveCheckBox.Visible = (mQuote.WaitlistID > 0);
                // A record without a user or rate takes the active user and the cache's default
                // rate, so both are positive before the first save.
                if (mQuote.UserID <= 0)
                    mQuote.UserID = SdlCache.ActiveUser.UserID;
                if (mQuote.RateNameID <= 0)
                    mQuote.RateNameID = SdlCache.DefaultRateNameID;

                // Each DataBindings collection is cleared before Add, because binding the same
                // control property twice raises an exception in WinForms.
                IsActiveCheckBox.DataBindings.Clear();
                IsActiveCheckBox.DataBindings.Add("Checked", mQuote, "IsActive");

                GroupNameTextBox.DataBindings.Clear();
                GroupNameTextBox.DataBindings.Add("Text", mQuote, "GroupName");

                ArrivalDateTimePicker.Value = mQuote.DateArrival;
                DepartureDateTimePicker.Value = mQuote.DateDeparture;
                // Nights are the whole-day difference: arrival 1 March and departure 4 March give
                // 3.
                int lDiff = (DepartureDateTimePicker.Value - ArrivalDateTimePicker.Value).Days;
                NightsTextBox.Text = lDiff.ToString();

                RemarksTextbox.DataBindings.Clear();
                RemarksTextbox.DataBindings.Add("Text", mQuote, "Remarks");
            }


            // The guest fields bind directly to mContact, so typing updates the contact object
            // that saveQuote serializes.
            FirstNameTextbox.DataBindings.Clear();
            LastNameTextbox.DataBindings.Clear();
            CelTextBox.DataBindings.Clear();
            HomeTelTextBox.DataBindings.Clear();
            HomeFaxTextBox.DataBindings.Clear();
            textBoxGuestEmail.DataBindings.Clear();
            FirstNameTextbox.DataBindings.Add("Text", mContact, "Firstname");
            LastNameTextbox.DataBindings.Add("Text", mContact, "Lastname");
            CelTextBox.DataBindings.Add("Text", mContact, "Cell");
            HomeTelTextBox.DataBindings.Add("Text", mContact, "TellWork");
            HomeFaxTextBox.DataBindings.Add("Text", mContact, "FaxHome");
            textBoxGuestEmail.DataBindings.Add("Text", mContact, "Email");
            // The address parts are copied into a struct and pushed to the control; they are not
            // data-bound like the text fields.
            addrGuest.Country = mContact.AddressCountry;
            addrGuest.Province = mContact.AddressProvince;
            addrGuest.City = mContact.AddressCity;
            addrGuest.Address = mContact.Address;
            addrGuest.Code = mContact.AddressCode;
            sulAddressGuest.initialise(addrGuest);
            setContactTitle();
        }

        /// <summary>
        /// Fills the title combo from getTitles and, when nothing is selected and at least four
        /// titles exist, preselects index 3, which is "Mr" in the current list.
        /// </summary>
        private void PopuLateTitlesComboBox()
        {
            SdlDefault.AppConfig.ComboBoxItem comboBoxItem;
            comboBoxItem = new SdlDefault.AppConfig.ComboBoxItem();

            TitleComboBox.BeginUpdate();
            TitleComboBox.Items.Clear();

            comboBoxTitles = SuhQuote.getTitles();

            foreach (string s in comboBoxTitles)
            {
                comboBoxItem = new SdlDefault.AppConfig.ComboBoxItem();
                comboBoxItem.DisplayText = s;
                TitleComboBox.Items.Add(comboBoxItem);
            }

            // This default applies only when no title is selected; setContactTitle later overrides
            // it when the contact's title matches a list entry.
            if (TitleComboBox.SelectedIndex < 0)
                if(TitleComboBox.Items.Count >= 4)
                TitleComboBox.SelectedIndex = 3;

            TitleComboBox.EndUpdate();
        }

        /// <summary>
        /// Get the Title collection required.
        /// </summary>
        /// <returns>Array of titles</returns>
        static private string[] getTitles()
        {
            // The array order fixes the combo order, and it is what the default index 3 in
            // PopuLateTitlesComboBox depends on.
            List<string> list = new List<string>(new string[] { "Dr", "Minister", "Miss", "Mr", "Mrs", "Ms", "Prof" });
            return list.ToArray();
        }

        /// <summary>
        /// Selects the combo entry whose text equals the contact's title exactly; without a match,
        /// the previous selection stays.
        /// </summary>
        private void setContactTitle()
        {
            for (int i = 0; i < comboBoxTitles.Length; i++)
            {
                if (mContact.Title == comboBoxTitles[i])
                {
                    TitleComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Validates in a fixed order and returns false at the first failure, after switching to
        /// the tab that needs input. The order is: last name (unless an account books), at least
        /// one room, a group name for more than one room, nonzero guests, and existing
        /// transactions. It then saves the contact to obtain its ID, saves the quote, and on
        /// success triggers transaction generation.
        /// </summary>
        private bool saveQuote()
        {
            // Untrimmed length is tested here, so a name of only spaces passes this check even
            // though it keeps Next disabled.
            if (LastNameTextbox.Text.Length <= 0 && mQuote.OtherAccID < 0)
            {
                MessageBox.Show(this, "Please enter the Last Name !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                changeSelectedTab(GuestTabPage);
                LastNameTextbox.Focus();
                if (mQuote.OtherAccID < 0)
                    NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
                else
                    NextButton.Enabled = true;
                return false;
            }
            // A null AccProducts means no room is selected; removeProductFromArray sets null
            // rather than an empty list when the last room goes.
            if (mQuote.AccProducts != null)
            {
                // GroupName reaches mQuote through the text box binding and
                // GroupNameTextBox_Leave.
                if (mQuote.AccProducts.Count > 1 && mQuote.GroupName.Length <= 0)
                {
                    MessageBox.Show(this, "Please enter the Group Name !",
                        "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    changeSelectedTab(ProductsTabPage);
                    GroupNameTextBox.Focus();
                    return false;
                }
            }
            else
            {
                MessageBox.Show(this, "First select one or more rooms !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                changeSelectedTab(ProductsTabPage);
                return false;
            }

            // checkPax fails on no rows or on a row whose four counts add up to zero. A multi-room
            // waitlist may continue after a one-time Yes; every other case blocks the save and
            // shows the pax tab.
            if (!checkPax())
            {

                // With a single room, or on a quote rather than a waitlist, a zero-guest room
                // always stops the save.
                if (mQuote.AccProducts.Count > 1 && mQuote.IsWaitlist)
                {
                    if (!mIgnoreZeroPax)
                    {
                        DialogResult lResult = MessageBox.Show(this, "Number of guests are zero in some reservations. Do you wish to continue ?",
                                               "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (lResult != DialogResult.Yes && !mIgnoreZeroPax)
                        {
                            QuoteTabControl.SelectedTab = PaxTabPage;
                            PaxTabPage.Show();
                            return false;
                        }
                        else
                            if (lResult == DialogResult.Yes && !mIgnoreZeroPax)
                            mIgnoreZeroPax = true; //user don't want to receive this message again
                    }
                }
                else
                {
                    MessageBox.Show(this, "Number of guests are zero in some reservations !",
                                            "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    QuoteTabControl.SelectedTab = PaxTabPage;
                    PaxTabPage.Show();
                    return false;
                }

            }else
                mIgnoreZeroPax = false;

            // While zero-pax rooms are being accepted, the transaction check and the generation
            // after saving are both skipped.
            if (!mIgnoreZeroPax)
            {
                if(QuoteTabControl.SelectedTab != TransactionsTabPage)
                    loadTrans();
                // && binds tighter than ||, so this reads: (no listed transactions and not on the
                // Transactions tab) or (checking enabled and some product has no transaction).
                if (TranListView.Items.Count <= 0 && QuoteTabControl.SelectedTab != TransactionsTabPage
                    || mCheckAccConfTransExist && !AccConfTransExist())
                {
                    MessageBox.Show(this, "Generate Transactions",
                        "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    QuoteTabControl.SelectedTab = TransactionsTabPage;
                    return false;
                }
            }
            // Restores the product transaction check that the tab-change save turned off for its
            // own call.
            if (!mCheckAccConfTransExist)
                mCheckAccConfTransExist = true;

            // The pickers are not data-bound, so their dates are copied into the quote only here.
            mQuote.DateArrival = ArrivalDateTimePicker.Value;
            mQuote.DateDeparture = DepartureDateTimePicker.Value;

            //Update the contact -- first -- 
            //so we can know the Row_ContactID, and then setle on the reservation header
            if (LastNameTextbox.Text.Length > 0)
            {
                // The contact is saved before the quote so the ID the server returns can be stored
                // in mQuote.ContactID and sent with the quote.
                mem = new MemoryStream();
                binFormatter = new BinaryFormatter();
                binFormatter.Serialize(mem, mContact);
                mem.Close();
                // MemoryStream.ToArray still returns the written bytes after Close.
                dataBuffer = mem.ToArray();
                int outContactid;
                if (AppConfig.LITE2WEB.SaveContact(dataBuffer, out outContactid))
                {
                    mQuote.ContactID = outContactid;
                }
                else
                {
                    mQuote.ContactID = -1;
                }
            }
            else
            {
                // Without a last name (an account-only booking), the quote is saved without a
                // guest contact, and a failed contact save gives the same -1.
                mQuote.ContactID = -1;
            }

            mem = new MemoryStream();
            binFormatter = new BinaryFormatter();
            binFormatter.Serialize(mem, mQuote);
            dataBuffer = mem.ToArray();
            mem.Close();
            // DateCreated is shown again after a successful save, since it may now be set on the
            // quote.
            if (AppConfig.LITE2WEB.SaveQuote(dataBuffer))
            {
                DateCreatedTextBox.Text = mQuote.DateCreated.ToLongDateString();

                // Generation is fired through the button's own click handler, so it runs exactly
                // as if the user had pressed it.
                if (!mIgnoreZeroPax)
                {
                    //Auto generate the transactions
                    GenerateTransButton.PerformClick();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moving past the first tab requires a last name unless an account books; tabs after
        /// Products (index &gt; 1) also require a group name for more than one room. Any tab past
        /// the first reloads the pax grid, and entering Transactions saves without the per-product
        /// transaction check.
        /// </summary>
        private void QuoteTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // On a failed check the handler switches back to the tab needing input and returns
            // before loadAll, so Back and Next are recalculated by the switch back.
            if (QuoteTabControl.SelectedIndex > 0)
            {
                if (LastNameTextbox.Text.Length <= 0 && mQuote.OtherAccID < 0)
                {
                    changeSelectedTab(GuestTabPage);
                    LastNameTextbox.Focus();
                    MessageBox.Show(this, "Please enter the Last Name !",
                        "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (QuoteTabControl.SelectedIndex > 1 && mQuote.AccProducts != null && mQuote.AccProducts.Count > 1 && mQuote.GroupName.Length <= 0)
                {
                    changeSelectedTab(ProductsTabPage);
                    GroupNameTextBox.Focus();
                    MessageBox.Show(this, "Please enter the Group Name !",
                        "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                loadPax();
            }
            // mCheckAccConfTransExist is lowered so this save does not demand transactions that
            // the user may be about to generate on this tab.
            if (QuoteTabControl.SelectedTab == TransactionsTabPage)
            {
                mCheckAccConfTransExist = false;
                saveQuote();
            }
            loadAll();
        }

        /// <summary>
        /// Selects by position; BackButton_Click and NextButton_Click pass the current index minus
        /// or plus one.
        /// </summary>
        private void changeSelectedTab(int pIndex)
        {
            QuoteTabControl.SelectedIndex = pIndex;
            QuoteTabControl.SelectedTab.Show();
        }

        private void changeSelectedTab(TabPage pTabPage)
        {
            QuoteTabControl.SelectedTab = pTabPage;
            QuoteTabControl.SelectedTab.Show();
        }

        /// <summary>
        /// Copies the edited counts from the pax grid back into mQuote.AccProducts. Negative, zero
        /// and empty cells all become 0. When any of a product's four counts changes, its
        /// transactions are deleted: for example, adults going from 2 to 3 deletes that room's
        /// transactions.
        /// </summary>
        private void PaxDataGrid_MouseLeave(object sender, System.EventArgs e)
        {
            short lAdultsOrig, lChild1Orig, lChild2Orig, lChild3Orig;
            lAdultsOrig = 0;
            lChild1Orig = 0;
            lChild2Orig = 0;
            lChild3Orig = 0;

            // Ends the edit on every column of the current row so a value still in an edit box
            // reaches the table before it is read.
            foreach (DataGridColumnStyle c in PaxDataGrid.TableStyles[0].GridColumnStyles)
                PaxDataGrid.EndEdit(c, PaxDataGrid.CurrentRowIndex, false);

            if (mDataTable != null)
            {
                foreach (DataRow r in mDataTable.Rows)
                {
                    // Rows are matched to products by the hidden ID in column 0; rows with no ID
                    // or an ID of zero or less are skipped.
                    if(r.ItemArray[0] != System.DBNull.Value && (int)r.ItemArray[0] > 0)
                        if (mQuote.AccProducts != null)
                        {
                            for (int i = 0; i < mQuote.AccProducts.Count; i++)
                            {
                                if ((int)r.ItemArray[0] == mQuote.AccProducts[i].ProductID)
                                {
                                    lAdultsOrig = mQuote.AccProducts[i].Adults;
                                    if (r.ItemArray[3] != System.DBNull.Value)
                                    {
                                        // Convert.ToInt16 is applied to the cell, and only
                                        // positive results are kept; -2 becomes 0.
                                        if (Convert.ToInt16(r.ItemArray[3]) > 0)
                                            mQuote.AccProducts[i].Adults = Convert.ToInt16(r.ItemArray[3]);
                                        else
                                            mQuote.AccProducts[i].Adults = 0;
                                    }
                                    else
                                        mQuote.AccProducts[i].Adults = 0;

                                    lChild1Orig = mQuote.AccProducts[i].Child1;
                                    if (r.ItemArray[4] != System.DBNull.Value)
                                    {
                                        if (Convert.ToInt16(r.ItemArray[4]) > 0)
                                            mQuote.AccProducts[i].Child1 = Convert.ToInt16(r.ItemArray[4]);
                                        else
                                            mQuote.AccProducts[i].Child1 = 0;
                                    }
                                    else
                                        mQuote.AccProducts[i].Child1 = 0;

                                    lChild2Orig = mQuote.AccProducts[i].Child2;
                                    if (r.ItemArray[5] != System.DBNull.Value)
                                    {
                                        if (Convert.ToInt16(r.ItemArray[5]) > 0)
                                            mQuote.AccProducts[i].Child2 = Convert.ToInt16(r.ItemArray[5]);
                                        else
                                            mQuote.AccProducts[i].Child2 = 0;
                                    }
                                    else
                                        mQuote.AccProducts[i].Child2 = 0;

                                    lChild3Orig = mQuote.AccProducts[i].Child3;
                                    if (r.ItemArray[6] != System.DBNull.Value)
                                    {
                                        if (Convert.ToInt16(r.ItemArray[6]) > 0)
                                            mQuote.AccProducts[i].Child3 = Convert.ToInt16(r.ItemArray[6]);
                                        else
                                            mQuote.AccProducts[i].Child3 = 0;
                                    }
                                    else
                                        mQuote.AccProducts[i].Child3 = 0;

                                    // Originals are read just before each count is overwritten, so
                                    // this compares old and new values of the same product.
                                    if (lAdultsOrig != mQuote.AccProducts[i].Adults
                                        || lChild1Orig != mQuote.AccProducts[i].Child1
                                        || lChild2Orig != mQuote.AccProducts[i].Child2
                                        || lChild3Orig != mQuote.AccProducts[i].Child3)
                                    {
                                        deleteProductTransactions(mQuote.AccProducts[i].ProductID, mQuote);
                                    }
                                    break;
                                }
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Shared by both pickers. It recomputes nights from the date parts, then lets doDates push
        /// departure forward when it is not after arrival. For example, arrival 3 May and departure
        /// 3 May become a one-night stay ending 4 May.
        /// </summary>
        private void ArrivalDateTimePicker_CloseUp(object sender, System.EventArgs e)
        {
            int lDiff = (DepartureDateTimePicker.Value.Date - ArrivalDateTimePicker.Value.Date).Days;
            NightsTextBox.Text = lDiff.ToString();
            doDates();
            // Compared against the dates captured when the drop-down opened, so closing a picker
            // without changing either date leaves transactions alone.
            if (ArrivalDateTimePicker.Value.Date != oldArrivalDate || DepartureDateTimePicker.Value.Date != oldDepartDate)
                deleteAllAccConfTransactions();
        }

        /// <summary>
        /// Copies the typed last name into mContact before the search opens, then loads and binds
        /// the chosen contact when the search returns a positive ID.
        /// </summary>
        private void LastNameSearchButton_Click(object sender, System.EventArgs e)
        {
            if (mContact.LastName != LastNameTextbox.Text)
                mContact.LastName = LastNameTextbox.Text;
            SulSearchContactForm lForm = new SulSearchContactForm(mContact.Row_ContactID, -1);
            lForm.ShowDialog();
            // An ID of zero or less means nothing was chosen, and the current contact stays bound.
            if (lForm.Contact.Row_ContactID >  0)
            {
                dataBuffer = null;
                if (AppConfig.LITE2WEB.LoadContact(lForm.Contact.Row_ContactID, ref dataBuffer))
                {
                    mem = new MemoryStream(dataBuffer);
                    binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mContact = (SdlContact)binFormatter.Deserialize(mem);
                    mem.Close();
                }
                doDataBinding(false);
            }
        }

        /// <summary>
        /// Opens only for a contact that already has a saved row ID; the reload and rebind match
        /// LastNameSearchButton_Click.
        /// </summary>
        private void MoreButton_Click(object sender, System.EventArgs e)
        {
            if (mContact.Row_ContactID > 0)
            {
                SulSearchContactForm lForm = new SulSearchContactForm(mContact.Row_ContactID, -1);
                lForm.ShowDialog();
                if (lForm.Contact.Row_ContactID >  0)
                {
                    dataBuffer = null;
                    if (AppConfig.LITE2WEB.LoadContact(lForm.Contact.Row_ContactID, ref dataBuffer))
                    {
                        mem = new MemoryStream(dataBuffer);
                        binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                        mContact = (SdlContact)binFormatter.Deserialize(mem);
                        mem.Close();
                    }
                    doDataBinding(false);
                }
            }
        }

        private void BackButton_Click(object sender, System.EventArgs e)
        {
            //Go to previous tab
            if (QuoteTabControl.SelectedIndex > 0)
                changeSelectedTab(QuoteTabControl.SelectedIndex - 1);
        }

        /// <summary>
        /// Ignored while initialise is still running; otherwise it advances one tab, which runs the
        /// tab-change checks.
        /// </summary>
        private void NextButton_Click(object sender, System.EventArgs e)
        {
            if (mIgnoreEvents)
                return;

            //go to next tab
            if (QuoteTabControl.SelectedIndex < QuoteTabControl.TabCount - 1)
                changeSelectedTab(QuoteTabControl.SelectedIndex + 1);
        }

        /// <summary>
        /// Deletes each selected transaction whose LevyTotal is zero or less; rows with a null Tag,
        /// such as blank lines, are skipped. The whole quote is serialized for each delete, and the
        /// list is reloaded once at the end.
        /// </summary>
        private void ReverseButton_Click(object sender, System.EventArgs e)
        {
            if (TranListView.SelectedItems.Count <= 0)
                return;
            /// Attempt to remove the transaction.
            SdlWailtlistTransaction lTran;

            for (int i = 0; i < TranListView.SelectedItems.Count; i++)
                if (TranListView.SelectedItems[i].Tag != null)
                {
                    lTran = (SdlWailtlistTransaction)TranListView.SelectedItems[i].Tag;
                    // Transactions with a positive LevyTotal are left in place.
                    if (lTran.LevyTotal <= 0)
                    {
                        mem = new MemoryStream();
                        binFormatter = new BinaryFormatter();
                        binFormatter.Serialize(mem, mQuote);
                        dataBuffer = mem.ToArray();
                        mem.Close();
                        AppConfig.LITE2WEB.DeleteQuoteTransaction(dataBuffer, lTran.TransactionID);
                    }
                }

            loadTrans();
        }

        private void OverCharged(List<SdlWailtlistTransaction> transList)
        {
        }

        /// <summary>
        /// Removes every transaction of one product. The list is fetched for mQuote.WaitlistID,
        /// while pQuote is the record sent with each delete; checkAvail passes a different record
        /// here through removeProductFromArray.
        /// </summary>
        private void deleteProductTransactions(int prodID, SdhWaitlist pQuote)
        {
            SdlWailtlistTransaction lTran = new SdlWailtlistTransaction();
            // The blank transaction only fills the request buffer; populateTransactionsList
            // returns an empty list rather than null when the fetch fails.
            List<SdlWailtlistTransaction> lTransactions = populateTransactionsList(lTran, mQuote.WaitlistID);
            if (lTransactions != null)
            {
                if (lTransactions.Count > 0)
                    foreach (SdlWailtlistTransaction tran in lTransactions)
                    {
                        if (tran.ProductID == prodID)
                        {
                            mem = new MemoryStream();
                            binFormatter = new BinaryFormatter();
                            binFormatter.Serialize(mem, pQuote);
                            dataBuffer = mem.ToArray();
                            mem.Close();
                            AppConfig.LITE2WEB.DeleteQuoteTransaction(dataBuffer, tran.TransactionID);
                        }
                    }
            }
            loadTrans();
        }

        private void deleteAllAccConfTransactions()
        {
        }

        /// <summary>
        /// True only when each product in mQuote.AccProducts has at least one transaction with its
        /// product ID. An empty transaction list returns false. With products 5 and 7 and
        /// transactions only for 5, the loop reaches 7 and returns false.
        /// </summary>
        private bool AccConfTransExist()
        {
            SdlWailtlistTransaction lTran = new SdlWailtlistTransaction();
            bool lFound = false;
            List<SdlWailtlistTransaction> lTransactions = populateTransactionsList(lTran, mQuote.WaitlistID);
            if (lTransactions != null)
                if (lTransactions.Count > 0)
                    foreach (SdhWaitlist.SdhWaitlistProduct prod in mQuote.AccProducts)
                    {
                        lFound = false;
                        foreach (SdlWailtlistTransaction tran in lTransactions)
                        {
                            if (tran.ProductID == prod.ProductID)
                                lFound = true;
                        }
                        if (!lFound)
                            return false;
                    }
            // Reached after every product matched (lFound true) or with no transactions at all
            // (lFound still false).
            return lFound;
        }

        private void GenerateTransButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Adds a summary row with the text in the description column and the amount in the sixth
        /// column, under the amount header; the other seven columns are blank so the row lines up
        /// with the nine headers.
        /// </summary>
        private void packInvoiceDetails(string descrip, decimal amount, int tag, Font font)
        {
            ListViewItem lItem = new ListViewItem("");
            lItem.SubItems.Add(descrip);
            lItem.SubItems.Add("");             // Qty
            lItem.SubItems.Add("");             // Unit Cost
            lItem.SubItems.Add("");             // tax amount
            // Two decimals and a trailing space: 1234.5 shows as "1234.50 ".
            lItem.SubItems.Add(amount.ToString("0.00 "));
            lItem.SubItems.Add("");
            lItem.SubItems.Add("");
            lItem.SubItems.Add("");

            lItem.ForeColor = Color.Black;

            lItem.Font = font;
            // Tag holds the int passed in, not a transaction.
            lItem.Tag = tag;

            TranListView.Items.Add(lItem);
        }

        /// <summary>
        /// A blank separator row of nine empty cells.
        /// </summary>
        private void addEmptyLine()
        {
            ListViewItem lItem = new ListViewItem(string.Empty);
            lItem.SubItems.Add(string.Empty);
            lItem.SubItems.Add(string.Empty);           // Qty
            lItem.SubItems.Add(string.Empty);           // Unit Cost
            lItem.SubItems.Add(string.Empty);           // Amount
            lItem.SubItems.Add(string.Empty);
            lItem.SubItems.Add(string.Empty);
            lItem.SubItems.Add(string.Empty);
            lItem.SubItems.Add(string.Empty);

            // A null Tag makes TranListView_SelectedIndexChanged disable Edit and Reverse for this
            // row, and ReverseButton_Click skip it.
            lItem.Tag = null;
            TranListView.Items.Add(lItem);
        }

        /// <summary>
        /// Both radio buttons are disabled during the reload so the choice cannot change mid-load.
        /// </summary>
        private void DetailedRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mIgnoreEvents)
                return;

            SummaryRadioButton.Enabled = DetailedRadioButton.Enabled = false;
            loadTrans();
            SummaryRadioButton.Enabled = DetailedRadioButton.Enabled = true;
        }

        /// <summary>
        /// Edit and Reverse are enabled only when the first selected row carries a Tag; nothing
        /// selected or a blank row disables both.
        /// </summary>
        private void TranListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (TranListView.SelectedItems.Count <= 0)
            {
                EditButton.Enabled = ReverseButton.Enabled = false;
                return;
            }

            if (TranListView.SelectedItems[0].Tag == null)
            {
                EditButton.Enabled = ReverseButton.Enabled = false;
                return;
            }
            EditButton.Enabled = ReverseButton.Enabled = true;
        }

        private void loadTrans()
        {
        }
        
        private void ChargeButton_Click(object sender, System.EventArgs e)
        {
        }

        private void ExpenseButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// For each room already reserved in the quote period, it opens SulQuoteChooseRoom. OK
        /// swaps in another room on the server and then locally. Yes saves the chosen room as a
        /// separate waitlist and drops it here. No drops it, and Cancel returns false. It returns
        /// true when every room is resolved or none remain.
        /// </summary>
        private bool checkAvail()
        {
            //First run a availcheck to make sure that the selected rooms are still available to book.
            //if not available, then do a search for new rooms of the same type, and display a
            //selection list of available rooms to choose from.
            //If selection, then update the product id in the datatable, so the combined booking is made.
            //otherwise the user must reselect alternative room product types again.
            //continue with remaining room types.
            bool lFound = true;
            if (mQuote.AccProducts != null)
            {
                DateTime arrive;
                DateTime depart;

                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    arrive = mQuote.DateArrival;
                    depart = mQuote.DateDeparture;
                    // A same-day stay is checked as one night, matching how ReserveButton_Click
                    // saves it.
                    if (arrive.Date == depart.Date)
                        depart = arrive.AddDays(1.0);

                    if (AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(arrive, depart, mQuote.AccProducts[i].ProductID, AppConfig.ActiveVenueID, -1) > 0)
                    {
                        // The form receives the room, the period and the waitlist flag; its
                        // DialogResult selects one of the four branches below.
                        SulQuoteChooseRoom lCFrom = new SulQuoteChooseRoom(mQuote.AccProducts[i].ProductID, arrive, depart, mQuote.IsWaitlist);
                        lCFrom.ShowDialog(this);
                        if (lCFrom.DialogResult == DialogResult.OK)
                        {
                            mem = new MemoryStream();
                            binFormatter = new BinaryFormatter();
                            binFormatter.Serialize(mem, mQuote);
                            dataBuffer = mem.ToArray();
                            mem.Close();
                            // The local product ID changes only when the server accepted the
                            // transaction move to the new room.
                            if (AppConfig.LITE2WEB.ChangeQuoteTransactionID(dataBuffer, mQuote.WaitlistID, mQuote.AccProducts[i].ProductID, lCFrom.ProductID))
                                mQuote.AccProducts[i].ProductID = lCFrom.ProductID;
                        }
                        else if (lCFrom.DialogResult == DialogResult.Yes)
                        {
                            //keep selected room, save as waitlist,
                            //remove others
                            SdhWaitlist lTransWaitlist = transferQuote(mQuote);
                            // Walks backwards so removing an entry does not shift any index still
                            // to be visited. removeProductFromArray gives the copy a new list,
                            // which leaves mQuote.AccProducts unchanged.
                            for (int j = lTransWaitlist.AccProducts.Count - 1; j >= 0; j--)
                                if (lTransWaitlist.AccProducts[j].ProductID != lCFrom.ProductID)
                                    removeProductFromArray(lTransWaitlist.AccProducts[j].ProductID, lTransWaitlist);
                            lTransWaitlist.IsWaitlist = true;
                            System.IO.MemoryStream mem = new System.IO.MemoryStream();
                            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binF = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binF.Serialize(mem, lTransWaitlist);
                            dataBuffer = mem.ToArray();
                            mem.Close();
                            AppConfig.LITE2WEB.SaveQuote(dataBuffer);
                            // After a removal the products list has been replaced, so i = -1
                            // restarts the loop from the first room; a null list means no rooms
                            // remain.
                            removeProductFromArray(lCFrom.ProductID);
                            if (mQuote.AccProducts == null)
                                return true;
                            else
                                i = -1;
                        }
                        else if (lCFrom.DialogResult == DialogResult.No)
                        {
                            removeProductFromArray(lCFrom.ProductID);
                            if (mQuote.AccProducts == null)
                                return true;
                            else
                                i = -1;
                        }
                        else if (lCFrom.DialogResult == DialogResult.Cancel)
                            return false;
                    }
                }
            }
            return lFound;
        }

        /// <summary>
        /// Copies the quote's fields into a new record with ID -1, saves it, and returns the local
        /// copy.
        /// </summary>
        private SdhWaitlist transferQuote(SdhWaitlist pQuote)
        {
            SdhWaitlist lNewQuote = new SdhWaitlist(-1);
            // AccProducts is a List, so the new record shares the same list object with the source
            // until removeProductFromArray assigns it a new one.
            lNewQuote.AccProducts = pQuote.AccProducts;
            lNewQuote.BookedByContactID = pQuote.BookedByContactID;
            lNewQuote.ContactID = pQuote.ContactID;
            lNewQuote.DateArrival = pQuote.DateArrival;
            lNewQuote.DateDeparture = pQuote.DateDeparture;
            lNewQuote.GroupName = pQuote.GroupName;
            lNewQuote.IsActive = pQuote.IsActive;
            lNewQuote.IsWaitlist = pQuote.IsWaitlist;
            lNewQuote.OtherAccID = pQuote.OtherAccID;
            lNewQuote.Products = pQuote.Products;
            lNewQuote.RateNameID = pQuote.RateNameID;
            lNewQuote.Remarks = pQuote.Remarks;
            lNewQuote.UserID = pQuote.UserID;
            lNewQuote.VenueID = pQuote.VenueID;
            MemoryStream mem = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();
            binFormatter.Serialize(mem, lNewQuote);
            dataBuffer = mem.ToArray();
            mem.Close();
            AppConfig.LITE2WEB.SaveQuote(dataBuffer);
            return lNewQuote;
        }

        /// <summary>
        /// Converts the quote into reservations. It saves, checks for rooms and past departure,
        /// runs checkAvail, and saves again because checkAvail may have changed or removed rooms.
        /// It then resolves a guest contact and saves one reservation per accommodation product.
        /// The first saved room becomes the group folio when there are several rooms, and the quote
        /// is deleted when any save succeeded.
        /// </summary>
        private void ReserveButton_Click(object sender, System.EventArgs e)
        {
            // Stops here if any saveQuote check fails; saveQuote has already shown the reason.
            if (!saveQuote())
                return;

            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A departure earlier than today needs an explicit Yes to go on.
            if (mQuote.DateDeparture < DateTime.Today)
            {
                DialogResult lResult = MessageBox.Show(this, "The departure date is the past" + "\n\nDo you want to continue ?",
                    "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (lResult == DialogResult.No)
                    return;
            }
            if (!checkAvail())
                return;

            // The second save stores any room changes checkAvail made before reservations are
            // built from the quote.
            if (!saveQuote())
                return;


            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "No products have been added ! Please add products before converting this quote.",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            List<reserInfo> reserList = new List<reserInfo>();

            bool doCRS = false;

            SdlReservation lRes = new SdlReservation();
            SdlWailtlistTransaction lTran = new SdlWailtlistTransaction();

            // doCRS is still false here, so this reads: no guest contact and no account, or no
            // guest contact with at most one room. In either case a contact must be picked, or the
            // reservation is abandoned.
            if(mContact.Row_ContactID <= 0 && mQuote.OtherAccID <= 0 || !doCRS && mContact.Row_ContactID <= 0 && mQuote.AccProducts.Count <= 1)
            {
                SulSearchContactForm lForm = new SulSearchContactForm();
                lForm.ShowDialog(this);
                if (lForm.Contact.Row_ContactID > 0)
                {
                    dataBuffer = null;
                    if (AppConfig.LITE2WEB.LoadContact(lForm.Contact.Row_ContactID, ref dataBuffer))
                    {
                        mem = new MemoryStream(dataBuffer);
                        binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                        mContact = (SdlContact)binFormatter.Deserialize(mem);
                        mem.Close();
                    }
                }
                else
                {
                    MessageBox.Show(this, "No contact selected !",
                                            "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            SdlContact lContact = new SdlContact();

            // A multi-room booking by an account without a guest gets a new contact named after
            // the group, which becomes the first room's contact.
            if (mContact.Row_ContactID <= 0 && mQuote.OtherAccID > 0 && mQuote.AccProducts.Count > 1)
            {
                lContact.LastName = mQuote.GroupName;
                mem = new MemoryStream();
                binFormatter = new BinaryFormatter();
                binFormatter.Serialize(mem, lContact);
                mem.Close();
                dataBuffer = mem.ToArray();
                int outParam = 0;
                AppConfig.LITE2WEB.SaveContact(dataBuffer, out outParam);
                lContact.Row_ContactID = outParam;
                lRes.addContact(lContact.Row_ContactID);
            }
            else
                lRes.addContact(mContact.Row_ContactID);
            // Booked-by contact name, account name and creator name are resolved on the server for
            // display on the reservation; the payer name copies the booked-by contact.
            lRes.BookedByContactPerson = AppConfig.LITE2WEB.GetBookedByContactPersonDisplayName(mQuote.BookedByContactID);            
            lRes.PayByName = lRes.BookedByContactPerson;
            lRes.BookedByName = AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
            lRes.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);
            lRes.Remarks = mQuote.Remarks;
            lRes.DateArrival = mQuote.DateArrival;
            lRes.DateDeparture = mQuote.DateDeparture;
            int bookedByAccID = mQuote.BookedByContactID;
            int firstContactID = lRes.Contacts[0].ContactID;
            lRes.GroupName = "";
            lRes.RateNameID = mQuote.RateNameID;
            bool first = true;
            int rId = 0;
            reserInfo lReserInfo;

            if (mQuote.AccProducts != null)
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                    if (mQuote.AccProducts[i].Accommodation)
                    {
                        // A same-day quote is saved as one night from the arrival date.
                        if (mQuote.DateArrival.Date == mQuote.DateDeparture.Date)
                        {
                            lRes.DateArrival = mQuote.DateArrival;
                            lRes.DateDeparture = mQuote.DateArrival.AddDays(1.0);
                        }
                        
                        // From the second room on, the contact is replaced. A new contact named
                        // after the group is saved for each room, but the guest contact is used
                        // instead when there is no booked-by contact and mContact has a ContactID
                        // other than -1.
                        if (!first)
                        {
                            lRes.clearContacts();
                            lContact.ContactID = -1;
                            lContact.LastName = mQuote.GroupName;
                            mem = new MemoryStream();
                            binFormatter = new BinaryFormatter();
                            binFormatter.Serialize(mem, lContact);
                            mem.Close();
                            dataBuffer = mem.ToArray();
                            int outParam = 0;
                            AppConfig.LITE2WEB.SaveContact(dataBuffer, out outParam);
                            lContact.Row_ContactID = outParam;
                            if (mQuote.BookedByContactID == -1 && mContact.ContactID != -1)
                                lRes.addContact(mContact.Row_ContactID);
                            else
                                lRes.addContact(lContact.Row_ContactID);
                        }                        
                        
                        lRes.ProductID = mQuote.AccProducts[i].ProductID;
                        lRes.Adults = mQuote.AccProducts[i].Adults;
                        lRes.Child1 = mQuote.AccProducts[i].Child1;
                        lRes.Child2 = mQuote.AccProducts[i].Child2;
                        lRes.Child3 = mQuote.AccProducts[i].Child3;
                        lRes.TimeArive = AppConfig.ActiveVenue.TimeArrive;
                        lRes.TimeDepart = AppConfig.ActiveVenue.TimeDepart;
                        // Reset for every room; after the first room it still holds the ID set at
                        // 2099, so each room is saved with -1 as its reservation ID.
                        lRes.Row_ReservationID = -1;
                        
                        mem = new MemoryStream();
                        binFormatter = new BinaryFormatter();
                        binFormatter.Serialize(mem, lRes);
                        dataBuffer = mem.ToArray();
                        mem.Close();
                        // rId receives the new reservation's ID; a failed save adds nothing to
                        // reserList and leaves doCRS as it was.
                        if (AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref rId))
                        {
                            lReserInfo = new reserInfo();
                            lReserInfo.ProductID = lRes.ProductID;
                            lReserInfo.ReservationiD = rId;
                            reserList.Add(lReserInfo);

                            // The first saved room is recorded as a recent folio and, for
                            // multi-room bookings, saved again with GroupFolio set to its own ID
                            // and a group name. A blank quote group name falls back to the guest's
                            // last name. The group name and folio stay on lRes for the later
                            // rooms.
                            if (first)
                            {
                                lRes.Row_ReservationID = rId;
                                AppConfig.addRecentFolio(lRes.Row_ReservationID, AppConfig.ActiveVenueID, lRes.Contacts[0].FirstName,lRes.Contacts[0].LastName ,SdlCache.ActiveUser.UserID);
                                if (mQuote.AccProducts.Count > 1)
                                {
                                    lRes.GroupName = mQuote.GroupName.Trim() != "" ? mQuote.GroupName.Trim() : mContact.LastName;
                                    lRes.GroupFolio = lRes.Row_ReservationID;
                                    mem = new MemoryStream();
                                    binFormatter = new BinaryFormatter();
                                    binFormatter.Serialize(mem, lRes);
                                    dataBuffer = mem.ToArray();
                                    mem.Close();
                                    int outParam = 0;
                                    AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref outParam);
                                }
                            }
                            
                            // Any single successful save is enough for the quote to be deleted
                            // below.
                            doCRS = true;
                        }   
                        first = false;
                    }

            // Opens the first saved reservation; reserList is not empty whenever doCRS is true.
            if (doCRS)
            {
                AppConfig.LITE2WEB.DeleteQuote(mQuote.WaitlistID);
                SulReservationForm lResForm = new SulReservationForm(reserList[0].ReservationiD, false);
                lResForm.ShowDialog(this);
            }
            Close();
        }

        /// <summary>
        /// Reloads the grid from the products when the Guest or Products tab is showing; on the
        /// other tabs it reads the grid as edited. It returns false for an empty table or for any
        /// row whose four counts add up to zero: 1,0,0,0 passes and 0,0,0,0 fails.
        /// </summary>
        private bool checkPax()
        {
            bool lRet = true;
            if (QuoteTabControl.SelectedTab == GuestTabPage || QuoteTabControl.SelectedTab == ProductsTabPage)
                loadPax();
            if (mDataTable.Rows.Count <= 0)
                return false;
            short lAdults = 0;
            short lChild1 = 0;
            short lChild2 = 0;
            short lChild3 = 0;

            if (mDataTable != null)
            {
                foreach (DataRow r in mDataTable.Rows)
                {
                    if (r.ItemArray[3] != System.DBNull.Value)
                        lAdults = Convert.ToInt16(r.ItemArray[3]);
                    else
                        lAdults = 0;
                    if (r.ItemArray[4] != System.DBNull.Value)
                        lChild1 = Convert.ToInt16(r.ItemArray[4]);
                    else
                        lChild1 = 0;
                    if (r.ItemArray[5] != System.DBNull.Value)
                        lChild2 = Convert.ToInt16(r.ItemArray[5]);
                    else
                        lChild2 = 0;
                    if (r.ItemArray[6] != System.DBNull.Value)
                        lChild3 = Convert.ToInt16(r.ItemArray[6]);
                    else
                        lChild3 = 0;
                    if (lAdults + lChild1 + lChild2 + lChild3 == 0)
                    {
                        lRet = false;
                        break;
                    }
                }
            }
            return lRet;
        }

        private void raiseCommission(List<SdlWailtlistTransaction> transList)
        {
        }

        private void removeAllComm(List<SdlWailtlistTransaction> tranArray)
        {
        }

        private void OverrideRateButton_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Picks a guest-type account. Choosing the account already shown changes nothing.
        /// Otherwise it refreshes the company rates for the new name and rebinds the booker, using
        /// the account's first listed contact when there is one.
        /// </summary>
        private void BookByChangeButton_Click(object sender, System.EventArgs e)
        {
            SulAccountsSelectForm lForm = new SulAccountsSelectForm(AccountType.Guest);
            lForm.ShowDialog(this);
            if (lForm.DialogResult == DialogResult.OK)
            {
                // Names are compared, not IDs, so another account with the same name counts as
                // unchanged.
                if (BookByTextBox.Text == lForm.AccountName)
                    return;
                BookByTextBox.Text = lForm.AccountName;                
                getCompanyRateNames();
                if (lForm.AccountContacts.Count > 0)
                {
                    AccountContactsInfo item = (AccountContactsInfo)lForm.AccountContacts[0];
                    changeBookBy(lForm.Row_AccountID, item.Crow_contactID);
                    return;
                }
                changeBookBy(lForm.Row_AccountID);
            }
        }

        /// <summary>
        /// Only a booking account opens its account form. Afterwards the contact box shows the
        /// account's first contact, or blanks when it has none, and the rate resets to the
        /// account's default rate.
        /// </summary>
        private void BookByMoreButton_Click(object sender, System.EventArgs e)
        {
            if (mQuote.OtherAccID > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                SulAccountForm lForm = new SulAccountForm(mQuote.OtherAccID);
                lForm.ShowDialog(this);
                if (lForm.DialogResult == DialogResult.OK)
                    BookByTextBox.Text = lForm.AccountName;
                if (lForm.AccountContacts.Count != 0)
                {
                    AccountContactsInfo item = (AccountContactsInfo)lForm.AccountContacts[0];
                    textBoxBookedByContactName.Text = item.Cname;
                    textBoxBookedByTel.Text = item.Tell;
                }
                else
                {
                    textBoxBookedByContactName.Text = "";
                    textBoxBookedByTel.Text = "";
                }
                getCompanyRateNames();
                // changeRate receives -1 when the account has no default rate, which selects the
                // Custom Rate entry without opening its form.
                changeRate(getCompanyDefaultRateNameID(mQuote.OtherAccID), true, false);
                
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns the first rate in mCompanyRates flagged as default, or -1 when there is none.
        /// The list reflects the account in BookByTextBox, which is why pAccountID is not needed
        /// for the lookup.
        /// </summary>
        private int getCompanyDefaultRateNameID(int pAccountID)
        {
            int rateNameID = -1;
            if (mCompanyRates != null)
            {
                if (mCompanyRates.Count > 0)
                {
                    foreach (SPMS2CRS.SdlAccount.AccountRateNames company in mCompanyRates)
                        if (company.IsDefault)
                        {
                            rateNameID = company.RateNameID;
                            break;
                        }
                }
            }
            return rateNameID;
        }

        /// <summary>
        /// Creates a new guest account; the new account's ID is passed as both the account and the
        /// booked-by contact.
        /// </summary>
        private void BookByAddButton_Click(object sender, System.EventArgs e)
        {
            SulAccountForm lForm = new SulAccountForm(AccountType.Guest);
            lForm.ShowDialog(this);
            if (lForm.DialogResult == DialogResult.OK)
            {
                BookByTextBox.Text = lForm.AccountName;
                changeBookBy(lForm.Row_AccountID, lForm.Row_AccountID);
            }
                        
        }

        private void changeBookBy(int pAccountID)
        {
            changeBookBy(pAccountID, -1);
        }

        /// <summary>
        /// Loads the booker's details into the booked-by box. A guest booking (negative ID) shows
        /// "&lt;Guest&gt;" and disables the box. An account loads the given contact, or the first
        /// of its contacts when none is given. The rate is reset only when the account differs from
        /// the quote's, and the quote always gets the resolved contact ID.
        /// </summary>
        private void changeBookBy(int pAccountID, int pSelectedBookedByContactID)
        {
            // Every negative account ID is normalised to -1 so the quote stores one marker for
            // guest bookings.
            if (pAccountID < 0)
                pAccountID = -1;

            resetBookedByAddress();
            SdlContact lContact = null;
            dataBuffer = null;
            // LoadContact(-1) supplies a blank contact as the starting value, with the venue's
            // default country.
            if (AppConfig.LITE2WEB.LoadContact(-1, ref dataBuffer))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                lContact = (SdlContact)binFormatter.Deserialize(mem);
                mem.Close();
            }
            lContact.AddressCountry = AppConfig.ActiveVenue.DefaultCountry;
            textBoxBookedByTel.Text = "";
            textBoxBookedByFax.Text = "";
            textBoxBookedByCel.Text = "";
            textBoxBookedByEmail.Text = "";
            textBoxBookedByContactName.Text = "";
            // Without an account, no booked-by contact is kept, and Next depends on the guest last
            // name as in loadAll.
            if (pAccountID < 0)
            {
                pSelectedBookedByContactID = -1;
                BookByTextBox.Text = "<Guest>";
                groupBoxBookedBy.Enabled = false;
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            }                
            else
            {
                groupBoxBookedBy.Enabled = true;
                NextButton.Enabled = true;
                SdlAccount lAccount = null;
                if (AppConfig.LITE2WEB.LoadAccount(pAccountID, out dataBuffer))
                {
                    mem = new MemoryStream(dataBuffer);
                    binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    lAccount = (SdlAccount)binFormatter.Deserialize(mem);
                    mem.Close();
                }
                // With no contact given, the account's first contact is used and its ID replaces
                // the missing one.
                if (pSelectedBookedByContactID <= 0)
                {
                    SdlContact[] contactArray = null;
                    dataBuffer = null;
                    if (AppConfig.LITE2WEB.LoadAllAccountContacts(lAccount.Row_AccountID, ref dataBuffer))
                    {
                        MemoryStream lmem = new MemoryStream(dataBuffer);
                        BinaryFormatter lbinFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                        contactArray = (SdlContact[])lbinFormatter.Deserialize(lmem);
                        lmem.Close();
                    }
                    // An account without contacts leaves the booked-by fields blank and the
                    // contact ID at its input value.
                    if (contactArray != null && contactArray.Length > 0)
                    {
                        dataBuffer = null;
                        if (AppConfig.LITE2WEB.LoadContact(contactArray[0].ContactID, ref dataBuffer))
                        {
                            MemoryStream lmem = new MemoryStream(dataBuffer);
                            BinaryFormatter lbinFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                            lContact = (SdlContact)lbinFormatter.Deserialize(lmem);
                            lmem.Close();
                        }
                        textBoxBookedByContactName.Text = lContact.getDisplayName();
                        textBoxBookedByTel.Text = lContact.TellWork;
                        textBoxBookedByFax.Text = lContact.FaxHome;
                        textBoxBookedByCel.Text = lContact.Cell;
                        textBoxBookedByEmail.Text = lContact.Email;
                        pSelectedBookedByContactID = contactArray[0].ContactID;
                        populateBookedByAddress(lContact);
                    }
                }
                else
                {
                    // With a contact given, only that contact is loaded; the account's own contact
                    // list is not read.
                    dataBuffer = null;
                    if (AppConfig.LITE2WEB.LoadContact(pSelectedBookedByContactID, ref dataBuffer))
                    {
                        MemoryStream lmem = new MemoryStream(dataBuffer);
                        BinaryFormatter lbinFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                        lContact = (SdlContact)lbinFormatter.Deserialize(lmem);
                        lmem.Close();
                    }
                    textBoxBookedByContactName.Text = lContact.getDisplayName();
                    textBoxBookedByTel.Text = lContact.TellWork;
                    textBoxBookedByFax.Text = lContact.FaxHome;
                    textBoxBookedByCel.Text = lContact.Cell;
                    textBoxBookedByEmail.Text = lContact.Email;
                    populateBookedByAddress(lContact);
                }

            }

            // changeRate does nothing while mIgnoreEvents is set, so during initialise a loaded
            // quote keeps its stored rate.
            if (mQuote.OtherAccID != pAccountID)
            {
                mQuote.OtherAccID = pAccountID;
                changeRate(getCompanyDefaultRateNameID(pAccountID), true, false);
            }
            mQuote.BookedByContactID = pSelectedBookedByContactID;

            
        }

        /// <summary>
        /// Copies the contact's address parts into the booked-by struct and redraws the address
        /// control.
        /// </summary>
        private void populateBookedByAddress(SdlContact pContact)
        {
            addrBookedBy.Country = pContact.AddressCountry;
            addrBookedBy.Province = pContact.AddressProvince;
            addrBookedBy.City = pContact.AddressCity;
            addrBookedBy.Address = pContact.Address;
            addrBookedBy.Code = pContact.AddressCode;
            sulAddressBookedBy.initialise(addrBookedBy);
        }

        /// <summary>
        /// Rebuilds the rate list. Custom Rate (ID -1) comes first, followed by active rates; for
        /// an account booking, only the rates in mCompanyRates are listed. The quote's rate is
        /// selected when it has one; otherwise the cache default is used, except when fromComboBox
        /// is true. Custom Rate is the fallback selection.
        /// </summary>
        private void PopulateRateCombobox(bool fromComboBox)
        {
            ratePopulated = false;
            if (SdlCache.RateNames == null || SdlCache.RateNames.Length == 0)
            {
                comboBoxRate.Enabled = false;
                return;
            }
            comboBoxRate.Enabled = true;

            comboBoxRate.BeginUpdate();
            comboBoxRate.Items.Clear();

            // Make an item for custom rate.
            SdlDefault.AppConfig.ComboBoxItem lRateItem;
            // ID -1 is what changeRate treats as a request for the custom rate form.
            lRateItem = new SdlDefault.AppConfig.ComboBoxItem();
            lRateItem.ID = -1;
            lRateItem.DisplayText = "Custom Rate";
            comboBoxRate.Items.Add(lRateItem);

            foreach(SdhRateName rateName in SdlCache.RateNames)
                if (rateName.IsActive)
                {
                    // The guest test reads BookByTextBox, so it follows the booker shown on the
                    // form rather than mQuote.OtherAccID.
                    if (!IsGuest(BookByTextBox.Text))
                    {
                        // break, not continue: with no authorised company rates, the loop stops
                        // and only Custom Rate remains.
                        if (mCompanyRates == null || mCompanyRates.Count <= 0)
                            break; // As Company has no rate names - don't display
                        bool IsAuthorisedRateName = false;
                        foreach (SPMS2CRS.SdlAccount.AccountRateNames company in mCompanyRates)
                        {
                            if (company.RateNameID == rateName.RateNameID)
                            {
                                IsAuthorisedRateName = true;
                                break;
                            }
                        }
                        if (!IsAuthorisedRateName) 
                            continue;
                    }

                    lRateItem = new SdlDefault.AppConfig.ComboBoxItem();
                    lRateItem.ID = rateName.RateNameID;
                    lRateItem.DisplayText = rateName.Name;
                    comboBoxRate.Items.Add(lRateItem);

                    // A quote that has a rate selects only that rate, even when the cache default
                    // is also listed.
                    if (mQuote.RateNameID > 0)
                    {
                        if (rateName.RateNameID == mQuote.RateNameID)
                            comboBoxRate.SelectedItem = lRateItem;
                    }
                    else if (rateName.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0
                        && !fromComboBox)
                    {
                       mQuote.RateNameID = lRateItem.ID;
                       comboBoxRate.SelectedItem = lRateItem;
                    }
                }

            // No match selects Custom Rate. Setting SelectedItem raises SelectedIndexChanged,
            // which reaches changeRate and does nothing while mIgnoreEvents is set.
            if (comboBoxRate.SelectedItem == null)
                comboBoxRate.SelectedItem = comboBoxRate.Items[0];

            comboBoxRate.EndUpdate();
            ratePopulated = true;
        }

        /// <summary>
        /// For an account booking, fetches the account's rate names by account name, channel and
        /// venue, and keeps only those flagged IsAuthorised. A failed fetch leaves an empty list; a
        /// guest booking leaves the list unchanged.
        /// </summary>
        private void getCompanyRateNames()
        {
            if (!IsGuest(BookByTextBox.Text))
            {
                byte[] dataBuffer = null;
                MemoryStream lmem = null;
                BinaryFormatter lbinFormatter = null;
                // Locals shadow the shared fields here, so this call leaves dataBuffer, mem and
                // binFormatter untouched.
                if (AppConfig.LITE2WEB.GetAccountRateNamesForReser(BookByTextBox.Text, AppConfig.ActiveChannel.ChannelID, AppConfig.ActiveVenueID, AppConfig.ActiveChannel.IsLiteChannel, ref dataBuffer))
                {
                    lmem = new MemoryStream(dataBuffer);
                    lbinFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mCompanyRates = (List<SPMS2CRS.SdlAccount.AccountRateNames>)lbinFormatter.Deserialize(lmem);
                    lmem.Close();
                    List<SPMS2CRS.SdlAccount.AccountRateNames> authorisedRates = new List<SPMS2CRS.SdlAccount.AccountRateNames>();
                    foreach (SPMS2CRS.SdlAccount.AccountRateNames account in mCompanyRates)
                    {
                        if (account.IsAuthorised)
                            authorisedRates.Add(account);
                    }
                    mCompanyRates = authorisedRates;
                }
                else
                    mCompanyRates = new List<SPMS2CRS.SdlAccount.AccountRateNames>(); 
            }
        }

        private bool IsGuest(System.Windows.Forms.TextBox pTextBox)
        {
            return IsGuest(pTextBox.Text);
        }

        /// <summary>
        /// Null, blank, or the "&lt;Guest&gt;" marker that changeBookBy writes all count as a guest
        /// booking.
        /// </summary>
        private bool IsGuest(string pAccount)
        {
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>")
                return true;
            return false;
        }

        /// <summary>
        /// Sets the quote's rate; nothing happens while mIgnoreEvents is set. Custom Rate (-1) with
        /// showCustomRateForm opens the custom form first and stops if its checks fail. doSearch
        /// selects the matching combo entry. Transaction removal for accommodation confirmation
        /// runs after every change.
        /// </summary>
        private void changeRate(int pRateNameID, bool doSearch, bool showCustomRateForm)
        {
            if (mIgnoreEvents)
                return;

            if (pRateNameID > 1)
                mQuote.RateNameID = -1;

            // Only the combo handler and the Custom Rate button pass true; the account changes
            // pass false, so picking an account never opens the form.
            if(showCustomRateForm)
                if (pRateNameID == -1)
                {
                    // If we select a custom rate then open the custom rate add.
                    if(!openCustomRateForm())
                        return;
                }
            showCustomRateForm = true;

            if (doSearch)
                foreach (SdlDefault.AppConfig.ComboBoxItem temp in comboBoxRate.Items)
                    if (pRateNameID == temp.ID)
                    {
                        // The combo is changed with events suppressed, so its SelectedIndexChanged
                        // does not call changeRate again.
                        mIgnoreEvents = true;
                        comboBoxRate.SelectedItem = temp;
                        mIgnoreEvents = false;
                        break;
                    }
            
            mQuote.RateNameID = pRateNameID;

            deleteAllAccConfTransactions();
        }

        private void getMenuItems()
        {
        }

        private void updateMenu()
        {
        }

        /// <summary>
        /// Creates a guest account and, when its name differs from the current booker and it has
        /// contacts, books with its first contact.
        /// </summary>
        private void ContextMenuClicked(object sender, System.EventArgs e)
        {
            
            SulAccountForm lForm = new SulAccountForm(AccountType.Guest);
            lForm.ShowDialog(this);
            if (lForm.DialogResult == DialogResult.OK)
            {
                if (BookByTextBox.Text == lForm.AccountName)
                    return;
                if (lForm.AccountContacts.Count > 0)
                {
                    AccountContactsInfo item = (AccountContactsInfo)lForm.AccountContacts[0];
                    changeBookBy(item.AccountID, item.Crow_contactID);
                }
            }
        }

        /// <summary>
        /// Keeps departure at least one day after arrival: arrival 10 June with departure 10 June
        /// or earlier becomes departure 11 June and one night.
        /// </summary>
        private void doDates()
        {
            if (DepartureDateTimePicker.Value.Date <= ArrivalDateTimePicker.Value.Date)
            {
                DepartureDateTimePicker.Value = ArrivalDateTimePicker.Value.AddDays(1);
                NightsTextBox.Text = "1";
            }
        }

        /// <summary>
        /// Sets departure from arrival plus the typed nights: arrival 5 June and "3" give 8 June.
        /// Text that is not a number, or a negative count, shows a warning and leaves the dates
        /// unchanged. "0" passes, and doDates then moves the stay to one night.
        /// </summary>
        private void NightsTextBox_Leave(object sender, System.EventArgs e)
        {
            int lNights;
            // A failed parse is mapped to -1 so it takes the same warning path as a negative
            // count.
            if (!int.TryParse(NightsTextBox.Text, out lNights))
                lNights = -1;
            if (lNights < 0)
            {
                MessageBox.Show(this, "Invalid amount of nights specified !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DepartureDateTimePicker.Value = ArrivalDateTimePicker.Value.AddDays(Convert.ToDouble(lNights));
            doDates();
            // Compares against the text after doDates, so "0" rewritten to "1" counts as a change
            // when the old value was 0.
            if (oldNumberOfDays != Convert.ToInt32(NightsTextBox.Text))
                deleteAllAccConfTransactions();
        }

        /// <summary>
        /// Syncs mQuote.AccProducts with the ticked rooms in two passes: ticked rooms missing from
        /// the list are added, then listed rooms no longer ticked are removed. Each removal also
        /// deletes that product's transactions.
        /// </summary>
        private void AccomProductsListView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            bool found = false;
            // Checking against the whole ticked set makes the handler idempotent: a room already
            // in the list is never added twice.
            for (int i = 0; i < AccomProductsListView.CheckedItems.Count; i++)
            {
                found = false;
                if (mQuote.AccProducts != null)
                {
                    for (int j = 0; j < mQuote.AccProducts.Count; j++)
                        if ((int)AccomProductsListView.CheckedItems[i].Tag == mQuote.AccProducts[j].ProductID)
                        {
                            found = true;
                            break;
                        }
                }
                if (!found)
                    addProductToArray((int)AccomProductsListView.CheckedItems[i].Tag);
            }
            // The inner null check is needed because removeProductFromArray sets the list to null
            // when its last room goes.
            if (mQuote.AccProducts != null)
            {
                for (int j = 0; j < mQuote.AccProducts.Count; j++)
                {
                    found = false;
                    if (mQuote.AccProducts != null)
                    {
                        for (int i = 0; i < AccomProductsListView.CheckedItems.Count; i++)
                        {
                            if ((int)AccomProductsListView.CheckedItems[i].Tag == mQuote.AccProducts[j].ProductID)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    if (!found)
                    {
                        removeProductFromArray(mQuote.AccProducts[j].ProductID);
                        // The removal replaces the list, so j = -1 restarts the scan at the first
                        // product.
                        j = -1;
                        if (mQuote.AccProducts == null)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a product with all guest counts at zero. A non-empty list is copied into a new list
        /// with the product appended and then replaces the old one, so no one else holding the old
        /// list sees the change.
        /// </summary>
        private void addProductToArray(int prodID)
        {
            SdhWaitlist.SdhWaitlistProduct prod = new SPMS2CRS.SdhWaitlist.SdhWaitlistProduct();
            prod.ProductID = prodID;
            prod.Adults = 0;
            prod.Child1 = 0;
            prod.Child2 = 0;
            prod.Child3 = 0;
            List<SdhWaitlist.SdhWaitlistProduct> productList = null;
            if (mQuote.AccProducts == null)
            {
                if (mQuote.AccProducts == null)
                    mQuote.AccProducts = new List<SdhWaitlist.SdhWaitlistProduct>();
                mQuote.AccProducts.Add(prod);
            }
            else
            {
                // New list built so AccProducts is replaced rather than changed in place.
                productList = new List<SdhWaitlist.SdhWaitlistProduct>();
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    productList.Add(mQuote.AccProducts[i]);
                }
                productList.Add(prod);
            }
            if (productList != null)
                mQuote.AccProducts = productList;
        }

        private void removeProductFromArray(int pProdID)
        {
            removeProductFromArray(pProdID, mQuote);
        }

        /// <summary>
        /// Removes a product by ID by building a new list, then deletes that product's
        /// transactions. When the only product matches, AccProducts becomes null rather than empty,
        /// which callers treat as no rooms selected.
        /// </summary>
        private void removeProductFromArray(int pProdID, SdhWaitlist pQuote)
        {
            if (pQuote.AccProducts == null)
                return;
            SdhWaitlist.SdhWaitlistProduct[] tempPArray = null;
            // A single product that does not match leaves the list as it is; its transactions for
            // pProdID are still deleted below.
            if (pQuote.AccProducts.Count == 1)
            {
                if (pQuote.AccProducts[0].ProductID == pProdID)
                {
                    pQuote.AccProducts = null;
                    return;
                }
            }
            else if (pQuote.AccProducts.Count > 1)
            {
                // The new array is one shorter than the list, sized for exactly one entry with
                // pProdID.
                int j = 0;
                tempPArray = new SPMS2CRS.SdhWaitlist.SdhWaitlistProduct[pQuote.AccProducts.Count - 1];
                for (int i = 0; i < pQuote.AccProducts.Count; i++)
                {
                    if (pQuote.AccProducts[i].ProductID != pProdID)
                    {
                        tempPArray[j] = pQuote.AccProducts[i];
                        j++;
                    }
                }
            }
            if (tempPArray != null)
            {
                List<SdhWaitlist.SdhWaitlistProduct> productList = new List<SdhWaitlist.SdhWaitlistProduct>(tempPArray);
                pQuote.AccProducts = productList;
            }

            // Runs for every call that got past the null check, after the products list has been
            // updated.
            deleteProductTransactions(pProdID, pQuote);
        }

        private void WaitlistSulEmailDisplayButton_evButtonClick(bool email)
        {
            saveQuote();
        }

        /// <summary>
        /// Same Next rule as loadAll: without an account, a non-blank trimmed last name enables
        /// Next.
        /// </summary>
        private void LastNameTextbox_TextChanged(object sender, EventArgs e)
        {
            if (mQuote.OtherAccID < 0)
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            else
                NextButton.Enabled = true;
        }

        /// <summary>
        /// Saves first and stops, restoring the cursor, if the save fails or no rooms are selected.
        /// It then builds one reservation per product, with room fields and guest counts only for
        /// accommodation products and same-day stays extended to one night, and fetches the quote's
        /// transactions.
        /// </summary>
        private void WordButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            //save current settings
            if (!saveQuote())
            {
                Cursor = Cursors.Default;
                return;
            }

            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Cursor = Cursors.Default;
                return;
            }

            SdlReservation lRes = new SdlReservation();
            SdlWailtlistTransaction lTran = new SdlWailtlistTransaction();
            List<SdlReservation> lreservationList = new List<SdlReservation>();

            int prodCount = mQuote.AccProducts.Count;
            for (int i = 0; i < prodCount; i++)
            {
                lRes = new SdlReservation();
                lRes.GroupName = mQuote.GroupName;
                lRes.addContact(mQuote.ContactID);
                lRes.BookedByContactPerson = AppConfig.LITE2WEB.GetBookedByContactPersonDisplayName(mQuote.BookedByContactID);
                lRes.BookedByName = AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
                lRes.RateNameID = mQuote.RateNameID;
                lRes.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);
                lRes.Remarks = mQuote.Remarks;
                lRes.DateArrival = mQuote.DateArrival;
                lRes.DateDeparture = mQuote.DateDeparture;
                lRes.GroupName = "";
                // Non-accommodation products keep a blank group name and no room fields.
                if (mQuote.AccProducts[i].Accommodation)
                {
                    if (mQuote.DateArrival.Date == mQuote.DateDeparture.Date)
                    {
                        lRes.DateArrival = mQuote.DateArrival;
                        lRes.DateDeparture = mQuote.DateArrival.AddDays(1.0);
                    }
                    lRes.ProductID = mQuote.AccProducts[i].ProductID;
                    lRes.Adults = mQuote.AccProducts[i].Adults;
                    lRes.Child1 = mQuote.AccProducts[i].Child1;
                    lRes.Child2 = mQuote.AccProducts[i].Child2;
                    lRes.Child3 = mQuote.AccProducts[i].Child3;
                    lRes.Row_ReservationID = -1;
                    lRes.GroupName = mContact.LastName;
                    lRes.CRS_GroupID = -1;
                }
                lreservationList.Add(lRes);
            }


            SdlWailtlistTransaction reservation = new SdlWailtlistTransaction();
            List<SdlWailtlistTransaction> transactionList = populateTransactionsList(reservation, mQuote.WaitlistID);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads every user of the active venue on each call and returns the display name of the
        /// matching user; it returns an empty string when none matches or the load fails.
        /// </summary>
        private string getQuoteUserCreatedDisplayName(int pQuoteUserID)
        {
            string lRessponsableName = "";

            dataBuffer = null;
            if (AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref dataBuffer))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                // The reply is an SdlUser array, searched in order until the first match.
                SdlUser[] users = (SdlUser[])binFormatter.Deserialize(mem);
                mem.Close();

                foreach(SdlUser user in users)
                    if (user.UserID == pQuoteUserID)
                    {
                        lRessponsableName = user.DisplayName;
                        break;
                    }
            }
            return lRessponsableName;
        }

        /// <summary>
        /// Serializes pTran as the request buffer that GetQuoteTransactions takes by ref and
        /// replaces with its reply. It always returns a list, empty when the call fails.
        /// </summary>
        private List<SdlWailtlistTransaction> populateTransactionsList(SdlWailtlistTransaction pTran, int pWaitlistID)
        {
            List<SdlWailtlistTransaction> lTrans = new List<SdlWailtlistTransaction>();
            mem = new MemoryStream();
            binFormatter = new BinaryFormatter();
            binFormatter.Serialize(mem, pTran);
            dataBuffer = mem.ToArray();
            mem.Close();
            if (AppConfig.LITE2WEB.GetQuoteTransactions(ref dataBuffer, pWaitlistID))
            {
                mem = new MemoryStream(dataBuffer);
                binFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                lTrans = (List<SdlWailtlistTransaction>)binFormatter.Deserialize(mem);
                mem.Close();
            }
            return lTrans;
        }

        /// <summary>
        /// Switches the whole form to another venue and reloads everything that depends on it.
        /// mIgnoreEvents is held high during the reload so the selections made inside these calls,
        /// including the venue combo itself, do not rerun this handler or changeRate.
        /// </summary>
        private void comboBoxVenues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxVenues.SelectedItem == null || mIgnoreEvents)
                return;
            SdlDefault.AppConfig.ComboBoxItem lItem = (SdlDefault.AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem;
            // Picking the venue already active does nothing, so reselecting it triggers no reload.
            if (lItem.ID != AppConfig.ActiveVenueID)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Create cache system and load venue info into it
                SdlCache.SetActiveVenue(lItem.ID);
                mQuote.VenueID = lItem.ID;
                // The pax grid headers are not rebuilt here, because createGridColumns runs only
                // once per form.
                mIgnoreEvents = true;
                PopuLateTitlesComboBox();
                loadBusinessSource();
                loadVenueSelectComboBox();
                getCompanyRateNames();
                PopulateRateCombobox(false);
                loadAccommodation();
                mIgnoreEvents = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Finds the booking account by the name in BookByTextBox, channel and venue. When found,
        /// it lets the user pick one of its contacts and rebinds the booker with that contact.
        /// </summary>
        private void buttonBookedByChange_Click(object sender, System.EventArgs e)
        {            
            int AccID = AppConfig.LITE2WEB.GetRow_AccountID(AppConfig.ActiveChannel.IsLiteChannel, BookByTextBox.Text, AppConfig.ChannelID, AppConfig.ActiveVenueID);
            if (AccID > 0)
            {
                SulAccountContactsSelectForm lForm = new SulAccountContactsSelectForm(AccID);
                lForm.ShowDialog(this);
                if (lForm.DialogResult == DialogResult.OK)
                {
                    AccountContactsInfo info = lForm.info;
                    textBoxBookedByContactName.Text = info.Cname;
                    textBoxBookedByTel.Text = info.Tell;
                    changeBookBy(info.AccountID, info.Crow_contactID);
                }
            }

        }

        /// <summary>
        /// Opens the booked-by contact in the search form and then reloads the booker from the
        /// stored IDs whatever the dialog result, so edits made in the dialog appear.
        /// </summary>
        private void buttonBookedByMore_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SulSearchContactForm lForm = new SulSearchContactForm(mQuote.BookedByContactID, mQuote.OtherAccID);
            lForm.ShowDialog(this);
            changeBookBy(mQuote.OtherAccID, mQuote.BookedByContactID);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Requests the custom rate (-1) with a combo search and the custom form.
        /// </summary>
        private void CustomRateButton_Click(object sender, EventArgs e)
        {
            changeRate(-1, true, true);
        }

        /// <summary>
        /// Opens the custom rate form only when rooms are selected, a multi-room quote has a group
        /// name, and every room has guests. It returns true even if the form was abandoned, so
        /// changeRate still stores the custom rate.
        /// </summary>
        private bool openCustomRateForm()
        {
            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (mQuote.GroupName.Length < 1 && mQuote.AccProducts.Count > 1)
            {
                MessageBox.Show(this, "Please enter the Group Name !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (!checkPax())
            {
                MessageBox.Show(this, "Number of guests are zero in some reservations !",
                    "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                QuoteTabControl.SelectedTab = PaxTabPage;
                PaxTabPage.Show();
                return false;
            }

            SuhCustomRateForm lForm = new SuhCustomRateForm(mQuote, customRate);
            lForm.ShowDialog();

            // Any result except Abort keeps the form's custom rate; Abort keeps the previous one.
            if (lForm.DialogResult != DialogResult.Abort)
            {
                customRate = lForm.customRate;
            }

            return true;
        }

        /// <summary>
        /// doSearch is false because the combo already shows the chosen item; showCustomRateForm is
        /// true so choosing Custom Rate opens its form.
        /// </summary>
        private void comboBoxRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            changeRate(((SdlDefault.AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID, false, true);
        }

        private void GroupNameTextBox_Leave(object sender, EventArgs e)
        {
            mQuote.GroupName = GroupNameTextBox.Text;
        }

        /// <summary>
        /// Shared by both pickers: it captures the dates before a drop-down opens so
        /// ArrivalDateTimePicker_CloseUp can tell whether either date changed.
        /// </summary>
        private void ArrivalDateTimePicker_DropDown(object sender, EventArgs e)
        {
            oldArrivalDate = ArrivalDateTimePicker.Value.Date;
            oldDepartDate = DepartureDateTimePicker.Value.Date;
        }

        /// <summary>
        /// A failed parse stores 0.
        /// </summary>
        private void NightsTextBox_Enter(object sender, EventArgs e)
        {
            int.TryParse(NightsTextBox.Text, out oldNumberOfDays);
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Returns unless the transaction list is loaded and a row is selected.
            if (mTrans == null || TranListView.SelectedItems.Count <= 0)
                return;

            SdlReservation res = new SdlReservation();
            res.Row_ReservationID = mQuote.WaitlistID;
            res.addContact(mQuote.ContactID);
            res.BookedByName = AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
            res.RateNameID = mQuote.RateNameID;
            res.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);
            res.GroupName = mQuote.GroupName;
            res.Remarks = mQuote.Remarks;
            res.DateArrival = mQuote.DateArrival;
            res.DateDeparture = mQuote.DateDeparture;
            for (int i = 0; i < TranListView.SelectedItems.Count; i++)
                foreach (SdlWailtlistTransaction tran in mTrans)
                {
                    if (((SdlWailtlistTransaction)TranListView.SelectedItems[i].Tag).TransactionID == tran.TransactionID)
                    {
                        SdlWailtlistTransaction mTran = (SdlWailtlistTransaction)TranListView.SelectedItems[0].Tag;
                    }
                }
            loadTrans();
        }

        /// <summary>
        /// Fills the business source combo from the cached referrals and shows the quote's referral
        /// by name. A quote without a referral shows "&lt; Unspecified &gt;" when no name matched.
        /// </summary>
        private void loadBusinessSource()
        {
            if (SdlCache.Referrals == null)
                return;
            BusinessSourceComboBox.BeginUpdate();
            BusinessSourceComboBox.Items.Clear();
            if (SdlCache.Referrals != null)
            {
                SdlDefault.AppConfig.ComboBoxItem comboBoxItem;
                foreach (SPMS2CRS.SdlReferral referral in SdlCache.Referrals)
                {
                    comboBoxItem.DisplayText = referral.Name;
                    comboBoxItem.ID = referral.ReferralID;
                    BusinessSourceComboBox.Items.Add(comboBoxItem);
                    if (mQuote.ReferralID == comboBoxItem.ID)
                        BusinessSourceComboBox.Text = comboBoxItem.DisplayText;
                }
                // Matching is by ID while filling, but BusinessSourceComboBox_Leave later matches
                // by the displayed name.
                if (mQuote.ReferralID <= 0 && string.IsNullOrEmpty(BusinessSourceComboBox.Text))
                    BusinessSourceComboBox.Text = "< Unspecified >";
            }
            BusinessSourceComboBox.EndUpdate();
        }

        /// <summary>
        /// Stores the referral whose name exactly matches the typed text. An unknown name can be
        /// saved as a new referral, after which the cache is reloaded and the new ID is found by
        /// name. Answering No leaves the quote's referral unchanged.
        /// </summary>
        private void BusinessSourceComboBox_Leave(object sender, EventArgs e)
        {
            if (SdlCache.Referrals == null)
                return;

            foreach (SdlReferral referral in SdlCache.Referrals)
            {
                if (referral.Name == BusinessSourceComboBox.Text)
                {
                    mQuote.ReferralID = referral.ReferralID;
                    return;
                }
            }

            // Any text without an exact match reaches this question, including the "< Unspecified
            // >" placeholder.
            if (MessageBox.Show(this, String.Format("Save {0} as a new Business Source ?", BusinessSourceComboBox.Text),
                "Business Source", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                SPMS2CRS.SdlReferral buff = new SPMS2CRS.SdlReferral();
                buff.ReferralID = -1;
                buff.Name = BusinessSourceComboBox.Text.Trim();
                mem = new MemoryStream();
                binFormatter = new BinaryFormatter();
                binFormatter.Serialize(mem, buff);
                dataBuffer = mem.ToArray();
                mem.Close();
                if (AppConfig.LITE2WEB.SaveReferral(dataBuffer))
                {
                    SdlCache.ReloadReferrals();
                    if (SdlCache.Referrals != null)
                        foreach (SdlReferral referral in SdlCache.Referrals)
                            if (referral.Name == buff.Name)
                            {
                                buff.ReferralID = referral.ReferralID;
                                break;
                            }
                }
                // When the save fails or the name is not found after reloading, the quote gets -1
                // from the new referral.
                mQuote.ReferralID = buff.ReferralID;
            }
            // The combo is refilled after a new entry is offered, so it shows the referral list as
            // cached now.
            loadBusinessSource();
            return;
        }

        #endregion
    }
}
