/*
 * Quick room-booking form: it fetches the rooms free between the chosen arrival and departure
 * dates, shows them in a DataGrid with either one row per room or one row per room type, prices
 * the selection under a named rate or a custom rate, and passes the selected rooms to a quote
 * document or to the reservation wizard. mAvailRooms is the working list the methods share.
 * packDataGrid builds a fresh DataTable from it, the user edits occupancy and selection in the
 * grid, and updateTotals copies the grid back into mAvailRooms and reprices each selected room
 * through getRoomPrice. Date, rate and account changes feed the same chain: applyRate refreshes
 * mRateNameID and the month rate table mRate, then loadAvailableRooms or updateTotals runs.
 * packDataGrid must have built the grid before updateTotals runs, because updateTotals reads the
 * first table style and the table's columns by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
    public partial class QuickBook : Form
    {
        /// <summary>
        /// Set once the form has been shown. Until then packDataGrid does not report an empty
        /// result, so the first load's empty message comes only from QuickBook_Shown.
        /// </summary>
        private bool mIsLoaded;
        /// <summary>
        /// Grid source that packDataGrid rebuilds on every load. Its layout, per room or per room
        /// type, decides which ItemArray positions updateTotals and AvailDatagrid_Click read.
        /// </summary>
        private System.Data.DataTable mDataTable = new System.Data.DataTable();
        /// <summary>
        /// View over mDataTable that the grid is bound to. The style methods recreate it over the
        /// filled table, with adding and deleting rows turned off.
        /// </summary>
        private System.Data.DataView mDataView;
        /// <summary>
        /// Column styles for the grid. packDataGrid makes a new one on each rebuild, so the
        /// "already has styles" guard in the style methods lets the styles be added each time.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle mTableStyle = new System.Windows.Forms.DataGridTableStyle();
        /// <summary>
        /// One entry per free room, not per product type, holding its occupancy, selection and last
        /// computed price. Quote and Book read this list, so they call updateTotals first to copy
        /// grid edits into it.
        /// </summary>
        private List<RoomVals> mAvailRooms;
        /// <summary>
        /// False while the constructor fills the controls, so the rate and date handlers neither
        /// load rooms nor reprice until the explicit loadAvailableRooms at the end of construction.
        /// </summary>
        private bool allowEvents = false;
        /// <summary>
        /// Prices entered through EditRate. getRoomPrice, Quote and Book use them only while
        /// mRateNameID is zero or less. They are reset to all zeros whenever the booked-by account
        /// changes.
        /// </summary>
        private RateVals mCustomRate;

        /// <summary>
        /// Booked-by account ID, -1 while none has been chosen. It is sent with every rate-priced
        /// room request, and buttonMore_Click only opens an account when it is above zero.
        /// </summary>
        private int mAccountID = -1;
        /// <summary>
        /// Rate values of the selected named rate for the arrival month, downloaded by applyRate.
        /// Quote and Book read per-day prices from it. It is an empty SdhRate when no named rate is
        /// selected or the download fails.
        /// </summary>
        private SdhRate mRate = new SdhRate();
        /// <summary>
        /// Selected rate name ID. Zero or less means no named rate, and pricing then falls back to
        /// mCustomRate.
        /// </summary>
        private int mRateNameID = -1;
        /// <summary>
        /// Rate names linked to the booked-by account. For a non-guest account,
        /// PopulateRateCombobox offers only active rates that also appear here.
        /// </summary>
        private List<SdlAccount.AccountRateNames> mCompanyRates = new List<SdlAccount.AccountRateNames>();

        /// <summary>
        /// Working values for one free room. Because it is a struct, code that changes an entry has
        /// to copy it out of mAvailRooms, edit the copy and assign it back.
        /// </summary>
        public struct RoomVals
        {
            public int RoomID;
            public int ProductID;
            public int ProductTypeID;
            public string ProductName;
            public string ProductTypeName;
            public string Description;
            public int Adults;
            public int Child1;
            public int Child2;
            public int Child3;
            /// <summary>
            /// Price for the whole stay, last set by getRoomPrice through its ref parameter.
            /// updateTotals sets it to zero for unselected rooms.
            /// </summary>
            public decimal Total;
            public bool Selected;
        }

        /// <summary>
        /// Per-day prices of a custom rate, in the shape EditRate returns them.
        /// </summary>
        public struct RateVals
        {
            public decimal PricePerDaySingle;
            public decimal PricePerdaySharing;
            public decimal PricePerDayExtraAdult;
            public decimal PricePerDayChild1;
            public decimal PricePerDayChild2;
            public decimal PricePerDayChild3;
            /// <summary>
            /// When above zero, getRoomPrice on the custom path charges only this amount per night
            /// and ignores every per-person price.
            /// </summary>
            public decimal PricePerDayUnit;
        }


        /// <summary>
        /// The order of steps matters here. The rate list is filled before the first load so that
        /// applyRate can find a selected rate. The dates default to one night starting today.
        /// allowEvents is turned on only just before the explicit load, so handlers fired while the
        /// controls are filled do not load or price the rooms early.
        /// </summary>
        public QuickBook()
        {
            InitializeComponent();

            // While the booked-by box counts as a guest, every active rate is listed, and the
            // cached default rate is selected when its ID is above zero.
            PopulateRateCombobox();

            dateTimePickerArrivalDate.Value = DateTime.Now.Date;
            dateTimePickerDepartureDate.Value = DateTime.Now.Date.AddDays(1);
            
            comboBoxNights.BeginUpdate();
            comboBoxNights.Items.Clear();
            AppConfig.ComboBoxItem cbi;
            // Night choices run from 1 to 31. Each item's ID equals its night count and sits at
            // index ID - 1, which dateTimePickerDepartureDate_ValueChanged relies on when it sets
            // SelectedIndex.
            for (int i = 1; i <= 31; i++)
            {
                cbi = new AppConfig.ComboBoxItem();
                cbi.ID = i;
                cbi.DisplayText = i.ToString();
                comboBoxNights.Items.Add(cbi);
                if (cbi.ID == 1)
                {
                    comboBoxNights.SelectedItem = cbi;
                }
            }
            comboBoxNights.EndUpdate();

            // In per-room mode, a click on the grid toggles the Selected box through
            // AvailDatagrid_Click.
            AvailDatagrid.Click += new EventHandler(AvailDatagrid_Click);

            allowEvents = true;
            loadAvailableRooms();

        }

        private void buttonGetRooms_Click(object sender, EventArgs e)
        {
            loadAvailableRooms();
        }

        /// <summary>
        /// Asks the service which products are free between the picked dates and turns each one
        /// into an entry for every cached room with that product ID. For a product that is still
        /// free, it keeps the occupancy and selection the user already set. It then reapplies the
        /// rate, because a new arrival date may fall in another month, rebuilds the grid and
        /// reprices.
        /// </summary>
        private void loadAvailableRooms()
        {
            RoomVals myVals;
            ArrayList myArray = new ArrayList();
            List<RoomVals> myRooms = new List<RoomVals>();
            bool alreadyExists = false;
            byte[] myBytes = null;

            // On success the call fills myBytes with a binary-serialized ArrayList of availProd
            // items. On failure myArray stays the empty list created above, so every room drops
            // out of the new list.
            if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID , dateTimePickerArrivalDate.Value.Date, dateTimePickerDepartureDate.Value.Date, ref myBytes))
            {
                System.IO.MemoryStream myMemoryStream = new System.IO.MemoryStream(myBytes);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                myArray = (ArrayList)myBinaryFormatter.Deserialize(myMemoryStream);
            }

            if (myArray != null)
            {
                mAvailRooms = mAvailRooms ?? new List<RoomVals>();
                // A product that has several rooms in SdlCache.Rooms produces one RoomVals per
                // room, and all of them share that product ID.
                foreach (SdlVenues.availProd myAvailProd in myArray)
                {
                    foreach (SdlRoom myRoom in SdlCache.Rooms)
                    {
                        if (myRoom.ProductID == myAvailProd.ProductID)
                        {
                            alreadyExists = false;

                            myVals = new RoomVals();
                            myVals.RoomID = myRoom.RoomID;
                            myVals.ProductID = myRoom.ProductID;
                            myVals.ProductTypeID = myAvailProd.ProductTypeID;
                            myVals.ProductName = myAvailProd.ProductName;
                            myVals.ProductTypeName = myAvailProd.ProductTypeName;
                            myVals.Description = myRoom.Description;
                            myVals.Total = new decimal(0);

                            if (mAvailRooms != null)
                            {
                                // Earlier values are matched by ProductID against the previous
                                // list. When more than one earlier entry matches, the values of
                                // the last one win.
                                foreach (RoomVals myComparisonVals in mAvailRooms)
                                {
                                    if (myComparisonVals.ProductID == myVals.ProductID)
                                    {
                                        alreadyExists = true;
                                        myVals.Adults = myComparisonVals.Adults;
                                        myVals.Child1 = myComparisonVals.Child1;
                                        myVals.Child2 = myComparisonVals.Child2;
                                        myVals.Child3 = myComparisonVals.Child3;
                                        myVals.Selected = myComparisonVals.Selected;
                                    }
                                }                                
                            }

                            // A room not seen before starts unselected with 2 adults and no
                            // children. For example, on the first load every row shows Adults 2
                            // with all child counts 0.
                            if (!alreadyExists)
                            {
                                myVals.Selected = false;
                                myVals.Adults = 2;
                                myVals.Child1 = 0;
                                myVals.Child2 = 0;
                                myVals.Child3 = 0;
                            }

                            myRooms.Add(myVals);
                        }
                    }
                }
            }
            
            // Replacing the list drops rooms that are no longer free, together with their
            // selections and totals.
            mAvailRooms = myRooms;
            // The rate goes first, because getRoomPrice inside updateTotals depends on
            // mRateNameID. The grid goes before the totals, because updateTotals reads the new
            // table and its table style.
            applyRate();
            packDataGrid();
            updateTotals();

        }

        /// <summary>
        /// Rebuilds the grid from mAvailRooms using new table, view and style objects, laid out per
        /// room or per room type according to checkBoxIsType. In per-type mode the rooms of one
        /// product type collapse into a single row that carries the Available and Qty counts.
        /// </summary>
        private void packDataGrid()
        {
            AvailDatagrid.DataBindings.Clear();
            mDataView = new System.Data.DataView();
            mDataTable = new System.Data.DataTable();
            mTableStyle = new System.Windows.Forms.DataGridTableStyle();
            if (checkBoxIsType.Checked)
            {
                createRoomTypeGridColumns();
            }
            else
            {
                createRoomGridColumns();
            }

            int myTotalRooms = 0;
            int mySelectedRooms = 0;

            // Product type IDs that already have a row, so each type appears only once in per-type
            // mode.
            List<int> mySKipList = new List<int>();
            foreach (RoomVals myVals in mAvailRooms)
            {
                myTotalRooms = 0;
                mySelectedRooms = 0;
                if (checkBoxIsType.Checked)
                {
                    // A type row takes its description and occupancy from the first room of that
                    // type in mAvailRooms. Available counts all rooms of the type and Qty counts
                    // the selected ones. For example, three rooms of a type with one selected
                    // gives Available 3 and Qty 1.
                    if (!mySKipList.Contains(myVals.ProductTypeID))
                    {
                        mySKipList.Add(myVals.ProductTypeID);
                        foreach (RoomVals myComparisonVals in mAvailRooms)
                        {
                            if (myComparisonVals.ProductTypeID == myVals.ProductTypeID)
                            {
                                myTotalRooms++;
                                if (myComparisonVals.Selected)
                                {
                                    mySelectedRooms++;
                                }
                            }
                        }

                        if (mySelectedRooms > myTotalRooms)
                        {
                            mySelectedRooms = myTotalRooms;
                        }

                        // The price cell holds the currency symbol, a space and the total with two
                        // decimals, so a total of 1500 shows as the symbol followed by 1500.00. In
                        // per-type mode this is the first room's total until updateTotals replaces
                        // it with the type total.
                        mDataTable.Rows.Add(new object[]
                            {
                                myVals.ProductTypeID,
                                myVals.ProductTypeName,
                                myVals.Description,
                                myVals.Adults,
                                myVals.Child1,
                                myVals.Child2,
                                myVals.Child3,
                                myTotalRooms,
                                mySelectedRooms,
                                SdlCache.CurrencySymbol + ' ' + myVals.Total.ToString("0.00")
                            });

                    }
                }
                else
                {
                    // The values must follow the order of createRoomGridColumns: ID, name, type,
                    // description, the four counts, Selected and Price.
                    mDataTable.Rows.Add(new object[]
                            {
                                myVals.ProductID,
                                myVals.ProductName,
                                myVals.ProductTypeName,
                                myVals.Description,
                                myVals.Adults,
                                myVals.Child1,
                                myVals.Child2,
                                myVals.Child3,
                                myVals.Selected,
                                SdlCache.CurrencySymbol + ' ' + myVals.Total.ToString("0.00")
                            });
                }
            }

            // The message is shown only after the form is visible. The empty result of the
            // constructor's load is reported by QuickBook_Shown instead.
            if (mIsLoaded)
            {
                if (mDataTable.Rows == null || mDataTable.Rows.Count <= 0)
                {
                    MessageBox.Show(this, "There are no available rooms for selected dates or rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // The grid ends up bound to mDataView, which the style method created over mDataTable
            // after adding its columns.
            AvailDatagrid.DataSource = mDataTable;
            AvailDatagrid.SetDataBinding(mDataView, "");

        }

        /// <summary>
        /// Defines the per-room table layout, which updateTotals reads by position: 0 ProductID, 4
        /// to 7 occupancy, 8 Selected, 9 Price. packDataGrid creates a fresh table just before
        /// calling this, so the columns are added on each rebuild.
        /// </summary>
        private void createRoomGridColumns()
        {
            if (mDataTable.Columns.Count > 0)
            {
                return;
            }
            mDataTable.Columns.Add(new DataColumn("ProductID", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Name", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Type", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Description", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child3", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Selected", typeof(bool)));
            mDataTable.Columns.Add(new DataColumn("Price", typeof(string)));

            // New rows start unselected rather than DBNull, although AvailDatagrid_Click and
            // updateTotals still treat DBNull as unselected.
            mDataTable.Columns["Selected"].DefaultValue = false;

            addRoomStyles();
        }

        /// <summary>
        /// ProductID has no column style and is hidden. The grid's column 7 is therefore the
        /// Selected box, while in the table it is column 8, and AvailDatagrid_Click depends on that
        /// offset. Name, type, description and price are read-only. Only the four counts and
        /// Selected can be edited.
        /// </summary>
        private void addRoomStyles()
        {
            if (mTableStyle.GridColumnStyles.Count > 0)
            {
                return;
            }
            DataGridTextBoxColumn myTextBoxColumn = null;
            DataGridBoolColumn myBoolColumn = null;

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Name";
            myTextBoxColumn.HeaderText = "Name";
            myTextBoxColumn.Width = 100;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.Alignment = HorizontalAlignment.Left;
            myTextBoxColumn.NullText = "Unspecified";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Type";
            myTextBoxColumn.HeaderText = "Type";
            myTextBoxColumn.Width = 100;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.Alignment = HorizontalAlignment.Left;
            myTextBoxColumn.NullText = "Unspecified";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Description";
            myTextBoxColumn.HeaderText = "Description";
            myTextBoxColumn.Width = 130;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.Alignment = HorizontalAlignment.Left;
            myTextBoxColumn.NullText = "Unspecified";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Adults";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = "Adults";
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child1";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            // The child column headers come from the active venue's labels rather than fixed text.
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child1Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child2";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child2Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child3";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child3Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myBoolColumn = new DataGridBoolColumn();
            myBoolColumn.HeaderText = myBoolColumn.MappingName = "Selected";
            myBoolColumn.Alignment = HorizontalAlignment.Center;
            myBoolColumn.ReadOnly = false;
            myBoolColumn.Width = 60;
            this.mTableStyle.GridColumnStyles.Add(myBoolColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Price";
            myTextBoxColumn.HeaderText = "Total Price";
            myTextBoxColumn.Width = 70;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = SdlCache.CurrencySymbol + " 0";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            // With sorting off, grid row numbers keep matching mDataTable row indexes, which
            // AvailDatagrid_Click uses to find the row it changes.
            mTableStyle.AllowSorting = false;

            this.AvailDatagrid.TableStyles.Clear();
            this.AvailDatagrid.TableStyles.Add(mTableStyle);

            // The view is recreated over the table that now has its columns, replacing the empty
            // view packDataGrid created.
            mDataView = new System.Data.DataView(mDataTable);
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;

        }

        /// <summary>
        /// Per-type layout by position: 0 ProductTypeID, 3 to 6 occupancy, 7 Available, 8 Qty, 9
        /// Price. updateTotals reads these exact indexes. Available and Qty default to 0 for new
        /// rows.
        /// </summary>
        private void createRoomTypeGridColumns()
        {
            if (mDataTable.Columns.Count > 0)
            {
                return;
            }
            mDataTable.Columns.Add(new DataColumn("ProductTypeID", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Type", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Description", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child3", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Available", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Qty", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Price", typeof(string)));

            mDataTable.Columns["Available"].DefaultValue = 0;
            mDataTable.Columns["Qty"].DefaultValue = 0;
            
            addRoomTypeStyles();
        }

        /// <summary>
        /// In this layout only Qty and the four counts can be edited. Available and Price are
        /// read-only because packDataGrid and updateTotals work them out. ProductTypeID has no
        /// style, so it stays hidden.
        /// </summary>
        private void addRoomTypeStyles()
        {
            if (mTableStyle.GridColumnStyles.Count > 0)
            {
                return;
            }
            DataGridTextBoxColumn myTextBoxColumn = null;

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Type";
            myTextBoxColumn.Width = 100;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.HeaderText = "Room Type";
            myTextBoxColumn.Alignment = HorizontalAlignment.Left;
            myTextBoxColumn.NullText = "Unspecified";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Description";
            myTextBoxColumn.Width = 150;
            myTextBoxColumn.ReadOnly = true;            
            myTextBoxColumn.HeaderText = "Description";
            myTextBoxColumn.Alignment = HorizontalAlignment.Left;
            myTextBoxColumn.NullText = "Unspecified";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Adults";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = "Adults";
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child1";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child1Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child2";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child2Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Child3";
            myTextBoxColumn.Width = 60;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = AppConfig.ActiveVenue.Child3Text;
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Available";
            myTextBoxColumn.Width = 70;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.HeaderText = "Available";
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Qty";
            myTextBoxColumn.Width = 70;
            myTextBoxColumn.ReadOnly = false;
            myTextBoxColumn.HeaderText = "Qty";
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            // Qty is typed in by hand here. updateTotals caps it at Available and selects that
            // many rooms of the type.
            SulValidateText.initialise(myTextBoxColumn.TextBox, 4, "0-9", true);
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);
            
            myTextBoxColumn = new DataGridTextBoxColumn();
            myTextBoxColumn.MappingName = "Price";
            myTextBoxColumn.Width = 70;
            myTextBoxColumn.ReadOnly = true;
            myTextBoxColumn.HeaderText = "Total Price";
            myTextBoxColumn.Alignment = HorizontalAlignment.Center;
            myTextBoxColumn.NullText = "0";
            this.mTableStyle.GridColumnStyles.Add(myTextBoxColumn);

            mTableStyle.AllowSorting = false;

            this.AvailDatagrid.TableStyles.Clear();
            this.AvailDatagrid.TableStyles.Add(mTableStyle);

            mDataView = new System.Data.DataView(mDataTable);
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;

        }


        /// <summary>
        /// Lists the active rate names. For a non-guest booked-by, only those that also appear in
        /// mCompanyRates are listed. It keeps mRateNameID selected if that rate is listed. If no
        /// rate was set before, it selects the cached default and records it in mRateNameID. A
        /// previous rate missing from the new list leaves nothing selected, and applyRate then sets
        /// mRateNameID to -1.
        /// </summary>
        private void PopulateRateCombobox()
        {

            comboBoxRate.BeginUpdate();
            // Clearing the list also removes a Custom entry added by buttonCustom_Click.
            comboBoxRate.Items.Clear();
            AppConfig.ComboBoxItem cbi = new AppConfig.ComboBoxItem();

            foreach (SdhRateName row in SdlCache.RateNames)
            {
                if (row.IsActive)
                {
                    if (!IsGuest(textBoxBookedBy))
                    {
                        // mCompanyRates does not change inside the loop. For a non-guest with no
                        // linked rates, the message therefore appears at the first active rate and
                        // the loop stops with the list still empty.
                        if (mCompanyRates == null || mCompanyRates.Count <= 0)
                        {
                            MessageBox.Show(this, "There are no rates linked to active company !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }

                        bool isAvail = false;
                        foreach (SdlAccount.AccountRateNames myRateName in mCompanyRates)
                        {
                            if (myRateName.RateNameID == row.RateNameID)
                            {
                                isAvail = true;
                                break;
                            }
                        }

                        if (!isAvail)
                        {
                            continue;
                        }
                    }

                    cbi = new AppConfig.ComboBoxItem();
                    cbi.ID = row.RateNameID;
                    cbi.DisplayText = row.Name;
                    comboBoxRate.Items.Add(cbi);
                    // A positive mRateNameID takes priority, so the cached default is only used
                    // when no rate was selected before.
                    if (mRateNameID > 0)
                    {
                        if (row.RateNameID == mRateNameID)
                        {
                            comboBoxRate.SelectedItem = cbi;
                        }
                    }
                    else if (row.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0 && mRateNameID <= 0)
                    {
                        mRateNameID = cbi.ID;
                        comboBoxRate.SelectedItem = cbi;
                    }
                }
            }
            comboBoxRate.EndUpdate();
        }

        private bool IsGuest(System.Windows.Forms.TextBox pTextBox)
        {
            return IsGuest(pTextBox.Text);          
        }

        /// <summary>
        /// Null, empty, whitespace-only or exactly "&lt;Guest&gt;" count as a guest. Any other
        /// text, including "&lt;Guest&gt;" with surrounding spaces, counts as an account name.
        /// </summary>
        private bool IsGuest(string pAccount)
        {
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>")
            {
                return true;
            }
            return false;
        }


        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Calls updateTotals first so values typed into the grid reach mAvailRooms. It then builds
        /// one SdlReservation for each selected room, priced for the arrival day, and generates a
        /// Word quote from QuickQuote.doc.
        /// </summary>
        private void buttonQuote_Click(object sender, EventArgs e)
        {

            updateTotals();
            SdlReservation myRes = null;            
            List<SdlReservation> myReservations = new List<SdlReservation>();

            foreach (RoomVals myVals in mAvailRooms)
            {
                if (myVals.Selected)
                {
                    myRes = new SdlReservation();
                    myRes.VenueID = AppConfig.ActiveVenueID;
                    myRes.ProductID = myVals.ProductID;
                    myRes.ProductTypeID = myVals.ProductTypeID;
                    myRes.ProductTypeName = myVals.ProductTypeName;
                    myRes.DateArrival = dateTimePickerArrivalDate.Value.Date;
                    myRes.DateDeparture = dateTimePickerDepartureDate.Value.Date;
                    myRes.Adults = (short)myVals.Adults;
                    myRes.Child1 = (short)myVals.Child1;
                    myRes.Child2 = (short)myVals.Child2;
                    myRes.Child3 = (short)myVals.Child3;
                    myRes.ReservationStatusID = 0;

                    // With no named rate, the per-day prices come straight from mCustomRate and
                    // RateNameID is set to -1.
                    if (mRateNameID <= 0)
                    {
                        myRes.RateNameID = -1;
                        myRes.PricePerDaySingle = mCustomRate.PricePerDaySingle;
                        myRes.PricePerDaySharing = mCustomRate.PricePerdaySharing;
                        myRes.PricePerDayExtraAdult = mCustomRate.PricePerDayExtraAdult;
                        myRes.PricePerDayUnit = mCustomRate.PricePerDayUnit;
                        myRes.PricePerDayChild1 = mCustomRate.PricePerDayChild1;
                        myRes.PricePerDayChild2 = mCustomRate.PricePerDayChild2;
                        myRes.PricePerDayChild3 = mCustomRate.PricePerDayChild3;
                    }
                    else
                    {

                        // All prices start at zero, so any price the rate type does not set stays
                        // zero, and so do all prices when no rate entry matches the room's product
                        // type.
                        myRes.PricePerDayUnit = new decimal(0);
                        myRes.PricePerDaySingle = new decimal(0);
                        myRes.PricePerDaySharing = new decimal(0);
                        myRes.PricePerDayExtraAdult = new decimal(0);
                        myRes.PricePerDayChild1 = new decimal(0);
                        myRes.PricePerDayChild2 = new decimal(0);
                        myRes.PricePerDayChild3 = new decimal(0);

                        // The first entry in mRate for the room's product type is used, and the
                        // loop then stops.
                        foreach (SdhRate.RateValues myRateVal in mRate.mRateVals)
                        {
                            if (myRateVal.mProductTypeID == myVals.ProductTypeID)
                            {
                                myRes.RateNameID = myRateVal.mRateNameID;

                                switch (myRateVal.mRateType)
                                {
                                    case (short)SdlDefault.Rate.Type.DATA:
                                        // The arrays are indexed by day of month, so each
                                        // reservation carries the prices of the arrival day only.
                                        // For example, arrival on the 15th reads index 14. mRate
                                        // covers the arrival month because applyRate downloads
                                        // that month.
                                        myRes.PricePerDaySingle = myRateVal.mSingle[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDaySharing = myRateVal.mSharing[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayExtraAdult = myRateVal.mExtraAdult[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild1 = myRateVal.mChild1[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild2 = myRateVal.mChild2[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild3 = myRateVal.mChild3[dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                    // Structured rates use the adult per-person price for single,
                                    // sharing and extra adult alike, and the per-person child
                                    // prices.
                                    case (short)SdlDefault.Rate.Type.STRUC:
                                        myRes.PricePerDaySingle = myRateVal.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDaySharing = myRateVal.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayExtraAdult = myRateVal.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild1 = myRateVal.mChild1pp[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild2 = myRateVal.mChild2pp[dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild3 = myRateVal.mChild3pp[dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                    // Unit rates set only the per-day unit price, and every
                                    // per-person price stays zero.
                                    case (short)SdlDefault.Rate.Type.UNIT:
                                        myRes.PricePerDayUnit = myRateVal.mUnit[ dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                }

                                break;
                            }
                        }
                    }

                    //One contact with empty values will print fine.
                    myRes.Contacts = new SdlContact[1];
                    myRes.Contacts[0] = new SdlContact();

                    myReservations.Add(myRes);
                }
                
               
            }

            // With no room selected, no document is built and only the message is shown.
            if (myReservations.Count <= 0)
            {
                MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            { 
                SulWordApplication myWordApp = new SulWordApplication( myReservations[ 0], myReservations == null ? null : myReservations.ToArray(), null, myReservations != null, true);
                myWordApp.GenerateDoc(false, "QuickQuote.doc", myReservations.Count > 1 ? "Guest Quote" : "Group Quote");
            }
        }

        /// <summary>
        /// Uses the same pricing as the quote, but builds ReservationInfo entries for the
        /// reservation wizard. Each entry's type name combines product name and type, and it
        /// records the booked-by name or "&lt;Guest&gt;". A contact must then be picked, and the
        /// wizard receives the list, the dates and that contact.
        /// </summary>
        private void buttonBook_Click(object sender, EventArgs e)
        {

            updateTotals();
            SulNewReservationWizzard.ReservationInfo myRes = new SulNewReservationWizzard.ReservationInfo();
            ArrayList myReservations = new ArrayList();

            foreach (RoomVals myVals in mAvailRooms)
            {
                if (myVals.Selected)
                {
                    myRes = new SulNewReservationWizzard.ReservationInfo();
                    myRes.Initialise();
                    myRes.VenueID = AppConfig.ActiveVenueID;
                    myRes.ProductID = myVals.ProductID;
                    myRes.ProductTypeID = myVals.ProductTypeID;
                    // The product name and type are joined with " - ", unlike the quote, which
                    // passes only the type name.
                    myRes.ProductTypeName = myVals.ProductName + " - " + myVals.ProductTypeName;
                    myRes.DateArrival = dateTimePickerArrivalDate.Value.Date;
                    myRes.DateDeparture = dateTimePickerDepartureDate.Value.Date;
                    myRes.Adults = (short)myVals.Adults;
                    myRes.Child1 = (short)myVals.Child1;
                    myRes.Child2 = (short)myVals.Child2;
                    myRes.Child3 = (short)myVals.Child3;
                    myRes.ReservationStatusID = 0;

                    // The booked-by name is taken from the text box unless it counts as a guest.
                    // The pay-by name is always "<Guest>".
                    if (!IsGuest(textBoxBookedBy.Text))
                    {
                        myRes.BookedByName = textBoxBookedBy.Text;
                    }
                    else
                    {
                        myRes.BookedByName = "<Guest>";
                    }
                    myRes.PayByName = "<Guest>";

                    if (mRateNameID <= 0)
                    {
                        myRes.RateNameID = -1;
                        myRes.PricePerDaySingle = mCustomRate.PricePerDaySingle;
                        myRes.PricePerDaySharing = mCustomRate.PricePerdaySharing;
                        myRes.PricePerDayExtraAdult = mCustomRate.PricePerDayExtraAdult;
                        myRes.PricePerDayUnit = mCustomRate.PricePerDayUnit;
                        myRes.PricePerDayChild1 = mCustomRate.PricePerDayChild1;
                        myRes.PricePerDayChild2 = mCustomRate.PricePerDayChild2;
                        myRes.PricePerDayChild3 = mCustomRate.PricePerDayChild3;
                    }
                    else 
                    {

                        myRes.PricePerDayUnit = new decimal(0);
                        myRes.PricePerDaySingle = new decimal(0);
                        myRes.PricePerDaySharing = new decimal(0);
                        myRes.PricePerDayExtraAdult = new decimal(0);
                        myRes.PricePerDayChild1 = new decimal(0);
                        myRes.PricePerDayChild2 = new decimal(0);
                        myRes.PricePerDayChild3 = new decimal(0);

                        foreach (SdhRate.RateValues myRateVal in mRate.mRateVals)
                        {
                            if (myRateVal.mProductTypeID == myVals.ProductTypeID)
                            {
                                myRes.RateNameID = myRateVal.mRateNameID;

                                switch (myRateVal.mRateType)
                                {
                                    case (short)SdlDefault.Rate.Type.DATA:
                                        myRes.PricePerDaySingle = myRateVal.mSingle[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDaySharing = myRateVal.mSharing[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayExtraAdult = myRateVal.mExtraAdult[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild1 = myRateVal.mChild1[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild2 = myRateVal.mChild2[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild3 = myRateVal.mChild3[ dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                    case (short)SdlDefault.Rate.Type.STRUC:
                                        myRes.PricePerDaySingle = myRateVal.mAdultpp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDaySharing = myRateVal.mAdultpp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayExtraAdult = myRateVal.mAdultpp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild1 = myRateVal.mChild1pp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild2 = myRateVal.mChild2pp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        myRes.PricePerDayChild3 = myRateVal.mChild3pp[ dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                    case (short)SdlDefault.Rate.Type.UNIT:
                                        myRes.PricePerDayUnit = myRateVal.mUnit[ dateTimePickerArrivalDate.Value.Day - 1];
                                        break;
                                }

                                break;
                            }
                        }
                    }

                    myReservations.Add(myRes);
                }
            }

            if (myReservations.Count <= 0)
            {
                MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                SulSearchContactForm mySearchForm = new SulSearchContactForm(-1, -1);
                mySearchForm.ShowDialog(this);

                // Abort from the search form means no contact was chosen, so booking stops here
                // and the wizard is not opened.
                if (mySearchForm.DialogResult == DialogResult.Abort)
                {
                    MessageBox.Show(this, "A contact must be specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                SulNewReservationWizzard myWizard = new SulNewReservationWizzard(myReservations, dateTimePickerArrivalDate.Value.Date, dateTimePickerDepartureDate.Value.Date, mySearchForm.Contact, true);
                myWizard.ShowDialog(this);
            }
        }

        
        /// <summary>
        /// Converts a grid cell to an int, and any conversion failure gives 0. For example, "3"
        /// gives 3, while DBNull or "abc" give 0.
        /// </summary>
        private int getQTY(object gridVal)
        {
            int qty = 0;
            try
            {
                qty = Convert.ToInt32(gridVal);
            }
            catch
            {
            }

            return qty;
        }
        
        /// <summary>
        /// A rate change reprices the current rooms without asking the service for availability
        /// again.
        /// </summary>
        private void comboBoxRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowEvents)
            {
                applyRate();
                updateTotals();
            }
        }

       
        /// <summary>
        /// Takes the selected item's ID, which is -1 when nothing is selected or the Custom item is
        /// selected. For a positive ID it downloads that rate's values for the arrival month and
        /// year. Otherwise, or if the download fails, mRate becomes an empty SdhRate, and Quote and
        /// Book are left with zero prices for a named rate.
        /// </summary>
        private void applyRate()
        {
            byte[] myBytes;
            mRateNameID = comboBoxRate.SelectedItem == null ? -1 : ((AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID;
            mRate = mRateNameID > 0 && AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ChannelID, dateTimePickerArrivalDate.Value.Month,
                dateTimePickerArrivalDate.Value.Year, mRateNameID, out myBytes) ? DataConverter.Deserialize<SdhRate>(myBytes) : new SdhRate();
        }

        /// <summary>
        /// Sets departure to arrival plus the chosen nights. For example, arrival on the 10th with
        /// 3 nights gives the 13th. The departure handler then reloads the rooms.
        /// </summary>
        private void comboBoxNights_SelectedIndexChanged(object sender, EventArgs e)
        {
            dateTimePickerDepartureDate.Value = dateTimePickerArrivalDate.Value.Date.AddDays(((AppConfig.ComboBoxItem)comboBoxNights.SelectedItem).ID);
        }

        /// <summary>
        /// A new arrival date keeps the chosen night count and moves departure to match, which in
        /// turn reloads the rooms.
        /// </summary>
        private void dateTimePickerArrivalDate_ValueChanged(object sender, EventArgs e)
        {
            if (allowEvents)
                comboBoxNights_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// When departure is picked directly and gives 1 to 31 nights, the matching entry is
        /// selected and the rooms are reloaded. Any other count is undone by resetting departure
        /// from the nights combo; for example, departure two days before arrival gives -2. The
        /// reset fires this handler again with a valid count.
        /// </summary>
        private void dateTimePickerDepartureDate_ValueChanged(object sender, EventArgs e)
        {
            if (!allowEvents)
                return;
            int myNights = (dateTimePickerDepartureDate.Value.Date - dateTimePickerArrivalDate.Value.Date).Days;
            if (myNights < 1 || myNights > comboBoxNights.Items.Count)
                comboBoxNights_SelectedIndexChanged(sender, e);
            else
            {
                // Setting SelectedIndex runs the nights handler again, which assigns the same
                // departure value, so no further value-change event follows.
                comboBoxNights.SelectedIndex = myNights - 1;
                loadAvailableRooms();
            }
        }

        /// <summary>
        /// Copies the grid's values back into mAvailRooms, reprices each selected room through
        /// getRoomPrice, writes the prices into the grid and shows the grand total.
        /// </summary>
        private void updateTotals()
        {

            // Commits any cell still being edited on the current row, so the ItemArray reads below
            // see the value just typed.
            foreach (DataGridColumnStyle myCol in AvailDatagrid.TableStyles[0].GridColumnStyles)
            {
                AvailDatagrid.EndEdit(myCol, AvailDatagrid.CurrentRowIndex, false);
            }

            RoomVals newVals = new RoomVals();
            decimal gridTotal = new decimal(0);

            if (checkBoxIsType.Checked)
            {
                int myProductTypeID;
                int myProductTypeCount;
                int myProductTypeSelected;
                int myProductCount;

                for (int i = 0; i < mDataTable.Rows.Count; i++)
                {
                    // ItemArray returns a copy of the row's values, so the changes below are
                    // stored by assigning the array back at the end of the row.
                    object[] myVals = mDataTable.Rows[i].ItemArray;
                    myProductTypeID = Convert.ToInt32(myVals[0]);
                    // Column 7 is Available and column 8 is Qty. A blank or non-numeric cell
                    // counts as 0.
                    myProductTypeCount = getQTY(myVals[7]);
                    myProductTypeSelected = getQTY(myVals[8]);
                    // Qty is capped at the number available. For example, 5 typed with 3 available
                    // becomes 3, and the row then shows 3.
                    if (myProductTypeSelected > myProductTypeCount)
                    {
                        myProductTypeSelected = myProductTypeCount;
                    }

                    myProductCount = 0;
                    decimal myTmpTotal = new decimal(0);

                    for (int j=0; j <  mAvailRooms.Count; j++)
                    {
                        if (myProductTypeID == mAvailRooms[j].ProductTypeID)
                        {
                            newVals = mAvailRooms[j];                           
                            // The first Qty rooms of the type, in list order, are selected and
                            // given the row's occupancy, and the rest are deselected with a zero
                            // total. For example, Qty 2 out of 3 rooms priced at 1000 each selects
                            // two rooms, and the row price shows 2000.00.
                            if (myProductCount < myProductTypeSelected)
                            {
                                newVals.Selected = true;
                                newVals.Adults = getQTY(myVals[3]);
                                newVals.Child1 = getQTY(myVals[4]);
                                newVals.Child2 = getQTY(myVals[5]);
                                newVals.Child3 = getQTY(myVals[6]);
                                myTmpTotal += getRoomPrice(ref newVals);
                                myProductCount++;
                            }
                            else
                            {
                                newVals.Selected = false;
                                newVals.Total = new decimal(0);
                            }

                            // RoomVals is a struct, so the edited copy must be written back for
                            // the change to reach mAvailRooms.
                            mAvailRooms[j] = newVals;
                            
                        }
                    }                    
                 
                    gridTotal += myTmpTotal;
                    myVals[8] = myProductTypeSelected;
                    myVals[9] = SdlCache.CurrencySymbol + ' ' + myTmpTotal.ToString("0.00");                    
                    mDataTable.Rows[i].ItemArray = myVals;
                }
            }
            else
            {
                int myProductID;
                for (int i = 0; i < mDataTable.Rows.Count; i++)
                {
                    object[]myVals= mDataTable.Rows[i].ItemArray;
                    // Per-room layout: column 0 ProductID, 4 to 7 occupancy, 8 Selected, 9 Price.
                    myProductID = Convert.ToInt32(myVals[0]);

                    for (int j=0; j <  mAvailRooms.Count; j++)
                    {
                        if (myProductID == mAvailRooms[j].ProductID)
                        {
                            newVals = mAvailRooms[j];
                            newVals.Adults = getQTY(myVals[4]);
                            newVals.Child1 = getQTY(myVals[5]);
                            newVals.Child2 = getQTY(myVals[6]);
                            newVals.Child3 = getQTY(myVals[7]);

                            // An empty Selected cell counts as unselected, and that room's total
                            // is cleared.
                            if (myVals[8] != System.DBNull.Value && Convert.ToBoolean(myVals[8]))
                            {
                                newVals.Selected = true;
                                gridTotal += getRoomPrice(ref newVals);
                            }
                            else
                            {
                                newVals.Selected = false;
                                newVals.Total = new decimal(0);
                            }
                            

                            mAvailRooms[j] = newVals;
                            myVals[9] = SdlCache.CurrencySymbol + ' ' + newVals.Total.ToString("0.00");                            
                            mDataTable.Rows[i].ItemArray = myVals;
                            break;
                        }
                    }

                    
                }
            }

            // The grand total is the sum of the prices of all selected rooms across the grid.
            textBoxTotal.Text = SdlCache.CurrencySymbol + ' ' + gridTotal.ToString("0.00");      
      
        }

        /// <summary>
        /// Works out the stay price for one room and also stores it in pVal.Total through ref. With
        /// a named rate, it asks the service for that room's per-day prices. Otherwise it uses
        /// mCustomRate, where a unit price above zero overrides the per-person prices.
        /// </summary>
        private decimal getRoomPrice(ref RoomVals pVal)
        {
            decimal myTotal = new decimal(0);

            // Nights are whole days between the two pickers. For example, the 12th to the 15th
            // gives 3.
            int myNights = (int)(dateTimePickerDepartureDate.Value - dateTimePickerArrivalDate.Value).Days;

            if (mRateNameID > 0)
            {
                SdlReservation resData = new SdlReservation();
                resData.DateArrival = dateTimePickerArrivalDate.Value;
                resData.DateDeparture = dateTimePickerDepartureDate.Value;
                resData.RateNameID = mRateNameID;
                resData.VenueID = AppConfig.ActiveVenueID;
                resData.ChannelID = AppConfig.ActiveChannel.ChannelID;
                resData.ProductID = pVal.ProductID;
                resData.AccountID = mAccountID;

                byte[] myBytes = null;
                System.IO.MemoryStream myMemoryStream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The request reservation is binary-serialized and sent with the rate ID, and it
                // comes back with its prices filled in. If the call fails, the total stays zero.
                myFormatter.Serialize(myMemoryStream, resData);
                myBytes = myMemoryStream.ToArray();
                myMemoryStream.Close();                

                if (AppConfig.LITE2WEB.SetRateValues(ref myBytes, mRateNameID))
                {
                    myMemoryStream = new System.IO.MemoryStream(myBytes);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                    resData = (SdlReservation)myBinaryFormatter.Deserialize(myMemoryStream);
                    myMemoryStream.Close();

                    // The adult charge uses one price chosen by head count, multiplied by adults
                    // and nights: single for 1 adult, sharing for 2, extra adult for any other
                    // count, including 0. For example, sharing 400 with 2 adults for 3 nights
                    // gives 400 × 2 × 3 = 2400.
                    if (pVal.Adults == 1)
                    {
                        myTotal += resData.PricePerDaySingle * pVal.Adults * myNights;
                    }
                    else if (pVal.Adults == 2)
                    {
                        myTotal += (resData.PricePerDaySharing * pVal.Adults * myNights); 
                    }
                    else
                    {
                        myTotal += resData.PricePerDayExtraAdult * pVal.Adults * myNights; 
                    }

                    //For everyone else
                    myTotal += resData.PricePerDayChild1 * pVal.Child1 * myNights;
                    myTotal += resData.PricePerDayChild2 * pVal.Child2 * myNights;
                    myTotal += resData.PricePerDayChild3 * pVal.Child3 * myNights;
                    // The unit price is added per night on top of the person charges, so a room
                    // can carry both.
                    myTotal += resData.PricePerDayUnit * myNights;
                }

            }
            else if (mCustomRate.PricePerDayUnit > 0)
            {
                // A custom unit price replaces all person charges. For example, 800 per night for
                // 2 nights gives 1600 whatever the occupancy.
                myTotal = mCustomRate.PricePerDayUnit * myNights;
            }
            else
            {

                // The custom single price is charged once per night. With zero adults no adult
                // charge is added, though child charges still apply.
                if (pVal.Adults == 1)
                {
                    myTotal += mCustomRate.PricePerDaySingle * myNights;
                }
                else if (pVal.Adults == 2)
                {
                    myTotal += mCustomRate.PricePerdaySharing * 2 * myNights; 
                }
                else if (pVal.Adults > 2)
                {
                    myTotal += mCustomRate.PricePerDayExtraAdult * pVal.Adults * myNights;
                }

                //For everyone else
                myTotal += mCustomRate.PricePerDayChild1 * pVal.Child1 * myNights;
                myTotal += mCustomRate.PricePerDayChild2 * pVal.Child2 * myNights;
                myTotal += mCustomRate.PricePerDayChild3 * pVal.Child3 * myNights;

            }

            pVal.Total = myTotal;

            return myTotal;
        }

        /// <summary>
        /// EditRate opens with the current custom prices. If the user confirms, the prices are
        /// copied into mCustomRate, mRateNameID is cleared, and a "Custom" item with ID -1 is
        /// selected. Through applyRate, that selection keeps mRateNameID at -1.
        /// </summary>
        private void buttonCustom_Click(object sender, EventArgs e)
        {
            EditRate myRate = new EditRate(this.mCustomRate);
            myRate.ShowDialog(this);
            if (myRate.DialogResult == DialogResult.Cancel)
            {
                // Cancelling leaves the custom prices and the selected rate unchanged.
                return;
            }
            mCustomRate = new RateVals();
            mRateNameID = -1;
            mCustomRate.PricePerDaySingle = myRate.RateVals.PricePerDaySingle;
            mCustomRate.PricePerdaySharing = myRate.RateVals.PricePerdaySharing;
            mCustomRate.PricePerDayExtraAdult = myRate.RateVals.PricePerDayExtraAdult;
            mCustomRate.PricePerDayUnit = myRate.RateVals.PricePerDayUnit;
            mCustomRate.PricePerDayChild1 = myRate.RateVals.PricePerDayChild1;
            mCustomRate.PricePerDayChild2 = myRate.RateVals.PricePerDayChild2;
            mCustomRate.PricePerDayChild3 = myRate.RateVals.PricePerDayChild3;

            AppConfig.ComboBoxItem myCBI = new AppConfig.ComboBoxItem();
            myCBI.ID = -1;
            myCBI.DisplayText = "Custom";

            // Contains compares items with ComboBoxItem's Equals. PopulateRateCombobox clears the
            // item again whenever the rate list is rebuilt.
            if (!comboBoxRate.Items.Contains(myCBI))
            {
                comboBoxRate.Items.Add(myCBI);
            }

            comboBoxRate.SelectedItem = myCBI;
            // Totals are refreshed here too, because the selection event does not fire when the
            // selected item stays the same.
            updateTotals();

        }

        /// <summary>
        /// Works in per-room mode only. A click in grid column 7, the Selected box, flips table
        /// column 8, treating an empty cell as unselected, and then reprices.
        /// </summary>
        private void AvailDatagrid_Click(object sender, EventArgs e)
        {

            if (checkBoxIsType.Checked)
            {
                return;
            }

            DataGrid myDataGrid = (DataGrid)sender;
            int myColumn; 
            int myRowIndex = myDataGrid.CurrentCell.RowNumber;
            myColumn = myDataGrid.CurrentCell.ColumnNumber;

            // Grid column 7 corresponds to table column 8 because ProductID has no column style.
            if (myColumn != 7)
            {
                return;
            }
            object[] myVals = mDataTable.Rows[myRowIndex].ItemArray;

            if (mDataTable.Rows[myRowIndex].ItemArray[8] == System.DBNull.Value)
            {
                myVals[8] = false;
            }
            else if ((bool)mDataTable.Rows[myRowIndex].ItemArray[8])
            {
                myVals[8] = false;
            }
            else if (!(bool)mDataTable.Rows[myRowIndex].ItemArray[8] )
            {
                myVals[8] = true;
            }
            else
            {
                myVals[8] = mDataTable.Rows[myRowIndex].ItemArray[8];
            }

            // Assigning ItemArray stores the flipped value, because the array read above is a
            // copy.
            mDataTable.Rows[myRowIndex].ItemArray = myVals;
            updateTotals();

        }

        private void buttonRefreshTotal_Click(object sender, EventArgs e)
        {
            updateTotals();
        }

        /// <summary>
        /// Marks the form as shown and reports an empty result from the constructor's load once.
        /// Later loads report through packDataGrid.
        /// </summary>
        private void QuickBook_Shown(object sender, EventArgs e)
        {
            mIsLoaded = true;
            if (mDataTable.Rows == null || mDataTable.Rows.Count <= 0)
            {
                MessageBox.Show(this, "There are no available rooms for selected dates or rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Takes the account name and ID from the selection form and reloads the rates that account
        /// may use.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            SulAccountsSelectForm form = new SulAccountsSelectForm(AccountType.No_Account);
            form.ShowDialog(this);
            textBoxBookedBy.Text = form.AccountName;
            mAccountID = form.Row_AccountID;
            updateCompanyRates();
        }

        /// <summary>
        /// Fetches the rate names linked to the booked-by name for the active channel and venue. A
        /// failed call gives an empty list, which for a non-guest leaves the rate list empty.
        /// Custom prices are then cleared, the rate list rebuilt, the rate applied and the totals
        /// refreshed. Availability is not requested again.
        /// </summary>
        private void updateCompanyRates()
        {
            byte[] myRateRow = null;
            System.IO.MemoryStream myMemoryStream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter myBinaryFormatter = null;

            if (AppConfig.LITE2WEB.GetAccountRateNamesForReser(textBoxBookedBy.Text , AppConfig.ActiveChannel.ChannelID, AppConfig.ActiveVenueID, AppConfig.ActiveChannel.IsLiteChannel, ref myRateRow))
            {
                myMemoryStream = new System.IO.MemoryStream(myRateRow);
                myBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                mCompanyRates = (List<SdlAccount.AccountRateNames>)myBinaryFormatter.Deserialize(myMemoryStream);
                myMemoryStream.Close();
            }
            else
            {
                mCompanyRates = new List<SdlAccount.AccountRateNames>();
            }

            mCustomRate = new RateVals();
            PopulateRateCombobox();
            applyRate();
            updateTotals();
        }

        /// <summary>
        /// Works only once an account has been chosen. It opens that account and, on OK, takes its
        /// possibly changed name and ID and reloads the rates.
        /// </summary>
        private void buttonMore_Click(object sender, EventArgs e)
        {
            if (mAccountID > 0)
            {
                SulAccountForm form = new SulAccountForm(mAccountID);
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK)
                {
                    textBoxBookedBy.Text = form.AccountName;
                    mAccountID = form.Row_AccountID;
                    updateCompanyRates();
                }
            }
        }

        /// <summary>
        /// Creates a new account and, on OK, makes it the booked-by account and reloads the rates
        /// for it.
        /// </summary>
        private void buttonNewBookedBy_Click(object sender, EventArgs e)
        {
            SulAccountForm form = new SulAccountForm(AccountType.No_Account);
            form.ShowDialog(this);
            if (form.DialogResult == DialogResult.OK)
            {
                textBoxBookedBy.Text = form.AccountName;
                mAccountID = form.Row_AccountID;
                updateCompanyRates();
            }
        }       
    }
}
