/*
 * Edits one named month rate in a Windows Forms control. A list shows room types or product items,
 * and a grid shows 31 day rows for the selected item, with rate columns that follow the sliding,
 * per-person or per-unit choice. initialise downloads the current month's SdhRate through
 * AppConfig.LITE2WEB. loadData and loadTempData reconcile it with the id lists that callers add
 * and flatten it into mRatesDataTable. Grid edits and copy tools change that table, and doSave
 * writes each 31-row block back into the model before uploading both the rate name and the month
 * rates as BinaryFormatter byte arrays. Import and copy reuse one month's values for other months,
 * and mIgnoreEvents keeps every handler idle until initialise has finished.
 */
namespace ElteZo {
    using System;
    using System.IO;
    using System.Text;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Collections.Generic;
    using System.Linq;

    using SdlDefault;
    using SPMS2CRS;
    /// <summary>
    /// Keeps two copies of the rate data: mMonthRates is the model and mRatesDataTable is its
    /// editable flat form. Values move from model to table in loadData, and from table back to
    /// model in doSave and CopyTypeButton_Click. Rate type and quantity are different: the radio
    /// handlers and the quantity handler write them straight into mMonthRates, and they are not
    /// read back from the table on save.
    /// </summary>
    public class SulMonthRates : UserControl {
        #region Variables
        /// <summary>
        /// Used by CopyRatesValues. Left and Right fill the rate columns of one day row, and Down
        /// and Up fill one column across the days of the selected item.
        /// </summary>
        private enum Direction { Left, Right, Down, Up }
        /// <summary>
        /// Rate name record that doSave fills from the text boxes and uploads. After a successful
        /// save it is replaced by the cached entry that matches the venue, name and description.
        /// </summary>
        private SdhRateName mRateName;
        /// <summary>
        /// Flat grid source with 16 fixed columns and 31 rows per rate value, one for each day 1 to
        /// 31 whatever the month's length, in mRateVals order. doSave and CopyTypeButton_Click rely
        /// on this layout: rows i*31 to i*31+30 form the i-th block, so three room types give 93
        /// rows and three blocks.
        /// </summary>
        DataTable mRatesDataTable = new DataTable();
        /// <summary>
        /// The grid binds to this view over mRatesDataTable. Its RowFilter narrows it to the 31
        /// rows of the selected item. After direct row edits the code assigns the filter to itself
        /// so the view is rebuilt.
        /// </summary>
        DataView mRatesDataView;
        DataGridTableStyle mRatesTableStyle = new DataGridTableStyle();
        /// <summary>
        /// mSaveMonth and mSaveYear hold the month and year that doSave stamps on each rate value.
        /// The combo handlers update them only after loadData has run. Import and copy use them as
        /// the current month when they compare day counts.
        /// </summary>
        private int mSaveMonth;
        private int mSaveYear;
        /// <summary>
        /// Starts as true, so handlers raised while InitializeComponent and initialise set the
        /// combos and radio buttons return at once. initialise clears it at its end.
        /// </summary>
        bool mIgnoreEvents = true;
        /// <summary>
        /// When true, the control works with room types keyed by ProductTypeID (table column 2);
        /// when false, with products keyed by ProductID (column 1). loadData switches to false when
        /// mProductTypes is null or empty.
        /// </summary>
        private bool mIsAccom = true;
        /// <summary>
        /// Set by initialise and written into the rate name and the rate values on save. In product
        /// mode it shows the quantity combo instead of the sliding option, and loadData then also
        /// needs SdlCache.Products.
        /// </summary>
        private bool mIsPackage;
        /// <summary>
        /// Holds the Tag of the list item last clicked. Zero means none; otherwise loadData selects
        /// that item again after a reload.
        /// </summary>
        int mLastVal = 0;

        /// <summary>
        /// Rate model for the month being shown. initialise, loadTempData and ImportButton_Click
        /// replace it with deserialized downloads, and CopyButton_Click retargets its month and
        /// year in place.
        /// </summary>
        SdhRate mMonthRates;
        /// <summary>
        /// Product ids added through addProduct and kept free of duplicates there. loadTempData
        /// drops rate values whose product id is not in this list and adds entries for ids that are
        /// missing.
        /// </summary>
        List<int> mProducts;
        /// <summary>
        /// Room type ids added through addProductType, kept free of duplicates. A null or empty
        /// list puts loadData into product mode.
        /// </summary>
        List<int> mProductTypes;

        private System.Windows.Forms.ComboBox YearCombo;
        private System.Windows.Forms.ComboBox MonthCombo;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem CopyRightMenuItem;
        private System.Windows.Forms.Button MonthBackButton;
        private System.Windows.Forms.Button MonthNextButton;
        private System.Windows.Forms.Button ImportButton;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.RadioButton SlidingRadioButton;
        private System.Windows.Forms.RadioButton PerPersonRadioButton;
        private System.Windows.Forms.RadioButton PerUnitRadioButton;
        private System.Windows.Forms.DataGrid RatesDataGrid;
        private System.Windows.Forms.TextBox NametextBox;
        private System.Windows.Forms.TextBox DescTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label DescLabel;
        private System.Windows.Forms.Button AccountsButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.ListView ProductListView;
        private System.Windows.Forms.ColumnHeader typeColumnHeader;
        private System.Windows.Forms.Button CopyRightButton;
        private System.Windows.Forms.Button CopyLeftButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuItem CopyLeftMenuItem;
        private System.Windows.Forms.MenuItem CopyDownMenuItem;
        private System.Windows.Forms.Button CopyDownButton;
        private System.Windows.Forms.MenuItem CopyUpMenuItem;
        private System.Windows.Forms.Button CopyUpButton;
        private System.Windows.Forms.Button CopyTypeButton;
        /// <summary>
        /// Wait dialog that import and copy create; each of their result paths closes it with kill
        /// before showing a message.
        /// </summary>
        SulWaitDiag splash;
        private ComboBox QuantityComboBox;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Becomes false after a successful download in initialise or after a save that finds its
        /// rate name again in the cache. While false, loadTempData downloads the selected month on
        /// every reload.
        /// </summary>
        bool isNewRate = true;
        #endregion
        #region Constructor

        public SulMonthRates() {
            InitializeComponent();
            this.ImportButton.Enabled = false;//Let it always be disabled until the user selects a month (To precent ArgumentOutOfRangeException)
            this.CopyButton.Enabled = false;//idem
        }
        #endregion
        #region Public Methods
        public void initialise(int rateNameID, bool isPackage) {
            Cursor = Cursors.WaitCursor;
            // Blocks the combo handlers while the month and year are set below, so loadData cannot
            // run before mMonthRates exists.
            mIgnoreEvents = true;
            mSaveMonth = DateTime.Today.Month;
            mSaveYear = DateTime.Today.Year;
            YearCombo.Text = mSaveYear.ToString();
            // SelectedIndex is zero-based, so month 1 maps to index 0 and December to 11.
            MonthCombo.SelectedIndex = mSaveMonth - 1;
            mIsAccom = true;
            mIsPackage = isPackage;
            if (rateNameID > 0) {
                //Download the rates from the central DB
                byte[] buffer = null;


                // Fetches only the current month of this rate name. On success the buffer is
                // deserialized with ResponseDataBinder into mMonthRates. A failed download leaves
                // an empty SdhRate that is treated as new, so loadTempData will not try to
                // download it again.
                if (AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenue.VenueID, AppConfig.ActiveChannel.ChannelID, this.mSaveMonth, this.mSaveYear, rateNameID, out buffer)) {
                    MemoryStream ms = new MemoryStream(buffer);
                    BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mMonthRates = (SdhRate)bf.Deserialize(ms);
                    ms.Close();
                    isNewRate = false;
                }
                else {
                    mMonthRates = new SdhRate();
                    isNewRate = true;
                }
            }
            else {
                mMonthRates = new SdhRate();
                isNewRate = true;
            }
            if (this.mMonthRates == null) { return; }
            // Starts from a blank SdhRateName, so the text boxes and later saves still have an
            // object when the id is not positive or is missing from SdlCache.RateNames.
            this.mRateName = new SdhRateName();
            if (rateNameID > 0 && SdlCache.RateNames != null) {
                foreach (SdhRateName rn in SdlCache.RateNames) {
                    if (rn.RateNameID == rateNameID) {
                        mRateName = rn;
                        break;
                    }
                }
            }
            this.NametextBox.Text = mRateName.Name;
            this.DescTextBox.Text = mRateName.Description;
            // A non-positive id stands for a new rate, so the name and description start empty
            // even if the blank record holds values.
            if (rateNameID <= 0) {
                this.NametextBox.Text = "";
                this.DescTextBox.Text = "";
            }
            mSaveMonth = DateTime.Today.Month;
            mSaveYear = DateTime.Today.Year;
            YearCombo.Text = DateTime.Today.Year.ToString();
            MonthCombo.SelectedIndex = DateTime.Today.Month - 1;
            // Builds the table columns and the view only on the first call; later calls return at
            // once because the table already has columns.
            createGridColumns();
            // From here on, list, combo, radio and quantity events reach their handlers. The grid
            // stays empty until loadData runs.
            mIgnoreEvents = false;
            Cursor = Cursors.Default;
        }
        #endregion
        #region Disposing Stuff

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulMonthRates));
            this.YearCombo = new System.Windows.Forms.ComboBox();
            this.MonthCombo = new System.Windows.Forms.ComboBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.CopyLeftMenuItem = new System.Windows.Forms.MenuItem();
            this.CopyRightMenuItem = new System.Windows.Forms.MenuItem();
            this.CopyDownMenuItem = new System.Windows.Forms.MenuItem();
            this.CopyUpMenuItem = new System.Windows.Forms.MenuItem();
            this.MonthBackButton = new System.Windows.Forms.Button();
            this.MonthNextButton = new System.Windows.Forms.Button();
            this.ImportButton = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.SlidingRadioButton = new System.Windows.Forms.RadioButton();
            this.PerPersonRadioButton = new System.Windows.Forms.RadioButton();
            this.PerUnitRadioButton = new System.Windows.Forms.RadioButton();
            this.RatesDataGrid = new System.Windows.Forms.DataGrid();
            this.NametextBox = new System.Windows.Forms.TextBox();
            this.DescTextBox = new System.Windows.Forms.TextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.DescLabel = new System.Windows.Forms.Label();
            this.AccountsButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ProductListView = new System.Windows.Forms.ListView();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CopyRightButton = new System.Windows.Forms.Button();
            this.CopyLeftButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CopyDownButton = new System.Windows.Forms.Button();
            this.CopyUpButton = new System.Windows.Forms.Button();
            this.CopyTypeButton = new System.Windows.Forms.Button();
            this.QuantityComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.RatesDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // YearCombo
            // 
            resources.ApplyResources(this.YearCombo, "YearCombo");
            this.YearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearCombo.Items.AddRange(new object[] {
            resources.GetString("YearCombo.Items"),
            resources.GetString("YearCombo.Items1"),
            resources.GetString("YearCombo.Items2"),
            resources.GetString("YearCombo.Items3"),
            resources.GetString("YearCombo.Items4"),
            resources.GetString("YearCombo.Items5"),
            resources.GetString("YearCombo.Items6"),
            resources.GetString("YearCombo.Items7"),
            resources.GetString("YearCombo.Items8"),
            resources.GetString("YearCombo.Items9"),
            resources.GetString("YearCombo.Items10"),
            resources.GetString("YearCombo.Items11"),
            resources.GetString("YearCombo.Items12"),
            resources.GetString("YearCombo.Items13"),
            resources.GetString("YearCombo.Items14"),
            resources.GetString("YearCombo.Items15"),
            resources.GetString("YearCombo.Items16"),
            resources.GetString("YearCombo.Items17"),
            resources.GetString("YearCombo.Items18"),
            resources.GetString("YearCombo.Items19"),
            resources.GetString("YearCombo.Items20")});
            this.YearCombo.Name = "YearCombo";
            this.YearCombo.SelectedIndexChanged += new System.EventHandler(this.YearCombo_SelectedIndexChanged);
            // 
            // MonthCombo
            // 
            resources.ApplyResources(this.MonthCombo, "MonthCombo");
            this.MonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MonthCombo.Items.AddRange(new object[] {
            resources.GetString("MonthCombo.Items"),
            resources.GetString("MonthCombo.Items1"),
            resources.GetString("MonthCombo.Items2"),
            resources.GetString("MonthCombo.Items3"),
            resources.GetString("MonthCombo.Items4"),
            resources.GetString("MonthCombo.Items5"),
            resources.GetString("MonthCombo.Items6"),
            resources.GetString("MonthCombo.Items7"),
            resources.GetString("MonthCombo.Items8"),
            resources.GetString("MonthCombo.Items9"),
            resources.GetString("MonthCombo.Items10"),
            resources.GetString("MonthCombo.Items11")});
            this.MonthCombo.Name = "MonthCombo";
            this.MonthCombo.SelectedIndexChanged += new System.EventHandler(this.MonthCombo_SelectedIndexChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CopyLeftMenuItem,
            this.CopyRightMenuItem,
            this.CopyDownMenuItem,
            this.CopyUpMenuItem});
            // 
            // CopyLeftMenuItem
            // 
            this.CopyLeftMenuItem.Index = 0;
            resources.ApplyResources(this.CopyLeftMenuItem, "CopyLeftMenuItem");
            this.CopyLeftMenuItem.Click += new System.EventHandler(this.CopyLeftMenuItem_Click);
            // 
            // CopyRightMenuItem
            // 
            this.CopyRightMenuItem.Index = 1;
            resources.ApplyResources(this.CopyRightMenuItem, "CopyRightMenuItem");
            this.CopyRightMenuItem.Click += new System.EventHandler(this.CopyRightMenuItem_Click);
            // 
            // CopyDownMenuItem
            // 
            this.CopyDownMenuItem.Index = 2;
            resources.ApplyResources(this.CopyDownMenuItem, "CopyDownMenuItem");
            this.CopyDownMenuItem.Click += new System.EventHandler(this.CopyDownMenuItem_Click);
            // 
            // CopyUpMenuItem
            // 
            this.CopyUpMenuItem.Index = 3;
            resources.ApplyResources(this.CopyUpMenuItem, "CopyUpMenuItem");
            this.CopyUpMenuItem.Click += new System.EventHandler(this.CopyUpMenuItem_Click);
            // 
            // MonthBackButton
            // 
            resources.ApplyResources(this.MonthBackButton, "MonthBackButton");
            this.MonthBackButton.Name = "MonthBackButton";
            this.MonthBackButton.Click += new System.EventHandler(this.MonthBackButton_Click);
            // 
            // MonthNextButton
            // 
            resources.ApplyResources(this.MonthNextButton, "MonthNextButton");
            this.MonthNextButton.Name = "MonthNextButton";
            this.MonthNextButton.Click += new System.EventHandler(this.MonthNextButton_Click);
            // 
            // ImportButton
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // CopyButton
            // 
            resources.ApplyResources(this.CopyButton, "CopyButton");
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // SlidingRadioButton
            // 
            resources.ApplyResources(this.SlidingRadioButton, "SlidingRadioButton");
            this.SlidingRadioButton.Checked = true;
            this.SlidingRadioButton.Name = "SlidingRadioButton";
            this.SlidingRadioButton.TabStop = true;
            this.SlidingRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
            // 
            // PerPersonRadioButton
            // 
            resources.ApplyResources(this.PerPersonRadioButton, "PerPersonRadioButton");
            this.PerPersonRadioButton.Name = "PerPersonRadioButton";
            this.PerPersonRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
            // 
            // PerUnitRadioButton
            // 
            resources.ApplyResources(this.PerUnitRadioButton, "PerUnitRadioButton");
            this.PerUnitRadioButton.Name = "PerUnitRadioButton";
            this.PerUnitRadioButton.CheckedChanged += new System.EventHandler(this.SlidingRadioButton_CheckedChanged);
            // 
            // RatesDataGrid
            // 
            resources.ApplyResources(this.RatesDataGrid, "RatesDataGrid");
            this.RatesDataGrid.CaptionVisible = false;
            this.RatesDataGrid.DataMember = "";
            this.RatesDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.RatesDataGrid.Name = "RatesDataGrid";
            this.RatesDataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RatesDataGrid_MouseUp);
            // 
            // NametextBox
            // 
            resources.ApplyResources(this.NametextBox, "NametextBox");
            this.NametextBox.Name = "NametextBox";
            // 
            // DescTextBox
            // 
            resources.ApplyResources(this.DescTextBox, "DescTextBox");
            this.DescTextBox.Name = "DescTextBox";
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // DescLabel
            // 
            resources.ApplyResources(this.DescLabel, "DescLabel");
            this.DescLabel.Name = "DescLabel";
            // 
            // AccountsButton
            // 
            resources.ApplyResources(this.AccountsButton, "AccountsButton");
            this.AccountsButton.Name = "AccountsButton";
            this.AccountsButton.Click += new System.EventHandler(this.AccountsButton_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ProductListView
            // 
            resources.ApplyResources(this.ProductListView, "ProductListView");
            this.ProductListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.typeColumnHeader});
            this.ProductListView.FullRowSelect = true;
            this.ProductListView.GridLines = true;
            this.ProductListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ProductListView.HideSelection = false;
            this.ProductListView.MultiSelect = false;
            this.ProductListView.Name = "ProductListView";
            this.ProductListView.UseCompatibleStateImageBehavior = false;
            this.ProductListView.View = System.Windows.Forms.View.Details;
            this.ProductListView.SelectedIndexChanged += new System.EventHandler(this.ProductListView_SelectedIndexChanged);
            this.ProductListView.Click += new System.EventHandler(this.ProductListView_Click);
            // 
            // typeColumnHeader
            // 
            resources.ApplyResources(this.typeColumnHeader, "typeColumnHeader");
            // 
            // CopyRightButton
            // 
            resources.ApplyResources(this.CopyRightButton, "CopyRightButton");
            this.CopyRightButton.Name = "CopyRightButton";
            this.CopyRightButton.Click += new System.EventHandler(this.CopyRightButton_Click);
            // 
            // CopyLeftButton
            // 
            resources.ApplyResources(this.CopyLeftButton, "CopyLeftButton");
            this.CopyLeftButton.Name = "CopyLeftButton";
            this.CopyLeftButton.Click += new System.EventHandler(this.CopyLeftButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CopyDownButton
            // 
            resources.ApplyResources(this.CopyDownButton, "CopyDownButton");
            this.CopyDownButton.Name = "CopyDownButton";
            this.CopyDownButton.Click += new System.EventHandler(this.CopyDownButton_Click);
            // 
            // CopyUpButton
            // 
            resources.ApplyResources(this.CopyUpButton, "CopyUpButton");
            this.CopyUpButton.Name = "CopyUpButton";
            this.CopyUpButton.Click += new System.EventHandler(this.CopyUpButton_Click);
            // 
            // CopyTypeButton
            // 
            resources.ApplyResources(this.CopyTypeButton, "CopyTypeButton");
            this.CopyTypeButton.Name = "CopyTypeButton";
            this.CopyTypeButton.Click += new System.EventHandler(this.CopyTypeButton_Click);
            // 
            // QuantityComboBox
            // 
            this.QuantityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.QuantityComboBox.FormattingEnabled = true;
            this.QuantityComboBox.Items.AddRange(new object[] {
            resources.GetString("QuantityComboBox.Items"),
            resources.GetString("QuantityComboBox.Items1"),
            resources.GetString("QuantityComboBox.Items2"),
            resources.GetString("QuantityComboBox.Items3"),
            resources.GetString("QuantityComboBox.Items4"),
            resources.GetString("QuantityComboBox.Items5"),
            resources.GetString("QuantityComboBox.Items6"),
            resources.GetString("QuantityComboBox.Items7"),
            resources.GetString("QuantityComboBox.Items8"),
            resources.GetString("QuantityComboBox.Items9"),
            resources.GetString("QuantityComboBox.Items10"),
            resources.GetString("QuantityComboBox.Items11"),
            resources.GetString("QuantityComboBox.Items12")});
            resources.ApplyResources(this.QuantityComboBox, "QuantityComboBox");
            this.QuantityComboBox.Name = "QuantityComboBox";
            this.QuantityComboBox.SelectedIndexChanged += new System.EventHandler(this.QuantityComboBox_SelectedIndexChanged);
            // 
            // SulMonthRates
            // 
            this.Controls.Add(this.CopyTypeButton);
            this.Controls.Add(this.YearCombo);
            this.Controls.Add(this.MonthCombo);
            this.Controls.Add(this.MonthBackButton);
            this.Controls.Add(this.MonthNextButton);
            this.Controls.Add(this.CopyUpButton);
            this.Controls.Add(this.CopyDownButton);
            this.Controls.Add(this.PerUnitRadioButton);
            this.Controls.Add(this.PerPersonRadioButton);
            this.Controls.Add(this.CopyLeftButton);
            this.Controls.Add(this.CopyRightButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.AccountsButton);
            this.Controls.Add(this.DescLabel);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.DescTextBox);
            this.Controls.Add(this.NametextBox);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.RatesDataGrid);
            this.Controls.Add(this.ProductListView);
            this.Controls.Add(this.SlidingRadioButton);
            this.Controls.Add(this.QuantityComboBox);
            this.Controls.Add(this.label1);
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(690, 290);
            this.Name = "SulMonthRates";
            ((System.ComponentModel.ISupportInitialize)(this.RatesDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region DataGrid Handling
        /// <summary>
        /// Defines the 16 columns in the order loadData fills its value array. Indexes 0 to 3 are
        /// ids and the rate type, 4 is the day, 5 to 10 the sliding group, 11 the unit rate and 12
        /// to 15 the per-person group. The rest of the code addresses cells by these indexes.
        /// </summary>
        void createGridColumns() {
            if (mRatesDataTable.Columns.Count > 0) { return; }

            mRatesTableStyle.MappingName = RatesDataGrid.DataMember;
            RatesDataGrid.TableStyles.Add(mRatesTableStyle);


            mRatesDataTable.Columns.Add(new DataColumn("MonthRateID", typeof(int)));
            mRatesDataTable.Columns.Add(new DataColumn("ProductID", typeof(int)));
            mRatesDataTable.Columns.Add(new DataColumn("ProductTypeID", typeof(int)));
            mRatesDataTable.Columns.Add(new DataColumn("RateType", typeof(int)));
            mRatesDataTable.Columns.Add(new DataColumn("Day", typeof(string)));
            mRatesDataTable.Columns.Add(new DataColumn("Single", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Sharing", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("ExtraAdult", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child1", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child2", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child3", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Unit", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Adultpp", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child1pp", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child2pp", typeof(decimal)));
            mRatesDataTable.Columns.Add(new DataColumn("Child3pp", typeof(decimal)));

            // With adding and deleting blocked, the fixed 31-row blocks that doSave and
            // CopyTypeButton_Click index into stay intact.
            mRatesDataView = new DataView(mRatesDataTable);
            mRatesDataView.AllowDelete = false;
            mRatesDataView.AllowNew = false;
            addStyles();
        }


        /// <summary>
        /// Rebuilds every column style from the current radio state. A width of 0 hides a column,
        /// so the four id columns are always hidden and Day shows narrow and read-only. Only the
        /// group for the checked rate type is editable and visible; with PerUnit checked, for
        /// example, only Day and Unit show. loadData and refreshRatesData call it, so a radio
        /// change shows on the next refresh.
        /// </summary>
        void addStyles() {
            DataGridTextBoxColumn textCol;

            // Both collections are cleared first because the same table style object is added to
            // the grid again at the end of each call.
            mRatesTableStyle.GridColumnStyles.Clear();
            RatesDataGrid.TableStyles.Clear();

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "MonthRateID";
            textCol.Width = 0;
            textCol.ReadOnly = true;
            textCol.HeaderText = "MonthRateID";
            textCol.Alignment = HorizontalAlignment.Left;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "ProductID";
            textCol.Width = 0;
            textCol.ReadOnly = true;
            textCol.HeaderText = "ProductID";
            textCol.Alignment = HorizontalAlignment.Left;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "ProductTypeID";
            textCol.Width = 0;
            textCol.ReadOnly = true;
            textCol.HeaderText = "ProductTypeID";
            textCol.Alignment = HorizontalAlignment.Left;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "RateType";
            textCol.Width = 0;
            textCol.ReadOnly = true;
            textCol.HeaderText = "RateType";
            textCol.Alignment = HorizontalAlignment.Left;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Day";
            textCol.Width = 30;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Day";
            textCol.Alignment = HorizontalAlignment.Left;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Single";
            // Columns 5 to 10 are editable and visible only when SlidingRadioButton is checked;
            // visible columns keep the default width.
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.Width = 0;
                textCol.ReadOnly = true;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Single";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Sharing";
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Sharing";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "ExtraAdult";
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Extra Adult";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child1";
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            // The three child column headers come from the active venue's Child1Text, Child2Text
            // and Child3Text instead of fixed captions.
            textCol.HeaderText = AppConfig.ActiveVenue.Child1Text;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child2";
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = AppConfig.ActiveVenue.Child2Text;
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child3";
            if (SlidingRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = AppConfig.ActiveVenue.Child3Text;
            mRatesTableStyle.GridColumnStyles.Add(textCol);


            // The Unit column belongs to the per-unit rate type and shows only when
            // PerUnitRadioButton is checked.
            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Unit";
            if (PerUnitRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Unit";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            // Columns 12 to 15 form the per-person group and show only when PerPersonRadioButton
            // is checked.
            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Adultpp";
            if (PerPersonRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Adultpp";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child1pp";
            if (PerPersonRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Child1pp";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child2pp";
            if (PerPersonRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Child2pp";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Child3pp";
            if (PerPersonRadioButton.Checked) {
                textCol.ReadOnly = false;
                textCol.Alignment = HorizontalAlignment.Center;
            }
            else {
                textCol.ReadOnly = true;
                textCol.Width = 0;
                textCol.Alignment = HorizontalAlignment.Left;
            }
            textCol.HeaderText = "Child3pp";
            mRatesTableStyle.GridColumnStyles.Add(textCol);

            // With sorting off, a grid row index stays equal to the day offset that
            // CopyRatesValues relies on.
            mRatesTableStyle.AllowSorting = false;
            RatesDataGrid.TableStyles.Add(mRatesTableStyle);

        }
        #endregion

        #region Data Loading
        /// <summary>
        /// Fills the list from mMonthRates. In room-type mode it adds one item per rate value with
        /// a positive ProductTypeID, named through SdlCache.GetRoomTypeName; otherwise one per
        /// positive ProductID, named through SdlCache.GetProductName. Each Tag holds the id that
        /// the row filters and lookups compare against. The first item is selected before the list
        /// is sorted, so after sorting that selection can sit at any position.
        /// </summary>
        private void loadTypes() {
            Cursor = Cursors.WaitCursor;
            ProductListView.BeginUpdate();
            ProductListView.Items.Clear();
            if (this.mMonthRates.mRateVals != null) {
                ListViewItem item;
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mIsAccom) {
                        if (this.mMonthRates.mRateVals[i].mProductTypeID > 0) {
                            item = new ListViewItem(SdlCache.GetRoomTypeName(this.mMonthRates.mRateVals[i].mProductTypeID));
                            item.Tag = this.mMonthRates.mRateVals[i].mProductTypeID;
                            this.ProductListView.Items.Add(item);
                        }
                    }
                    else {
                        if (this.mMonthRates.mRateVals[i].mProductID > 0) {
                            item = new ListViewItem(SdlCache.GetProductName(this.mMonthRates.mRateVals[i].mProductID));
                            item.Tag = this.mMonthRates.mRateVals[i].mProductID;
                            this.ProductListView.Items.Add(item);
                        }
                    }
                }
                ProductListView.EndUpdate();
                if (this.ProductListView.Items.Count > 0) {
                    this.ProductListView.Focus();
                    this.ProductListView.Items[0].Selected = true;
                }
                SulListViewSorterClass.SortListView(ProductListView);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the grid for the selected month. It checks the caches, picks the mode,
        /// refreshes the column styles and reconciles the model in loadTempData. It then writes 31
        /// rows per rate value, rebinds the grid and lets changeView pick the item to show. It
        /// returns early while events are ignored, when SdlCache.RoomTypes is null, or for a
        /// package when SdlCache.Products is null. With no rate values after loadTempData the table
        /// keeps its previous rows.
        /// </summary>
        public void loadData() {
            if (this.mIgnoreEvents) { return; }
            if (SdlCache.RoomTypes == null) { return; }
            // Product mode is forced when there are no room type ids. Nothing here switches back
            // to room-type mode; changeView does that when a caller passes true.
            if (mProductTypes == null) {
                mIsAccom = false;
            }
            else if (mProductTypes.Count <= 0) {
                mIsAccom = false;
            }
            if (this.mIsPackage && SdlCache.Products == null) { return; }

            // Styles are rebuilt from the radio state before any rows are loaded.
            addStyles();

            loadTempData();
            if (this.mMonthRates.mRateVals == null) { return; }
            if (this.mMonthRates.mRateVals.Length == 0) { return; }
            // Disables all controls and unbinds the grid while the table rows are replaced; both
            // are restored after the rows are added.
            enableAll(false);
            this.RatesDataGrid.DataSource = null;

            this.mRatesDataTable.Rows.Clear();
            if (this.mMonthRates.mRateVals != null) {
                // One 16-slot buffer serves every row. fillRatesGrid copies it into the new row
                // through ItemArray, so later overwrites do not change rows already added.
                object[] vals = new object[16];
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    // Always 31 rows per rate value, with day numbers 1 to 31 stored as strings in
                    // the Day column. Two room types therefore give 62 rows, and days past the
                    // month's end still get rows from the model arrays.
                    for (int j = 0; j < 31; j++) {
                        vals[0] = this.mMonthRates.mRateVals[i].mMonthRateID;
                        vals[1] = this.mMonthRates.mRateVals[i].mProductID;
                        vals[2] = this.mMonthRates.mRateVals[i].mProductTypeID;
                        vals[3] = this.mMonthRates.mRateVals[i].mRateType;
                        vals[4] = j + 1;
                        vals[5] = this.mMonthRates.mRateVals[i].mSingle[j];
                        vals[6] = this.mMonthRates.mRateVals[i].mSharing[j];
                        vals[7] = this.mMonthRates.mRateVals[i].mExtraAdult[j];
                        vals[8] = this.mMonthRates.mRateVals[i].mChild1[j];
                        vals[9] = this.mMonthRates.mRateVals[i].mChild2[j];
                        vals[10] = this.mMonthRates.mRateVals[i].mChild3[j];

                        vals[11] = this.mMonthRates.mRateVals[i].mUnit[j];

                        vals[12] = this.mMonthRates.mRateVals[i].mAdultpp[j];
                        vals[13] = this.mMonthRates.mRateVals[i].mChild1pp[j];
                        vals[14] = this.mMonthRates.mRateVals[i].mChild2pp[j];
                        vals[15] = this.mMonthRates.mRateVals[i].mChild3pp[j];

                        fillRatesGrid(vals);
                    }
                }
            }
            RatesDataGrid.DataSource = this.mRatesDataTable;
            RatesDataGrid.SetDataBinding(this.mRatesDataView, "");

            // Assigning the filter to itself rebuilds the view, so the rebound grid shows the new
            // rows under the current filter.
            this.mRatesDataView.RowFilter = this.mRatesDataView.RowFilter;


            enableAll(true);

            // Reloads the list if it is empty or the mode changed, then shows the selected item's
            // rows and rate type.
            changeView(this.mIsAccom);
            // Selects the item the user last clicked again, matched by Tag; if that id is no
            // longer listed, the selection made by changeView stays.
            if (this.mLastVal != 0) {
                for (int i = 0; i < this.ProductListView.Items.Count; i++) {
                    if ((int)this.ProductListView.Items[i].Tag == this.mLastVal) {
                        this.ProductListView.Focus();
                        this.ProductListView.Items[i].Selected = true;
                        this.ProductListView.Items[i].Focused = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Brings mMonthRates in line with the selected month and with the id lists. For an
        /// existing rate it first downloads the month from the combos. An empty model gets one
        /// entry per listed room type and product. Otherwise, entries whose id is not listed are
        /// dropped and listed ids that are missing are added. Example: mProductTypes {4, 7} and
        /// downloaded entries for types 4 and 9 leave type 4, drop 9 and add 7.
        /// </summary>
        void loadTempData() {
            Cursor = Cursors.WaitCursor;
            int i = 0;
            int j = 0;
            bool doExit = false;
            ArrayList aList = new ArrayList();
            //Download the rates from the central DB if necessary
            byte[] buffer = null;

            // Month and year come from the combos, not from mSaveMonth and mSaveYear, because the
            // combo handlers update those only after loadData returns.
            if (!isNewRate) {
                if (AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenue.VenueID, AppConfig.ActiveChannel.ChannelID, this.MonthCombo.SelectedIndex + 1, Convert.ToInt32(this.YearCombo.Text), this.mRateName.RateNameID, out buffer)) {
                    MemoryStream ms = new MemoryStream(buffer);
                    BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mMonthRates = (SdhRate)bf.Deserialize(ms);
                    ms.Close();
                }
            }
            // A model without rate values gets room types added with rate type 2 (sliding) and
            // products with rate type 0 (per unit).
            if (mMonthRates.mRateVals == null) {
                //New rate, so add all the things that should be in there
                if (mProductTypes != null) {
                    for (j = 0; j < mProductTypes.Count; j++) {
                        mMonthRates.addProductType(mProductTypes[j], 2, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);

                    }
                }
                if (mProducts != null) {
                    for (j = 0; j < mProducts.Count; j++) {
                        mMonthRates.addProduct(mProducts[j], 0, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
                    }
                }
            }
            else {
                // Keeps an entry with a positive ProductTypeID only if that id is in
                // mProductTypes. Otherwise it keeps the entry if it has a positive ProductID found
                // in mProducts. Entries whose two ids are both zero or negative are always
                // dropped.
                for (i = 0; i < mMonthRates.mRateVals.Length; i++) {
                    if (mMonthRates.mRateVals[i].mProductTypeID > 0) {
                        if (mProductTypes != null) {
                            for (j = 0; j < mProductTypes.Count; j++) {
                                if (mProductTypes[j] == mMonthRates.mRateVals[i].mProductTypeID) {
                                    aList.Add(mMonthRates.mRateVals[i]);
                                    break;
                                }
                            }
                        }
                    }
                    else if (mMonthRates.mRateVals[i].mProductID > 0 && mProducts != null) {
                        for (j = 0; j < mProducts.Count; j++) {
                            if (mProducts[j] == mMonthRates.mRateVals[i].mProductID) {
                                aList.Add(mMonthRates.mRateVals[i]);
                                break;
                            }
                        }
                    }
                }
                //Adjust the core list of rates
                mMonthRates.mRateVals = new SdhRate.RateValues[aList.Count];
                // Copies the kept entries back into the freshly sized array in their original
                // order, which is the order loadData writes blocks in.
                for (j = 0; j < aList.Count; j++) {
                    mMonthRates.mRateVals[j] = (SdhRate.RateValues)aList[j];
                }
                // Adds an entry for each listed room type that none of the kept entries carries,
                // using rate type 2 like the new-rate path.
                if (mProductTypes != null) {
                    for (j = 0; j < mProductTypes.Count; j++) {
                        doExit = false;
                        for (i = 0; i < mMonthRates.mRateVals.Length; i++) {
                            if (mProductTypes[j] == mMonthRates.mRateVals[i].mProductTypeID) {
                                doExit = true;
                                break;
                            }
                        }
                        if (!doExit) {
                            //OK, it was not in the list, so add it now
                            mMonthRates.addProductType(mProductTypes[j], 2, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
                        }
                    }
                }
                // Adds an entry for each listed product that is still missing, with rate type 0.
                if (mProducts != null) {
                    for (j = 0; j < mProducts.Count; j++) {
                        doExit = false;
                        for (i = 0; i < mMonthRates.mRateVals.Length; i++) {
                            if (mProducts[j] == mMonthRates.mRateVals[i].mProductID) {
                                doExit = true;
                                break;
                            }
                        }
                        if (!doExit) {
                            //OK, it was not in the list, so add it now
                            mMonthRates.addProduct(mProducts[j], 0, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
                        }
                    }
                }
            }
            Cursor = Cursors.Default;
        }

        void addValues(decimal[] pVals, out object[] vals) {
            vals = new object[36];
            for (int k = 0; k < 31; k++) {//This is meant to disable editing (and visibility) of the not existing days in a certain month
                if (k + 1 > System.DateTime.DaysInMonth(Convert.ToInt32(this.YearCombo.Text), MonthCombo.SelectedIndex + 1)) {
                    this.mRatesTableStyle.GridColumnStyles[k + 5].Alignment = HorizontalAlignment.Left;
                    this.mRatesTableStyle.GridColumnStyles[k + 5].Width = 0;
                    vals[k + 5] = 0;
                }
                else {
                    this.mRatesTableStyle.GridColumnStyles[k + 5].Alignment = HorizontalAlignment.Center;
                    this.mRatesTableStyle.GridColumnStyles[k + 5].Width = 70;
                    vals[k + 5] = pVals[k];
                }
            }
        }

        /// <summary>
        /// Appends one 16-value row to the table. It adds nothing while mIgnoreEvents is set.
        /// </summary>
        void fillRatesGrid(object[] vals) {
            if (this.mIgnoreEvents) { return; }
            DataRow dr = this.mRatesDataTable.NewRow();
            dr.ItemArray = vals;
            this.mRatesDataTable.Rows.Add(dr);
        }

        /// <summary>
        /// Stores the checked radio's rate type on the given item's rate value, filters the view to
        /// that item's rows and rebuilds the styles so the editable columns match. The id is read
        /// as a ProductTypeID in room-type mode and as a ProductID otherwise.
        /// </summary>
        void refreshRatesData(int prodTypeID) {
            if (this.mIgnoreEvents) { return; }
            // The inner assignment shows the quantity combo only for a package in product mode,
            // and the sliding option is hidden exactly when the combo is visible.
            this.SlidingRadioButton.Visible = !(this.QuantityComboBox.Visible = this.mIsPackage && !this.mIsAccom);
            setQuantity();

            if (this.mMonthRates.mRateVals != null) {
                // Only the first rate value with a matching id is updated; rate type 2 is sliding,
                // 1 per person and 0 per unit. With no radio checked, nothing changes.
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mIsAccom) {
                        if (this.mMonthRates.mRateVals[i].mProductTypeID == prodTypeID) {

                            if (this.SlidingRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 2;
                                break;
                            }
                            else if (this.PerPersonRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 1;
                                break;
                            }
                            else if (this.PerUnitRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 0;
                                break;
                            }
                        }
                    }
                    else {
                        if (this.mMonthRates.mRateVals[i].mProductID == prodTypeID) {
                            if (this.SlidingRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 2;
                                break;
                            }
                            else if (this.PerPersonRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 1;
                                break;
                            }
                            else if (this.PerUnitRadioButton.Checked) {
                                this.mMonthRates.mRateVals[i].mRateType = 0;
                                break;
                            }
                        }
                    }
                }

                // The filter string is built from the id, for example "ProductTypeID=7", and
                // narrows the view to that item's 31 rows.
                if (mIsAccom) {
                    mRatesDataView.RowFilter = "ProductTypeID=" + prodTypeID.ToString();
                }
                else {
                    mRatesDataView.RowFilter = "ProductID=" + prodTypeID.ToString();
                }
                addStyles();

            }
        }

        /// <summary>
        /// Requires a non-blank name and description, focusing the empty box and returning false
        /// otherwise. After doSave it records the shown month and year in mSaveMonth and mSaveYear,
        /// whether or not the save succeeded.
        /// </summary>
        public bool Save() {
            if (this.NametextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.NametextBox.Select();
                this.NametextBox.Focus();
                return false;
            }
            if (this.DescTextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DescTextBox.Select();
                this.DescTextBox.Focus();
                return false;
            }
            bool resultSave = doSave();
            mSaveMonth = MonthCombo.SelectedIndex + 1;
            mSaveYear = Convert.ToInt32(YearCombo.Text);
            return resultSave;
        }

        /// <summary>
        /// Uploads the rate name first and continues only when the service returns a positive id.
        /// It then copies every 31-row block of the table into the matching rate value, uploads the
        /// whole model, and on success reloads the cached rate names to pick up the stored record.
        /// It returns false without uploading anything when the model has no rate values.
        /// </summary>
        bool doSave() {
            int i = 0, j = 0;
            bool isOK = false;
            bool rateSaved = false;
            if (this.mMonthRates == null) { return false; }
            if (this.mMonthRates.mRateVals == null) { return false; }
            if (this.mMonthRates.mRateVals.Length == 0) { return false; }

            // Every save marks the name as an active, changed month rate for the active venue and
            // channel. IsInternet and ConfOnlyRate are always false here.
            mRateName.Name = this.NametextBox.Text.Trim();
            mRateName.Description = this.DescTextBox.Text.Trim();
            mRateName.IsMonthRate = true;
            mRateName.IsInternet = false;
            mRateName.IsPackage = this.mIsPackage;
            mRateName.HasChanged = true;
            mRateName.IsActive = true;
            mRateName.VenueID = AppConfig.ActiveVenue.VenueID;
            mRateName.ChannelID = AppConfig.ActiveChannel.ChannelID;
            mRateName.ConfOnlyRate = false;
            // ToArray still works after Close on a MemoryStream, so the serialized bytes are read
            // after the stream is closed.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, mRateName);
            ms.Close();
            int rateNameID = AppConfig.LITE2WEB.UploadRateName(ms.ToArray());
            // An existing id is kept, and only a rate name that has none adopts the id the upload
            // returned.
            if (mRateName.RateNameID <= 0) {
                mRateName.RateNameID = rateNameID;
            }
            if (rateNameID > 0) {
                //So far so good (else, don't continue)
                if (this.mRatesDataTable.Rows.Count > 0) {
                    // Dividing the row count by 31 gives the number of blocks, and row i*31 is the
                    // first day of block i; 62 rows, for example, give blocks at rows 0 and 31.
                    // Each block goes to the first rate value whose product id, or failing that
                    // product type id, equals that row's id.
                    for (i = 0; i < this.mRatesDataTable.Rows.Count / 31; i++) {
                        for (j = 0; j < this.mMonthRates.mRateVals.Length; j++) {
                            isOK = false;
                            if (this.mMonthRates.mRateVals[j].mProductID > 0) {
                                if (this.mMonthRates.mRateVals[j].mProductID == Convert.ToInt32(this.mRatesDataTable.Rows[i * 31].ItemArray[1])) {
                                    isOK = true;
                                }
                            }
                            else if (this.mMonthRates.mRateVals[j].mProductTypeID > 0) {
                                if (this.mMonthRates.mRateVals[j].mProductTypeID == Convert.ToInt32(this.mRatesDataTable.Rows[i * 31].ItemArray[2])) {
                                    isOK = true;
                                }
                            }
                            if (isOK) {
                                this.mMonthRates.mRateVals[j].mIsActive = true;
                                this.mMonthRates.mRateVals[j].mIsPackage = this.mIsPackage;
                                // Each matched value gets MonthRateID -1 together with the month,
                                // venue, channel and rate name id of this save; values that no
                                // block matches are uploaded unchanged.
                                this.mMonthRates.mRateVals[j].mMonthRateID = -1;
                                this.mMonthRates.mRateVals[j].mMonth = mSaveMonth;
                                this.mMonthRates.mRateVals[j].mYear = mSaveYear;
                                this.mMonthRates.mRateVals[j].mVenueID = AppConfig.ActiveVenue.VenueID;
                                this.mMonthRates.mRateVals[j].mChannelID = AppConfig.ActiveChannel.ChannelID;
                                this.mMonthRates.mRateVals[j].mRateNameID = mRateName.RateNameID;
                                int dayCounter = i * 31;
                                // Copies all 31 days, including those past the month's end, from
                                // consecutive rows of the block into the model arrays.
                                for (int l = 0; l < 31; l++) {
                                    this.mMonthRates.mRateVals[j].mSingle[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[5]);
                                    this.mMonthRates.mRateVals[j].mSharing[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[6]);
                                    this.mMonthRates.mRateVals[j].mExtraAdult[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[7]);
                                    this.mMonthRates.mRateVals[j].mChild1[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[8]);
                                    this.mMonthRates.mRateVals[j].mChild2[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[9]);
                                    this.mMonthRates.mRateVals[j].mChild3[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[10]);
                                    this.mMonthRates.mRateVals[j].mUnit[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[11]);
                                    this.mMonthRates.mRateVals[j].mAdultpp[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[12]);
                                    this.mMonthRates.mRateVals[j].mChild1pp[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[13]);
                                    this.mMonthRates.mRateVals[j].mChild2pp[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[14]);
                                    this.mMonthRates.mRateVals[j].mChild3pp[l] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[15]);
                                    dayCounter++;
                                }
                                break;
                            }
                        }
                    }
                }
                ms = new MemoryStream();
                bf = new BinaryFormatter();
                bf.Serialize(ms, mMonthRates);
                ms.Close();
                rateSaved = AppConfig.LITE2WEB.UploadMonthRates(ms.ToArray());
            }
            // Finds the saved name again by venue, name and description, first match wins, so that
            // mRateName carries the cached record and later reloads download from the service.
            if (rateSaved) {
                //Reload, so that RateName.ID is filled.
                SdlCache.ReloadRateNames();
                if (SdlCache.RateNames != null) {
                    foreach (SdhRateName rn in SdlCache.RateNames) {
                        if (rn.VenueID == AppConfig.ActiveVenue.VenueID) {
                            if (rn.Name == this.NametextBox.Text.Trim() && rn.Description == this.DescTextBox.Text.Trim()) {
                                isNewRate = false;
                                mRateName = rn;
                                break;
                            }
                        }
                    }
                }
            }
            return rateSaved;
        }

        #endregion

        /// <summary>
        /// Reloads the grid for the new month first, then records the month and year that the next
        /// save stamps on the rate values.
        /// </summary>
        private void MonthCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.mIgnoreEvents) { return; }
            loadData();
            mSaveMonth = MonthCombo.SelectedIndex + 1;
            mSaveYear = Convert.ToInt32(YearCombo.Text);
        }

        /// <summary>
        /// Same sequence as the month handler: reload first, then record the month and year.
        /// </summary>
        private void YearCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.mIgnoreEvents) { return; }
            loadData();
            mSaveMonth = MonthCombo.SelectedIndex + 1;
            mSaveYear = Convert.ToInt32(YearCombo.Text);
        }

        /// <summary>
        /// Shows the selected list item. It reads the quantity into the combo, checks the radio
        /// that matches the stored rate type, then filters and restyles the grid through
        /// refreshRatesData. If the stored type is not 0, 1 or 2, the radio stays as it was and
        /// refreshRatesData then writes that radio's type onto the item.
        /// </summary>
        private void changeDisplayedProduct() {
            if (this.mIgnoreEvents) { return; }
            if (this.ProductListView.SelectedItems.Count <= 0) { return; }
            int prodTypeID = (int)this.ProductListView.SelectedItems[0].Tag;
            setQuantity();

            Cursor = Cursors.WaitCursor;
            if (this.mMonthRates.mRateVals != null) {
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mIsAccom) {
                        if (this.mMonthRates.mRateVals[i].mProductTypeID == prodTypeID) {
                            // Setting Checked can raise SlidingRadioButton_CheckedChanged, which
                            // also runs refreshRatesData before the explicit call below.
                            if (this.mMonthRates.mRateVals[i].mRateType == 2) {//Sliding
                                this.SlidingRadioButton.Checked = true;
                                break;
                            }
                            else if (this.mMonthRates.mRateVals[i].mRateType == 1) {//Per person
                                this.PerPersonRadioButton.Checked = true;
                                break;
                            }
                            else if (this.mMonthRates.mRateVals[i].mRateType == 0) {//Per unit
                                this.PerUnitRadioButton.Checked = true;
                                break;
                            }
                        }
                    }
                    else {
                        if (this.mMonthRates.mRateVals[i].mProductID == prodTypeID) {
                            if (this.mMonthRates.mRateVals[i].mRateType == 2) {//Sliding
                                this.SlidingRadioButton.Checked = true;
                                break;
                            }
                            else if (this.mMonthRates.mRateVals[i].mRateType == 1) {//Per person
                                this.PerPersonRadioButton.Checked = true;
                                break;
                            }
                            else if (this.mMonthRates.mRateVals[i].mRateType == 0) {//Per unit
                                this.PerUnitRadioButton.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }
            refreshRatesData(prodTypeID);
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Turns every direct child control on or off. DoEvents lets pending window messages run,
        /// so the changed state and cursor show before the caller's work goes on.
        /// </summary>
        void enableAll(bool enable) {
            if (!enable) {
                Cursor = Cursors.WaitCursor;
            }
            foreach (Control c in this.Controls) {
                c.Enabled = enable;
            }
            Application.DoEvents();
            if (enable) {
                //Force a relayout by nudging the width
                this.Width--;
                this.Width++;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the value of the current grid cell into other cells of the selected item in
        /// mRatesDataTable. The change reaches mMonthRates only on the next doSave or
        /// CopyTypeButton_Click. Rows are matched by ProductTypeID in room-type mode and by
        /// ProductID otherwise, and day or day-offset tests limit which cells change.
        /// </summary>
        void CopyRatesValues(Direction pDirection) {
            //First some checks
            int currIndex = 0;
            int buffer = -1;
            string currDateNumber = "";
            object currVal = null;
            // The grid indexer reads through the filtered view, so the current row is a day of the
            // selected item and column 4 holds its day number.
            currDateNumber = this.RatesDataGrid[this.RatesDataGrid.CurrentRowIndex, 4].ToString();
            currIndex = this.RatesDataGrid.CurrentCell.ColumnNumber;
            currVal = this.RatesDataGrid[this.RatesDataGrid.CurrentRowIndex, currIndex];
            if (currDateNumber == "") { return; }
            if (currVal == null) { return; }
            // Columns below 5 are ids, the rate type and the day, so a copy starts only from a
            // rate column.
            if (currIndex < 5) { return; }
            if (this.ProductListView.SelectedItems.Count <= 0) { return; }

            int lastVal = (int)this.ProductListView.SelectedItems[0].Tag;
            int startPoint = -1;
            for (int i = 0; i < this.mRatesDataTable.Rows.Count; i++) {
                if ((pDirection == Direction.Down) || (pDirection == Direction.Up)) {
                    if (this.mIsAccom) {
                        if ((int)this.mRatesDataTable.Rows[i].ItemArray[2] > 0) {
                            buffer = (int)this.mRatesDataTable.Rows[i].ItemArray[2];
                        }
                        else {
                            buffer = -1;
                        }
                    }
                    else {
                        if ((int)this.mRatesDataTable.Rows[i].ItemArray[1] > 0) {
                            buffer = (int)this.mRatesDataTable.Rows[i].ItemArray[1];
                        }
                        else {
                            buffer = -1;
                        }
                    }
                    if (buffer > 0) {
                        if (lastVal == buffer) {
                            // startPoint is the table index of the item's first row, so i -
                            // startPoint is the day offset within its 31-row block, which matches
                            // the grid row index shown for the same day.
                            if (startPoint == -1) {
                                startPoint = i;
                            }
                            // Down fills the rows from the current day to day 31: with the current
                            // row at 9 (day 10), days 10 to 31 get the value. Up fills days 1 to
                            // 10 in the same case.
                            if (pDirection == Direction.Down) {
                                if (this.RatesDataGrid.CurrentRowIndex <= (i - startPoint)) {
                                    object[] v1 = new object[16];
                                    for (int j = 0; j < v1.Length; j++) {
                                        if (j == currIndex) {
                                            v1[j] = currVal;
                                        }
                                        else {
                                            v1[j] = this.mRatesDataTable.Rows[i].ItemArray[j];
                                        }
                                    }
                                    this.mRatesDataTable.Rows[i].ItemArray = v1;
                                }
                            }
                            else if (pDirection == Direction.Up) {
                                if (this.RatesDataGrid.CurrentRowIndex >= (i - startPoint)) {
                                    object[] v1 = new object[16];
                                    for (int j = 0; j < v1.Length; j++) {
                                        if (j == currIndex) {
                                            v1[j] = currVal;
                                        }
                                        else {
                                            v1[j] = this.mRatesDataTable.Rows[i].ItemArray[j];
                                        }
                                    }
                                    this.mRatesDataTable.Rows[i].ItemArray = v1;
                                }
                            }
                        }
                    }
                }
                else {//Left or right
                    // Left and Right change only the single table row with the same day number and
                    // item, then stop the scan.
                    if (this.mRatesDataTable.Rows[i].ItemArray[4].ToString() == currDateNumber) {
                        if (this.mIsAccom) {
                            if ((int)this.mRatesDataTable.Rows[i].ItemArray[2] > 0) {
                                buffer = (int)this.mRatesDataTable.Rows[i].ItemArray[2];
                            }
                            else {
                                buffer = -1;
                            }
                        }
                        else {
                            if ((int)this.mRatesDataTable.Rows[i].ItemArray[1] > 0) {
                                buffer = (int)this.mRatesDataTable.Rows[i].ItemArray[1];
                            }
                            else {
                                buffer = -1;
                            }
                        }
                        if (buffer > 0) {
                            if (lastVal == buffer) {
                                //found
                                object[] v11 = new object[16];
                                // Left writes the value into every rate column from 5 up to the
                                // current one, hidden columns included: from column 7 (ExtraAdult)
                                // it sets Single, Sharing and ExtraAdult.
                                if (pDirection == Direction.Left) {
                                    for (int j = 0; j < v11.Length; j++) {
                                        if ((j >= 5 && (j <= currIndex))) {
                                            v11[j] = currVal;
                                        }
                                        else {
                                            v11[j] = this.mRatesDataTable.Rows[i].ItemArray[j];
                                        }
                                    }
                                }
                                else if (pDirection == Direction.Right) {
                                    for (int j = 0; j < v11.Length; j++) {
                                        if (j >= currIndex) {
                                            v11[j] = currVal;
                                        }
                                        else {
                                            v11[j] = this.mRatesDataTable.Rows[i].ItemArray[j];
                                        }
                                    }
                                }
                                this.mRatesDataTable.Rows[i].ItemArray = v11;
                                break;
                            }
                        }
                    }
                }
            }
            // Rebuilds the view so the grid shows the rows changed through ItemArray.
            this.mRatesDataView.RowFilter = this.mRatesDataView.RowFilter;
        }

        /// <summary>
        /// Moves the current cell to the clicked position before any check, so CopyRatesValues
        /// works on the cell under the last click. The context menu opens only for a right click on
        /// a rate cell (column 5 or more) whose row has a day number.
        /// </summary>
        private void RatesDataGrid_MouseUp(object sender, MouseEventArgs e) {
            DataGrid.HitTestInfo hti = this.RatesDataGrid.HitTest(e.X, e.Y);
            this.RatesDataGrid.CurrentCell = new DataGridCell(hti.Row, hti.Column);
            if (hti.Column < 0) { return; }
            if (hti.Row < 0) { return; }
            if (RatesDataGrid[hti.Row, 4].ToString() == "") { return; }
            if (hti.Column < 5) { return; }
            if (hti.Type == DataGrid.HitTestType.Cell) {
                if (e.Button == MouseButtons.Right) {
                    contextMenu.Show(this.RatesDataGrid, new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Steps back one month. From January it selects December and the previous year index; both
        /// combo changes run loadData.
        /// </summary>
        private void MonthBackButton_Click(object sender, EventArgs e) {
            if (this.MonthCombo.SelectedIndex == 0) {
                this.MonthCombo.SelectedIndex = 11;
                this.YearCombo.SelectedIndex--;
            }
            else {
                this.MonthCombo.SelectedIndex--;
            }
        }

        /// <summary>
        /// Steps forward one month. From December it selects January and the next year index, which
        /// also reloads twice.
        /// </summary>
        private void MonthNextButton_Click(object sender, EventArgs e) {
            if (this.MonthCombo.SelectedIndex == 11) {
                this.MonthCombo.SelectedIndex = 0;
                this.YearCombo.SelectedIndex++;
            }
            else {
                this.MonthCombo.SelectedIndex++;
            }
        }

        /// <summary>
        /// Replaces the shown month with the same rate name's values from a month chosen in
        /// SulMonthYear. It uploads the result at once and then reloads the grid. The button stays
        /// disabled for the whole run.
        /// </summary>
        private void ImportButton_Click(object sender, EventArgs e) {
            this.ImportButton.Enabled = false;
            int noDaysImport = 0;
            int noDaysCurrent = 0;
            SulMonthYear MonthYear = new SulMonthYear();
            MonthYear.ShowDialog(this);
            if (MonthYear.SelectedDate.mIsValid) {
                splash = new SulWaitDiag("Importing Rates", "Importing");
                Cursor = Cursors.WaitCursor;
                //Now search for the rates
                byte[] buffer = null;


                // Downloads the chosen source month for this rate name. On success the
                // deserialized data replaces mMonthRates, discarding any unsaved grid edits.
                if (AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenue.VenueID, AppConfig.ActiveChannel.ChannelID, MonthYear.SelectedDate.mMonth, MonthYear.SelectedDate.mYear, this.mRateName.RateNameID, out buffer)) {
                    MemoryStream ms = new MemoryStream(buffer);
                    BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mMonthRates = (SdhRate)bf.Deserialize(ms);
                    ms.Close();

                    if (this.mMonthRates.mRateVals != null) {
                        //Create a backup
                        SdhRate sourceRateVals = this.mMonthRates.Clone();
                        for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                            // Each imported entry is retargeted to the month and year last loaded
                            // or saved.
                            this.mMonthRates.mRateVals[i].mMonth = mSaveMonth;
                            this.mMonthRates.mRateVals[i].mYear = mSaveYear;
                            noDaysCurrent = DateTime.DaysInMonth(mSaveYear, mSaveMonth);
                            noDaysImport = DateTime.DaysInMonth(MonthYear.SelectedDate.mYear, MonthYear.SelectedDate.mMonth);
                            // When the source month is shorter, the days past its end copy its
                            // last day. Importing February (28 days) into March (31) fills indexes
                            // 28 to 30 from index 27.
                            if (noDaysImport < noDaysCurrent) {
                                for (int j = 1; j <= (noDaysCurrent - noDaysImport); j++) {
                                    this.mMonthRates.mRateVals[i].mQuantity[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mQuantity[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mSingle[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mSingle[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mSharing[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mSharing[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mExtraAdult[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mExtraAdult[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild1[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild1[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild2[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild2[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild3[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild3[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mUnit[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mUnit[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mAdultpp[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mAdultpp[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild1pp[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild1pp[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild2pp[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild2pp[noDaysImport - 1];
                                    this.mMonthRates.mRateVals[i].mChild3pp[noDaysCurrent - j] = this.mMonthRates.mRateVals[i].mChild3pp[noDaysImport - 1];
                                }
                            }
                            // With day linking chosen, the entry's days are then remapped by
                            // weekday from the clone, replacing the positional copy.
                            if (MonthYear.SelectedDate.mLinkDays) {
                                linkDays(this.mMonthRates.mRateVals[i], sourceRateVals);
                            }
                        }
                        ms = new MemoryStream();
                        bf = new BinaryFormatter();
                        bf.Serialize(ms, mMonthRates);
                        ms.Close();
                        // Uploads before reloading. loadData then shows the stored result,
                        // downloading it again when the rate is not new.
                        bool uploaded = AppConfig.LITE2WEB.UploadMonthRates(ms.ToArray());
                        loadData();
                        Cursor = Cursors.Default;
                        splash.kill();
                        if (uploaded) {
                            MessageBox.Show(this, "Rate successfully Imported !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else {
                            MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else {
                        Cursor = Cursors.Default;
                        splash.kill();
                        MessageBox.Show(this, "Rate not found !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else {
                    Cursor = Cursors.Default;
                    splash.kill();
                    MessageBox.Show(this, "Rate not found !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            this.ImportButton.Enabled = true;
        }

        /// <summary>
        /// Saves the current month, then writes the rate into a chosen number of following months.
        /// It uploads one month at a time and reports whether every upload succeeded. The name and
        /// description must be filled first, as for a save.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e) {
            if (this.NametextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.NametextBox.Select();
                this.NametextBox.Focus();
                return;
            }
            if (this.DescTextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DescTextBox.Select();
                this.DescTextBox.Focus();
                return;
            }
            this.CopyButton.Enabled = false;
            // SulFromTo receives the saved month and year and the combo values; its result gives
            // the first target date, the month count and the weekday-link choice.
            SulFromTo fromTo = new SulFromTo(mSaveMonth, mSaveYear, YearCombo.Text, MonthCombo.SelectedIndex);
            fromTo.ShowDialog(this);
            if (fromTo.SelectedDate.mIsValid) {
                splash = new SulWaitDiag("Copying Rates", "Copying");
                Cursor = Cursors.WaitCursor;
                // Copying starts only after the current month has been saved, and the same
                // in-memory model is then retargeted for each target month.
                if (doSave()) {
                    //Copy to other months
                    int noDaysCurrent = 0;
                    int noDaysNext = 0;
                    bool allCopied = true;
                    DateTime dt = fromTo.SelectedDate.mDate;
                    //Create a backup
                    SdhRate sourceRateVals = this.mMonthRates.Clone();

                    // For each target month, from the chosen start date on, the model's month and
                    // year are replaced before serialization. The model still points at the last
                    // target month after the loop.
                    for (int counterMonth = 0; counterMonth < fromTo.SelectedDate.mMonths; counterMonth++) {
                        for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                            this.mMonthRates.mRateVals[i].mMonth = dt.Month;
                            this.mMonthRates.mRateVals[i].mYear = dt.Year;
                            noDaysCurrent = DateTime.DaysInMonth(mSaveYear, mSaveMonth);
                            noDaysNext = DateTime.DaysInMonth(dt.Year, dt.Month);
                            // When the target month is longer, its extra days copy the current
                            // month's last day. February (28) to March (31) fills indexes 28 to 30
                            // from 27; a shorter target keeps its values.
                            if (noDaysCurrent < noDaysNext) {
                                for (int j = 1; j <= (noDaysNext - noDaysCurrent); j++) {
                                    this.mMonthRates.mRateVals[i].mQuantity[noDaysNext - j] = this.mMonthRates.mRateVals[i].mQuantity[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mSingle[noDaysNext - j] = this.mMonthRates.mRateVals[i].mSingle[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mSharing[noDaysNext - j] = this.mMonthRates.mRateVals[i].mSharing[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mExtraAdult[noDaysNext - j] = this.mMonthRates.mRateVals[i].mExtraAdult[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild1[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild1[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild2[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild2[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild3[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild3[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mUnit[noDaysNext - j] = this.mMonthRates.mRateVals[i].mUnit[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mAdultpp[noDaysNext - j] = this.mMonthRates.mRateVals[i].mAdultpp[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild1pp[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild1pp[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild2pp[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild2pp[noDaysCurrent - 1];
                                    this.mMonthRates.mRateVals[i].mChild3pp[noDaysNext - j] = this.mMonthRates.mRateVals[i].mChild3pp[noDaysCurrent - 1];
                                }
                            }
                            if (fromTo.SelectedDate.mLinkDays) {
                                linkDays(this.mMonthRates.mRateVals[i], sourceRateVals);
                            }
                        }
                        MemoryStream ms = new MemoryStream();
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(ms, mMonthRates);
                        ms.Close();
                        // A failed upload for one month does not stop the loop; it only changes
                        // the final message.
                        if (!AppConfig.LITE2WEB.UploadMonthRates(ms.ToArray())) {
                            allCopied = false;
                        }
                        // AddMonths moves to the next target and rolls the year over, for example
                        // from December to January.
                        dt = dt.AddMonths(1);
                    }
                    Cursor = Cursors.Default;
                    splash.kill();
                    if (allCopied) {
                        MessageBox.Show(this, "Rate successfully copied !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else {
                        MessageBox.Show(this, "Rate could not be copied to all months !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else {
                    Cursor = Cursors.Default;
                    splash.kill();
                    MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            this.CopyButton.Enabled = true;
        }

        void linkDays(SdhRate.RateValues newRate, SdhRate oldMonthRate) {
            //This method will link the day of the week.
            //It loops through the first seven days of the old rate and copies each of them
            //to every day of the new month that falls on the same day of the week.
            bool found = false;
            DateTime dt;
            DateTime oldDt;
            //Try to get the Rate which is the old one in the specified month
            SdhRate.RateValues oldRate;
            oldRate = default(SdhRate.RateValues);
            if (oldMonthRate != null) {
                for (int i = 0; i < oldMonthRate.mRateVals.Length; i++) {
                    // The source entry must match on both the product type id and the product id.
                    if (newRate.mProductTypeID == oldMonthRate.mRateVals[i].mProductTypeID && newRate.mProductID == oldMonthRate.mRateVals[i].mProductID) {
                        oldRate = oldMonthRate.mRateVals[i];
                        found = true;
                        break;
                    }
                }
            }
            // Without a matching entry in the source, the new rate keeps its values.
            if (!found) { return; }
            // The first seven days of a month cover each weekday once. Example: if the old month
            // began on a Wednesday, old day 1 goes to every Wednesday of the new month, old day 2
            // to every Thursday, and so on.
            for (int i = 0; i < 7; i++) {
                oldDt = new DateTime(oldRate.mYear, oldRate.mMonth, i + 1);
                for (int j = 0; j < 31; j++) {
                    if ((j + 1) > DateTime.DaysInMonth(newRate.mYear, newRate.mMonth)) {
                        break;
                    }
                    dt = new DateTime(newRate.mYear, newRate.mMonth, j + 1);
                    if (oldDt.DayOfWeek == dt.DayOfWeek) {
                        newRate.mQuantity[j] = oldRate.mQuantity[i];
                        newRate.mSingle[j] = oldRate.mSingle[i];
                        newRate.mSharing[j] = oldRate.mSharing[i];
                        newRate.mExtraAdult[j] = oldRate.mExtraAdult[i];
                        newRate.mChild1[j] = oldRate.mChild1[i];
                        newRate.mChild2[j] = oldRate.mChild2[i];
                        newRate.mChild3[j] = oldRate.mChild3[i];
                        newRate.mUnit[j] = oldRate.mUnit[i];
                        newRate.mAdultpp[j] = oldRate.mAdultpp[i];
                        newRate.mChild1pp[j] = oldRate.mChild1pp[i];
                        newRate.mChild2pp[j] = oldRate.mChild2pp[i];
                        newRate.mChild3pp[j] = oldRate.mChild3pp[i];
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all three radio buttons. It runs for the button being unchecked as well as the
        /// one being checked, and each run refreshes the selected item with whichever radio is
        /// checked at that moment.
        /// </summary>
        private void SlidingRadioButton_CheckedChanged(object sender, EventArgs e) {

            if (this.mIgnoreEvents) { return; }
            if (this.ProductListView.SelectedItems.Count <= 0) { return; }
            int prodTypeID = (int)this.ProductListView.SelectedItems[0].Tag;
            refreshRatesData(prodTypeID);
        }

        /// <summary>
        /// Reloads the list when it is empty or the mode changes, sets the column header to match,
        /// and selects the first item if none is selected. It then shows the selected item through
        /// changeDisplayedProduct and refreshRatesData. With an empty list nothing is shown.
        /// </summary>
        public void changeView(bool isAccom) {
            if (this.ProductListView.Items.Count <= 0 || this.mIsAccom != isAccom) {
                this.mIsAccom = isAccom;
                loadTypes();
                if (this.mIsAccom) {
                    this.typeColumnHeader.Text = "Room Types";
                }
                else {
                    this.typeColumnHeader.Text = "Product Items";
                }
                if ((this.ProductListView.Items.Count > 0) && this.ProductListView.SelectedItems.Count <= 0) {
                    this.ProductListView.Focus();
                    this.ProductListView.Items[0].Selected = true;
                }
            }
            this.mIsAccom = isAccom;

            if (this.ProductListView.SelectedItems.Count <= 0) { return; }
            changeDisplayedProduct();
            refreshRatesData((int)this.ProductListView.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Registers a room type id once, in both the id list and the model. mMonthRates and
        /// mRateName must exist, so initialise must have run first; a repeated id is ignored.
        /// </summary>
        public void addProductType(int pProdTypeID, int rateType) {
            if (this.mProductTypes == null) {
                this.mProductTypes = new List<int>();
            }
            else {
                if (mProductTypes.Contains(pProdTypeID)) {
                    return;
                }
            }
            mProductTypes.Add(pProdTypeID);
            mMonthRates.addProductType(pProdTypeID, rateType, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
        }

        /// <summary>
        /// Registers a product id once, in both the id list and the model; the same preconditions
        /// as addProductType apply.
        /// </summary>
        public void addProduct(int pProdID, int rateType) {
            if (this.mProducts == null) {
                this.mProducts = new List<int>();
            }
            else {
                if (mProducts.Contains(pProdID)) {
                    return;
                }
            }
            mProducts.Add(pProdID);
            mMonthRates.addProduct(pProdID, rateType, AppConfig.ActiveVenue.VenueID, mRateName.RateNameID);
        }

        /// <summary>
        /// Passes the room type list to mMonthRates.Update with true. For a package it first
        /// removes the given unselected ids from mProducts and then passes the products with false.
        /// </summary>
        public void UpdateSelectedRateVals(List<int> pUnselectedProductIDs) {
            mMonthRates.Update(mProductTypes, true);
            if (mIsPackage) {
                foreach (int pID in pUnselectedProductIDs) {
                    if (mProducts.Contains(pID)) {
                        mProducts.Remove(pID);
                    }
                }
                mMonthRates.Update(mProducts, false);
            }
        }

        private void AccountsButton_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Checks the name and description like Save, but leaves mSaveMonth and mSaveYear as they
        /// are and reports the result in a message box.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e) {
            if (this.NametextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the name !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.NametextBox.Select();
                this.NametextBox.Focus();
                return;
            }
            if (this.DescTextBox.Text.Trim().Length <= 0) {
                MessageBox.Show(this, "First specify the description !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DescTextBox.Select();
                this.DescTextBox.Focus();
                return;
            }
            if (doSave()) {
                MessageBox.Show(this, "Rate saved successfully !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                MessageBox.Show(this, "Rate could not be saved !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Also raised when the selection is cleared; changeDisplayedProduct returns at once when
        /// nothing is selected.
        /// </summary>
        private void ProductListView_SelectedIndexChanged(object sender, EventArgs e) {
            changeDisplayedProduct();
        }

        /// <summary>
        /// The four button and four menu handlers below all route to CopyRatesValues with their
        /// direction.
        /// </summary>
        private void CopyLeftButton_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Left);
        }

        private void CopyLeftMenuItem_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Left);
        }

        private void CopyRightButton_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Right);
        }

        private void CopyRightMenuItem_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Right);
        }

        private void CopyDownMenuItem_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Down);
        }

        private void CopyDownButton_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Down);
        }

        private void CopyUpMenuItem_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Up);
        }

        private void CopyUpButton_Click(object sender, EventArgs e) {
            CopyRatesValues(Direction.Up);
        }

        /// <summary>
        /// Writes the chosen index as the quantity of all 31 days of the selected item's rate
        /// value, for every rate value whose id matches. Quantity is kept only in the model, not in
        /// the table.
        /// </summary>
        private void QuantityComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.mIgnoreEvents) { return; }
            if (this.ProductListView.SelectedItems.Count <= 0) { return; }
            int prodTypeID = (int)this.ProductListView.SelectedItems[0].Tag;
            if (this.mMonthRates.mRateVals != null) {
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mIsAccom) {
                        if (this.mMonthRates.mRateVals[i].mProductTypeID == prodTypeID) {
                            for (int j = 0; j < 31; j++) {
                                this.mMonthRates.mRateVals[i].mQuantity[j] = QuantityComboBox.SelectedIndex;
                            }
                        }
                    }
                    else {
                        if (this.mMonthRates.mRateVals[i].mProductID == prodTypeID) {
                            for (int j = 0; j < 31; j++) {
                                this.mMonthRates.mRateVals[i].mQuantity[j] = QuantityComboBox.SelectedIndex;
                            }
                        }
                    }
                }
                this.mRatesDataView.RowFilter = this.mRatesDataView.RowFilter;
            }
        }

        /// <summary>
        /// Shows the selected item's quantity, read from its first day. When several rate values
        /// match, the last one wins. A changed index raises QuantityComboBox_SelectedIndexChanged,
        /// which writes that quantity back to all 31 days.
        /// </summary>
        void setQuantity() {
            if (this.mIgnoreEvents) { return; }
            if (this.ProductListView.SelectedItems.Count <= 0) { return; }
            int prodTypeID = (int)this.ProductListView.SelectedItems[0].Tag;
            if (this.mMonthRates.mRateVals != null) {
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mIsAccom) {
                        if (this.mMonthRates.mRateVals[i].mProductTypeID == prodTypeID) {
                            QuantityComboBox.SelectedIndex = this.mMonthRates.mRateVals[i].mQuantity[0];
                        }
                    }
                    else {
                        if (this.mMonthRates.mRateVals[i].mProductID == prodTypeID) {
                            QuantityComboBox.SelectedIndex = this.mMonthRates.mRateVals[i].mQuantity[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remembers the clicked item's id so loadData can select it again after a reload.
        /// </summary>
        private void ProductListView_Click(object sender, EventArgs e) {
            if (this.ProductListView.FocusedItem != null) {
                this.mLastVal = (int)this.ProductListView.FocusedItem.Tag;
            }
        }

        /// <summary>
        /// Copies the selected item's rate columns for every day to the items chosen in
        /// SulRoomTypeSelect, with the rate type set from the checked radio. It then writes all
        /// table blocks back into mMonthRates without uploading them. An ID of -1 from the dialog
        /// targets every row with a positive id, the source included.
        /// </summary>
        private void CopyTypeButton_Click(object sender, EventArgs e) {
            int lastVal = this.ProductListView.SelectedItems.Count > 0 ? (int)this.ProductListView.SelectedItems[0].Tag : -1;
            if (lastVal <= 0) {
                MessageBox.Show(this, "Please select a room type to copy from !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SulRoomTypeSelect rs;
            if (this.mIsAccom) {
                rs = new SulRoomTypeSelect(lastVal, true, mProductTypes);
            }
            else {
                rs = new SulRoomTypeSelect(lastVal, false, mProducts);
            }
            rs.ShowDialog(this);
            int selVal = -1;
            if (rs.DialogResult == DialogResult.Cancel) { return; }
            selVal = rs.ID;
            int newRateType = -1;
            if (this.SlidingRadioButton.Checked) {
                newRateType = 2;
            }
            else if (this.PerPersonRadioButton.Checked) {
                newRateType = 1;
            }
            else if (this.PerUnitRadioButton.Checked) {
                newRateType = 0;
            }
            List<object[]> vals = new List<object[]>();
            object[] v1;
            // Collects the 11 rate values (columns 5 to 15) of the source item for days 1 to 31 in
            // order, so vals[d - 1] holds day d.
            for (int i = 1; i <= 31; i++) {
                foreach (DataRow dr in this.mRatesDataTable.Rows) {
                    if (this.mIsAccom) {
                        if ((int)dr.ItemArray[2] != lastVal) { continue; } //Not the correct room type
                    }
                    else {
                        if ((int)dr.ItemArray[1] != lastVal) { continue; } //Not the correct product
                    }
                    //Here we have found the correct room type
                    if (Convert.ToInt32(dr.ItemArray[4]) == i) {
                        //so, this is the day being search for
                        v1 = new object[11];
                        int pointer = 0;
                        for (int j = 5; j < dr.ItemArray.Length; j++) {
                            v1[pointer] = dr.ItemArray[j];
                            pointer++;
                        }
                        vals.Add(v1);
                        break; //No need to continue loop searching for the correct day, as it is already found
                    }
                }
            }
            object[] objs;
            // Each target row keeps its ids and day and gets the chosen rate type plus the
            // source's rate values for the same day. With type 4 as source and -1 as target, every
            // room type ends up with type 4's values.
            for (int i = 1; i <= 31; i++) {
                v1 = vals[i - 1];
                objs = new object[16];
                for (int j = 0; j < this.mRatesDataTable.Rows.Count; j++) {
                    if (this.mIsAccom) {
                        if (selVal == -1) {
                            if ((int)this.mRatesDataTable.Rows[j].ItemArray[2] <= 0) { continue; }
                        }
                        else {
                            if (selVal != (int)this.mRatesDataTable.Rows[j].ItemArray[2]) { continue; }
                        }
                    }
                    else {
                        if (selVal == -1) {
                            if ((int)this.mRatesDataTable.Rows[j].ItemArray[1] <= 0) { continue; }
                        }
                        else {
                            if (selVal != (int)this.mRatesDataTable.Rows[j].ItemArray[1]) { continue; }
                        }
                    }
                    //Here we have found the correct room type
                    if (Convert.ToInt32(this.mRatesDataTable.Rows[j].ItemArray[4]) == i) {
                        //so, this is the day being search for
                        for (int k = 0; k < this.mRatesDataTable.Rows[j].ItemArray.Length; k++) {
                            // Index 3 is the rate type column, so a row copied from a per-person
                            // source can still receive the sliding type when that radio is
                            // checked.
                            if (k == 3) {
                                objs[k] = newRateType;
                            }
                            else
                                if (k < 5) {
                                objs[k] = this.mRatesDataTable.Rows[j].ItemArray[k];
                            }
                            else {
                                objs[k] = v1[k - 5];
                            }
                        }
                        this.mRatesDataTable.Rows[j].ItemArray = objs;
                    }
                }
            }
            //Now copy the Ratevalues
            if (mRatesDataTable.Rows.Count > 0) {
                bool isOK;

                int dayCounter = 0;
                // Same block walk as doSave: block i starts at row i*31 and goes to the first
                // matching rate value. Unlike doSave, it also copies the rate type from the table
                // and sets mIsPackage to false.
                for (int i = 0; i < this.mRatesDataTable.Rows.Count / 31; i++) {
                    for (int j = 0; j < this.mMonthRates.mRateVals.Length; j++) {
                        isOK = false;
                        if (this.mMonthRates.mRateVals[j].mProductID > 0) {
                            if (this.mMonthRates.mRateVals[j].mProductID == Convert.ToInt32(this.mRatesDataTable.Rows[i * 31].ItemArray[1])) {
                                isOK = true;
                            }
                        }
                        else if (this.mMonthRates.mRateVals[j].mProductTypeID > 0) {
                            if (this.mMonthRates.mRateVals[j].mProductTypeID == Convert.ToInt32(this.mRatesDataTable.Rows[i * 31].ItemArray[2])) {
                                isOK = true;
                            }
                        }
                        if (isOK) {
                            this.mMonthRates.mRateVals[j].mIsActive = true;
                            this.mMonthRates.mRateVals[j].mIsPackage = false;
                            this.mMonthRates.mRateVals[j].mMonthRateID = -1;
                            this.mMonthRates.mRateVals[j].mMonth = mSaveMonth;
                            this.mMonthRates.mRateVals[j].mYear = mSaveYear;
                            this.mMonthRates.mRateVals[j].mVenueID = AppConfig.ActiveVenue.VenueID;
                            this.mMonthRates.mRateVals[j].mChannelID = AppConfig.ActiveChannel.ChannelID;
                            this.mMonthRates.mRateVals[j].mRateNameID = mRateName.RateNameID;
                            this.mMonthRates.mRateVals[j].mRateType = Convert.ToInt32(this.mRatesDataTable.Rows[i * 31].ItemArray[3]);
                            dayCounter = i * 31;
                            for (int k = 0; k < 31; k++) {
                                this.mMonthRates.mRateVals[j].mSingle[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[5]);
                                this.mMonthRates.mRateVals[j].mSharing[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[6]);
                                this.mMonthRates.mRateVals[j].mExtraAdult[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[7]);
                                this.mMonthRates.mRateVals[j].mChild1[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[8]);
                                this.mMonthRates.mRateVals[j].mChild2[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[9]);
                                this.mMonthRates.mRateVals[j].mChild3[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[10]);
                                this.mMonthRates.mRateVals[j].mUnit[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[11]);
                                this.mMonthRates.mRateVals[j].mAdultpp[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[12]);
                                this.mMonthRates.mRateVals[j].mChild1pp[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[13]);
                                this.mMonthRates.mRateVals[j].mChild2pp[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[14]);
                                this.mMonthRates.mRateVals[j].mChild3pp[k] = Convert.ToDecimal(this.mRatesDataTable.Rows[dayCounter].ItemArray[15]);
                                dayCounter++;
                            }
                            break;
                        }
                    }
                }
            }
            if (this.mIsAccom) {
                MessageBox.Show(this, "Rate successfully copied to other room type(s)", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                MessageBox.Show(this, "Rate successfully copied to other product(s)", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the positive product ids in mRateVals order, or an empty list when there are no
        /// rate values.
        /// </summary>
        public ArrayList GetProducts() {
            ArrayList aList = new ArrayList();

            if (this.mMonthRates.mRateVals != null) {
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mMonthRates.mRateVals[i].mProductID > 0) {
                        aList.Add(mMonthRates.mRateVals[i].mProductID);
                    }
                }
            }
            return aList;
        }

        /// <summary>
        /// Returns the positive room type ids in mRateVals order, or an empty list when there are
        /// no rate values.
        /// </summary>
        public ArrayList GetRooms() {
            ArrayList aList = new ArrayList();
            if (this.mMonthRates.mRateVals != null) {
                for (int i = 0; i < this.mMonthRates.mRateVals.Length; i++) {
                    if (this.mMonthRates.mRateVals[i].mProductTypeID > 0) {
                        aList.Add(mMonthRates.mRateVals[i].mProductTypeID);
                    }
                }
            }
            return aList;
        }
    }
}
