/*
 * Builds a reservation report as an Excel sheet from a small dialog. The constructor fills three
 * pick lists: venues from the shared venue cache, and accounts fetched through AppConfig.LITE2WEB,
 * which are split into booked-by accounts and international tour operators. Generate reads the
 * date range, the three picks and the status check boxes, and turns the status and account picks
 * into an extra filter string. It asks the service for matching rows, then writes a title block, a
 * header row, one row per reservation and a totals row. Both service replies arrive as byte arrays
 * that BinaryFormatter deserializes through ResponseDataBinder.
 */
#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;
using SdlDefault;
using SuCRSReport;
using System.Data.SqlClient;
#endregion

namespace ElteZo
{
	/// <summary>
	/// Summary description for SulReservationReport.
	/// </summary>
	public class SulReservationReport : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;        
		System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		System.Windows.Forms.Button buttonGenerate;
		System.Windows.Forms.Button buttonClose;
        ComboBox comboBoxVenues;
        System.Windows.Forms.Label label3;        
        /// <summary>
        /// Each status box that is left unchecked adds an exclusion for that reservation status in
        /// getStatusWhereString. All five start checked, so by default no status is filtered out.
        /// </summary>
        CheckBox CheckedOutCheckBox;
        CheckBox ActiveOutCheckBox;
        CheckBox InhouseCheckBox;
        CheckBox ConfirmedCheckBox;
        CheckBox ProvisionalCheckBox;
        GroupBox StatusGroupBox;
        /// <summary>
        /// Holds BookedByInfo values. The id -1 means no booked-by filter, -2 means guest bookings
        /// only, and any id of zero or more filters on the account's company name.
        /// </summary>
        ComboBox bookedByComboBox;
        Label label4;
        Label label5;
        /// <summary>
        /// Holds IntTourOp values. The id -1 means no tour operator filter, and any id of zero or
        /// more filters on the operator's company name.
        /// </summary>
        ComboBox IntTourOpComboBox; 

        #region Structs

        /// <summary>
        /// Pairs a venue id with its display name for the venue combo box. The id -1 marks the
        /// "&lt; ALL &gt;" entry, which tells the report to cover every venue and to add a Venue
        /// Name column.
        /// </summary>
        struct VenueInfo
        {
            public int VenuId;
            public string VenueName;

            /// <summary>
            /// The combo box calls ToString to get each item's text, so the list shows only the
            /// name while the selected item still carries the id.
            /// </summary>
            public override string ToString()
            {
                return VenueName;
            }
        }

        /// <summary>
        /// Pairs an account row id with a company name for the booked-by combo box. The ids -1 and
        /// -2 are the "all" and "guest" sentinels read by getStatusWhereString.
        /// </summary>
        struct BookedByInfo
        {
            public int Row_AccountID;
            public string BookedByName;

            public override string ToString()
            {
                return BookedByName;
            }
        }

        /// <summary>
        /// Pairs an account row id with a company name for the international tour operator combo
        /// box. The id -1 is the "all" sentinel.
        /// </summary>
        struct IntTourOp
        {
            public int Row_AccountID;
            public string IntTourOpName;

            public override string ToString()
            {
                return IntTourOpName;
            }
        }

        #endregion

		#region Constructor, Deconstrctor

        /// <summary>
        /// The designer controls must exist before the lists are filled, so InitializeComponent
        /// runs first. Both pickers start at today, which gives a one-day range.
        /// </summary>
        public SulReservationReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            loadVenues();
            populateBookedByComboBox();
            dateTimePickerStartDate.Value = DateTime.Today.Date;
            dateTimePickerEndDate.Value = DateTime.Today.Date;
		}

		#endregion

		#region Envent Handler

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps start no later than end by moving the end date forward. Setting the end value
        /// raises its own handler, but that handler's test is then false, so the two handlers do
        /// not loop. For example, with start 10/05 and end 08/05, end becomes 10/05.
        /// </summary>
        private void dateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
            {
                dateTimePickerEndDate.Value = dateTimePickerStartDate.Value.Date;
            }
        }

        /// <summary>
        /// Mirror of the start handler: when the end moves before the start, the start is pulled
        /// back to the end date. Only the date parts are compared, so time of day never triggers a
        /// change.
        /// </summary>
        private void dateTimePickerEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
            {
                dateTimePickerStartDate.Value = dateTimePickerEndDate.Value.Date;
            }
        }

        /// <summary>
        /// Rebuilds the venue list from SdlCache.Venues. If the cache is null the list is left
        /// empty, and Generate then falls back to a default VenueInfo whose id is 0.
        /// </summary>
        public void loadVenues()
        {            
            // BeginUpdate and EndUpdate stop the combo box from redrawing once for each item
            // added.
            comboBoxVenues.BeginUpdate();            
            comboBoxVenues.Items.Clear();

            if (SdlCache.Venues != null)
            {                               
                //Add a Blank item                
                VenueInfo venuInfo;
                venuInfo.VenuId = -1;
                venuInfo.VenueName = "< ALL >";
                // VenueInfo is a struct, so each Add boxes a copy. This lets the same local be
                // reused for every item without later changes altering items already in the list.
                comboBoxVenues.Items.Add(venuInfo);
                // Selecting by value works because struct equality compares fields, so the boxed
                // copy added just above is found and "< ALL >" becomes the default.
                comboBoxVenues.SelectedItem = venuInfo;


                for (int count = 0; count < SdlCache.Venues.Length; count++)
                {
                    venuInfo.VenuId = SdlCache.Venues[count].VenueID;
                    venuInfo.VenueName = SdlCache.Venues[count].Name;
                    
                    comboBoxVenues.Items.Add(venuInfo);
                }
            }
            comboBoxVenues.EndUpdate();
        }

        /// <summary>
        /// Fetches all accounts for the active channel and venue, fills the booked-by list, then
        /// passes the same array to populateIntTourOp. If the call fails or returns nothing, both
        /// lists are left as they were.
        /// </summary>
        public void populateBookedByComboBox()
        {
            SdlAccount[] myAccounts = null;
            
            byte[] resp = null;

            // The service returns true on success and hands back the serialized account array in
            // resp. On false, myAccounts stays null and the next block is skipped.
            if (AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel,
                                                    AppConfig.ChannelID, AppConfig.ActiveVenueID,
                                                    out resp))
            {
                MemoryStream ms = new MemoryStream(resp);
                BinaryFormatter bf = new BinaryFormatter();
                // The binder controls how the type names in the stream are resolved while
                // deserializing.
                bf.Binder = new ResponseDataBinder();
                myAccounts = (SdlAccount[])bf.Deserialize(ms);
            }

            if (myAccounts != null)
            {
                bookedByComboBox.BeginUpdate();
                bookedByComboBox.Items.Clear();

                // Items are only added while the venue cache is loaded. With a null cache the list
                // is cleared and left empty, although the tour operator list is still filled.
                if (SdlCache.Venues != null)
                {
                    //Add a Blank item                
                    BookedByInfo bookedByInfo;
                    bookedByInfo.Row_AccountID = -1;
                    bookedByInfo.BookedByName = "< ALL >";
                    bookedByComboBox.Items.Add(bookedByInfo);
                    bookedByComboBox.SelectedItem = bookedByInfo;

                    // The "< Guest >" entry gets id -2, which getStatusWhereString turns into a
                    // match on guest or null bookers rather than on a company name.
                    bookedByInfo.Row_AccountID = -2;
                    bookedByInfo.BookedByName = "< Guest >";
                    bookedByComboBox.Items.Add(bookedByInfo);

                    foreach (SdlAccount account in myAccounts)
                    {
                        // Accounts typed "Int. Tour Operator" are skipped here and listed in the
                        // tour operator combo box instead, so each account shows up in exactly one
                        // of the two lists.
                        if (account.Type == "Int. Tour Operator")
                            continue;

                        bookedByInfo.BookedByName = account.CompanyName;
                        bookedByInfo.Row_AccountID = account.Row_AccountID;

                        bookedByComboBox.Items.Add(bookedByInfo);
                    }
                }
                bookedByComboBox.EndUpdate();

                populateIntTourOp(myAccounts);
            }
        }

        /// <summary>
        /// Fills the tour operator list from the accounts already fetched, keeping only those whose
        /// Type is "Int. Tour Operator". pAccounts must not be null; the only caller shown passes
        /// it only after a null check.
        /// </summary>
        public void populateIntTourOp(SdlAccount[] pAccounts)
        {
            IntTourOpComboBox.BeginUpdate();
            IntTourOpComboBox.Items.Clear();

            if (SdlCache.Venues != null)
            {
                //Add a Blank item                
                IntTourOp intTourOp;
                intTourOp.Row_AccountID = -1;
                intTourOp.IntTourOpName = "< ALL >";
                IntTourOpComboBox.Items.Add(intTourOp);
                // "< ALL >" (id -1) is selected by default, so no tour operator filter is applied
                // unless the user picks one.
                IntTourOpComboBox.SelectedItem = intTourOp;

                foreach (SdlAccount account in pAccounts)
                {
                    if (account.Type != "Int. Tour Operator")
                        continue;

                    intTourOp.IntTourOpName = account.CompanyName;
                    intTourOp.Row_AccountID = account.Row_AccountID;

                    IntTourOpComboBox.Items.Add(intTourOp);
                }
            }
            IntTourOpComboBox.EndUpdate();
        }

        /// <summary>
        /// Builds the whole Excel report in one pass. Rows 1 to 3 hold the title, the date range
        /// and the generation time. Row 4 is left blank, row 5 holds the column headings, data
        /// starts at row 6, and a totals row follows the last record. Any exception thrown inside
        /// is caught and reported with a generic message box.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                #region Variable declartion

                // Row and column numbers are 1-based, matching the spreadsheet's cell addressing
                // used by SulExcelApplication.
                int row = 1;
                int col = 1;

                byte[] resp = null;
                ArrayList list = new ArrayList();

                // When a combo box has no selection, these default structs are used, with id 0 and
                // a null name. getStatusWhereString treats an id of 0 as a named pick and filters
                // on an empty name.
                VenueInfo selectedVenue;
                selectedVenue = new VenueInfo();

                BookedByInfo selectedBookedBy;
                selectedBookedBy = new BookedByInfo();

                IntTourOp selectedIntTourOp;
                selectedIntTourOp = new IntTourOp();

                // Running sums of the money columns, shown in the totals row. Decimal is used so
                // the two-decimal amounts add without rounding drift.
                decimal totSingleRate = 0;
                decimal totSharingRate = 0;
                decimal totExtraRate = 0;
                decimal totUnitRate = 0;
                decimal totChild1Rate = 0;
                decimal totChild2Rate = 0;
                decimal totChild3Rate = 0;
                decimal totVatAmount = 0;
                decimal totAccomInclVAT = 0;
                decimal totAccomExclVAT = 0;
                decimal totExtras = 0;
                decimal totPayment1 = 0;
                decimal totPayment2 = 0;
                decimal totalTotal = 0;

                #endregion


                if (bookedByComboBox.SelectedItem != null)
                {
                    selectedBookedBy = (BookedByInfo)bookedByComboBox.SelectedItem;
                }

                if (IntTourOpComboBox.SelectedItem != null)
                {
                    selectedIntTourOp = (IntTourOp)IntTourOpComboBox.SelectedItem;
                }

                if (comboBoxVenues.SelectedItem != null)
                {
                    selectedVenue = (VenueInfo)comboBoxVenues.SelectedItem;
                }                

                SuCRSReport.SulExcelApplication excel = new
                      SuCRSReport.SulExcelApplication("Reservation Report");

                excel.setRowFontBold(row);
                excel.setRowFontSize(row, 10);
                excel.setCellAlignment(row, col, HorizontalAlignment.Left);                
                excel.setCellValue(row++, col, "Reservation Report");

                excel.setRowFontBold(row);
                excel.setRowFontSize(row, 8);
                excel.setCellAlignment(row, col, HorizontalAlignment.Left);
                // A positive venue id means one venue was chosen, so its name goes into the
                // subtitle. With "< ALL >" (-1) only the date range is shown, because each data
                // row then carries its own venue name.
                if (selectedVenue.VenuId > 0)
                {
                    excel.setCellValue(row++, col, selectedVenue.VenueName + "  (" +
                                         dateTimePickerStartDate.Value.Date.ToString("dd/MM/yyyy") + "  -  " +
                                         dateTimePickerEndDate.Value.Date.ToString("dd/MM/yyyy") + ")");
                }
                else
                {
                    excel.setCellValue(row++, col, "(" +
                                         dateTimePickerStartDate.Value.Date.ToString("dd/MM/yyyy") + "  -  " +
                                         dateTimePickerEndDate.Value.Date.ToString("dd/MM/yyyy") + ")");
                }

                excel.setRowFontBold(row);
                excel.setRowFontSize(row, 8);
                excel.setCellAlignment(row, col, HorizontalAlignment.Left);
                excel.setCellValue(row++, col, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
                

                row++;
                
                col = 1;

                excel.setRowFontBold(row);

                // The Venue Name column exists only for "< ALL >". With it, every later column
                // moves one place right, and the data rows and totals row must follow the same
                // rule.
                if (selectedVenue.VenuId < 0)
                {
                    excel.setRowFontSize(row, 8);
                    excel.setColWidth(col, 15);
                    excel.setColAlignment(col, HorizontalAlignment.Left);
                    excel.setCellValue(row, col++, "Venue Name");
                }

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 10);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "PMS Folio");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 10);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "CRS Folio");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 10);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Room");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 10);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Room Type");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 14);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Guest Name");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 14);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "BookedBy");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 14);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Int. Tour Op.");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 14);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Payment Resp");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 11);
                // The date and money formats are set on whole columns here, at the header stage,
                // so they cover the data rows written below.
                excel.setColFormat(col, "dd/MM/yyyy");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Arrival Date");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 11);
                excel.setColFormat(col, "dd/MM/yyyy");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Departure Date");
                
                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Status");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Single Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Sharing Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Extra Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Unit Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Child1 Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Child2 Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Child3 Rate");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Vat Amount");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Accom Incl.");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Accom Excl.");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Extras");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Payment 1");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Payment 2");

                excel.setRowFontSize(row, 8);
                excel.setColWidth(col, 12);
                excel.setColFormat(col, "0.00");
                excel.setColAlignment(col, HorizontalAlignment.Left);
                excel.setCellValue(row, col++, "Total");
                
                // Sends the date range, venue id, channel and extra filter string. On success,
                // resp holds a serialized ArrayList of SdlReservation.reportInfo. An empty or null
                // reply leaves list as the empty ArrayList made above, so no data rows and no
                // totals row are written.
                if (AppConfig.LITE2WEB.GetReservationReportData(dateTimePickerStartDate.Value.Date,
                                                                dateTimePickerEndDate.Value.Date,
                                                                selectedVenue.VenuId,
                                                                AppConfig.ChannelID,
                                                                getStatusWhereString(selectedBookedBy,selectedIntTourOp),
                                                                ref resp))
                {
                    if (resp != null && resp.Length != 0)
                    {
                        MemoryStream ms = new MemoryStream(resp);
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Binder = new ResponseDataBinder();
                        list = (ArrayList)bf.Deserialize(ms);
                    }
                }


                if (list != null && list.Count > 0)
                {
                    // Each element is cast to SdlReservation.reportInfo by the foreach. Row is
                    // advanced before each record, so the first record lands on row 6, just below
                    // the headings on row 5.
                    foreach (SdlReservation.reportInfo reportInfo in list)
                    {                       
                        col = 1;
                        row++;

                        if (selectedVenue.VenuId < 0)
                        {
                            excel.setCellValue(row, col++, SdlCache.GetVenueName(reportInfo.VenueID));
                        }

                        excel.setCellValue(row, col++, reportInfo.PMSFolio.ToString());
                        excel.setCellValue(row, col++, reportInfo.CRSFolio.ToString());
                        excel.setCellValue(row, col++, reportInfo.Room);
                        excel.setCellValue(row, col++, reportInfo.RoomType);
                        // Empty booker and payer fields are shown as "<Guest>" and an empty tour
                        // operator as "N/A". This matches the "< Guest >" filter, which selects
                        // bookers named '<Guest>' or null.
                        excel.setCellValue(row, col++, string.IsNullOrEmpty(reportInfo.GuestName) ? "" : reportInfo.GuestName);
                        excel.setCellValue(row, col++, string.IsNullOrEmpty(reportInfo.BookedBy) ? "<Guest>" : reportInfo.BookedBy);
                        excel.setCellValue(row, col++, string.IsNullOrEmpty(reportInfo.IntTourOp) ? "N/A" : reportInfo.IntTourOp);
                        excel.setCellValue(row, col++, string.IsNullOrEmpty(reportInfo.PaymentResponsibility) ? "<Guest>" : reportInfo.PaymentResponsibility);
                        excel.setCellValue(row, col++, reportInfo.ArrivalDate.ToString("dd/MM/yyyy"));
                        excel.setCellValue(row, col++, reportInfo.DepartureDate.ToString("dd/MM/yyyy"));
                        excel.setCellValue(row, col++, reportInfo.Status);
                        excel.setCellValue(row, col++, reportInfo.SingleRate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.SharingRate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.ExtraRate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.UnitRate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Child1Rate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Child2Rate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Child3Rate.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.VatAmount.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.AccomInclVAT.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.AccomExclVAT.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Extras.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Payment1.ToString("0.00"));
                        excel.setCellValue(row, col++, reportInfo.Payment2.ToString("0.00"));
                        // The Balance field fills the column headed "Total", and its running sum
                        // goes into totalTotal.
                        excel.setCellValue(row, col++, reportInfo.Balance.ToString("0.00"));

                        totSingleRate += reportInfo.SingleRate;
                        totSharingRate += reportInfo.SharingRate;
                        totExtraRate += reportInfo.ExtraRate;
                        totUnitRate += reportInfo.UnitRate;
                        totChild1Rate += reportInfo.Child1Rate;
                        totChild2Rate += reportInfo.Child2Rate;
                        totChild3Rate += reportInfo.Child3Rate;
                        totVatAmount += reportInfo.VatAmount;
                        totAccomInclVAT += reportInfo.AccomInclVAT;
                        totAccomExclVAT += reportInfo.AccomExclVAT;
                        totExtras += reportInfo.Extras;
                        totPayment1 += reportInfo.Payment1;
                        totPayment2 += reportInfo.Payment2;
                        totalTotal += reportInfo.Balance;
                    }

                    // The totals label goes in the Status column so the sums sit under their own
                    // money columns. With a venue chosen, Status is column 11 and Single Rate is
                    // 12. With the Venue Name column present, both shift right to 12 and 13.
                    col = selectedVenue.VenuId > 0?11:12;
                    row++;
                    excel.setRowFontBold(row);
                    excel.setCellValue(row, col++,"Totals");
                    excel.setCellValue(row, col++, totSingleRate.ToString("0.00"));
                    excel.setCellValue(row, col++, totSharingRate.ToString("0.00"));
                    excel.setCellValue(row, col++, totExtraRate.ToString("0.00"));
                    excel.setCellValue(row, col++, totUnitRate.ToString("0.00"));
                    excel.setCellValue(row, col++, totChild1Rate.ToString("0.00"));
                    excel.setCellValue(row, col++, totChild2Rate.ToString("0.00"));
                    excel.setCellValue(row, col++, totChild3Rate.ToString("0.00"));
                    excel.setCellValue(row, col++, totVatAmount.ToString("0.00"));
                    excel.setCellValue(row, col++, totAccomInclVAT.ToString("0.00"));
                    excel.setCellValue(row, col++, totAccomExclVAT.ToString("0.00"));
                    excel.setCellValue(row, col++, totExtras.ToString("0.00"));
                    excel.setCellValue(row, col++, totPayment1.ToString("0.00"));
                    excel.setCellValue(row, col++, totPayment2.ToString("0.00"));
                    excel.setCellValue(row, col++, totalTotal.ToString("0.00"));
                }

                // The sheet is only made visible after all rows are written. The wait cursor is
                // restored only on this success path.
                excel.setPageOrientation(true);
                excel.showExcel();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "An Error occurred while Generating the Report !",
                    "Result", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
                
        /// <summary>
        /// Builds the extra filter string for the report query. Each clause begins with " AND", so
        /// the result is either empty or a chain of conditions. Example: with Provisional unchecked
        /// and the "&lt; Guest &gt;" booker chosen, it gives the provisional status exclusion
        /// followed by the guest name test. With every box checked and both combos on "&lt; ALL
        /// &gt;", it returns an empty string.
        /// </summary>
        private String getStatusWhereString(BookedByInfo bookedByItem,IntTourOp intTourOpItem)
        {
            String whereClause = "";

            // An unchecked box excludes its status, so clearing all five boxes excludes every one
            // of the five statuses listed here.
            if (!ProvisionalCheckBox.Checked)
            {
                whereClause += " AND SdReservations.ReservationStatusID <> " + 
                              (int)SdlReservationStatus.ReservationStatus.PROVISIONAL_RESERVATION;
            }

            if (!ConfirmedCheckBox.Checked)
            {
                whereClause += " AND SdReservations.ReservationStatusID <> " +
                              (int)SdlReservationStatus.ReservationStatus.CONFIRMED_RESERVATION;
            }
            
            if (!InhouseCheckBox.Checked)
            {
                whereClause += " AND SdReservations.ReservationStatusID <> " +
                              (int)SdlReservationStatus.ReservationStatus.CONFIRMED_INHOUSE;
            }
            
            if (!ActiveOutCheckBox.Checked)
            {
                whereClause += " AND SdReservations.ReservationStatusID <> " +
                              (int)SdlReservationStatus.ReservationStatus.CONFIRMED_ACTIVEOUT;
            }
            
            if (!CheckedOutCheckBox.Checked)
            {
                whereClause += " AND SdReservations.ReservationStatusID <> " +
                                (int)SdlReservationStatus.ReservationStatus.CONFIRMED_CHECKEDOUT;
            }

            // Ids of zero or more are real accounts, matched by company name. Single quotes are
            // doubled so a name such as O'Brien becomes O''Brien inside the quoted literal. A null
            // name becomes an empty literal.
            if (bookedByItem.Row_AccountID > -1)
            {
                whereClause += " AND BookedByName='" + (bookedByItem.BookedByName ?? "").Replace("'", "''") + "'";
            }
            else if (bookedByItem.Row_AccountID == -2)
            {
                // Guest bookings are stored either with the literal '<Guest>' or with no booker,
                // so both cases are matched. The id -1 ("< ALL >") falls through both branches and
                // adds nothing.
                whereClause += " AND (BookedByName= '<Guest>' OR BookedByName IS NULL)";
            }

            // Tour operators are matched on the InternationalGroundHandler column by company name,
            // with the same quote doubling. The "< ALL >" id -1 adds no clause.
            if (intTourOpItem.Row_AccountID > -1)
            {
                whereClause += " AND InternationalGroundHandler='" + (intTourOpItem.IntTourOpName ?? "").Replace("'", "''") + "'";
            }

            return whereClause;
        }

		#endregion

		#region Dispose

		/// <summary>
		/// Releases the designer's component container when disposing is true, then lets the base
		/// form free its controls and window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. It wires both date handlers and both button clicks, starts all five
		/// status boxes checked, and makes the three combo boxes DropDownList, so only listed items
		/// can be chosen and the casts in buttonGenerate_Click always see the struct they expect.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CheckedOutCheckBox = new System.Windows.Forms.CheckBox();
            this.ActiveOutCheckBox = new System.Windows.Forms.CheckBox();
            this.InhouseCheckBox = new System.Windows.Forms.CheckBox();
            this.ConfirmedCheckBox = new System.Windows.Forms.CheckBox();
            this.ProvisionalCheckBox = new System.Windows.Forms.CheckBox();
            this.StatusGroupBox = new System.Windows.Forms.GroupBox();
            this.bookedByComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.IntTourOpComboBox = new System.Windows.Forms.ComboBox();
            this.StatusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Date :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "End Date :";
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(82, 12);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(140, 20);
            this.dateTimePickerStartDate.TabIndex = 2;
            this.dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerStartDate_ValueChanged);
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(82, 38);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(140, 20);
            this.dateTimePickerEndDate.TabIndex = 3;
            this.dateTimePickerEndDate.ValueChanged += new System.EventHandler(this.dateTimePickerEndDate_ValueChanged);
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(16, 236);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(80, 25);
            this.buttonGenerate.TabIndex = 6;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(143, 236);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(82, 64);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(140, 21);
            this.comboBoxVenues.TabIndex = 279;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 280;
            this.label3.Text = "Venue :";
            // 
            // CheckedOutCheckBox
            // 
            this.CheckedOutCheckBox.Checked = true;
            this.CheckedOutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckedOutCheckBox.Location = new System.Drawing.Point(100, 64);
            this.CheckedOutCheckBox.Name = "CheckedOutCheckBox";
            this.CheckedOutCheckBox.Size = new System.Drawing.Size(95, 15);
            this.CheckedOutCheckBox.TabIndex = 4;
            this.CheckedOutCheckBox.Text = "Checked Out";
            // 
            // ActiveOutCheckBox
            // 
            this.ActiveOutCheckBox.Checked = true;
            this.ActiveOutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ActiveOutCheckBox.Location = new System.Drawing.Point(100, 43);
            this.ActiveOutCheckBox.Name = "ActiveOutCheckBox";
            this.ActiveOutCheckBox.Size = new System.Drawing.Size(95, 15);
            this.ActiveOutCheckBox.TabIndex = 3;
            this.ActiveOutCheckBox.Text = "Active Out";
            // 
            // InhouseCheckBox
            // 
            this.InhouseCheckBox.Checked = true;
            this.InhouseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InhouseCheckBox.Location = new System.Drawing.Point(6, 65);
            this.InhouseCheckBox.Name = "InhouseCheckBox";
            this.InhouseCheckBox.Size = new System.Drawing.Size(88, 15);
            this.InhouseCheckBox.TabIndex = 2;
            this.InhouseCheckBox.Text = "In House";
            // 
            // ConfirmedCheckBox
            // 
            this.ConfirmedCheckBox.Checked = true;
            this.ConfirmedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ConfirmedCheckBox.Location = new System.Drawing.Point(6, 44);
            this.ConfirmedCheckBox.Name = "ConfirmedCheckBox";
            this.ConfirmedCheckBox.Size = new System.Drawing.Size(80, 15);
            this.ConfirmedCheckBox.TabIndex = 1;
            this.ConfirmedCheckBox.Text = "Confirmed";
            // 
            // ProvisionalCheckBox
            // 
            this.ProvisionalCheckBox.Checked = true;
            this.ProvisionalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProvisionalCheckBox.Location = new System.Drawing.Point(6, 23);
            this.ProvisionalCheckBox.Name = "ProvisionalCheckBox";
            this.ProvisionalCheckBox.Size = new System.Drawing.Size(80, 15);
            this.ProvisionalCheckBox.TabIndex = 0;
            this.ProvisionalCheckBox.Text = "Provisional";
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.ProvisionalCheckBox);
            this.StatusGroupBox.Controls.Add(this.ConfirmedCheckBox);
            this.StatusGroupBox.Controls.Add(this.InhouseCheckBox);
            this.StatusGroupBox.Controls.Add(this.ActiveOutCheckBox);
            this.StatusGroupBox.Controls.Add(this.CheckedOutCheckBox);
            this.StatusGroupBox.Location = new System.Drawing.Point(13, 145);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new System.Drawing.Size(210, 85);
            this.StatusGroupBox.TabIndex = 281;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Include Reservations :";
            // 
            // bookedByComboBox
            // 
            this.bookedByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bookedByComboBox.FormattingEnabled = true;
            this.bookedByComboBox.Location = new System.Drawing.Point(82, 92);
            this.bookedByComboBox.Name = "bookedByComboBox";
            this.bookedByComboBox.Size = new System.Drawing.Size(140, 21);
            this.bookedByComboBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 282;
            this.label4.Text = "Booked By:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 284;
            this.label5.Text = "Int. Tour Op :";
            // 
            // IntTourOpComboBox
            // 
            this.IntTourOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntTourOpComboBox.FormattingEnabled = true;
            this.IntTourOpComboBox.Location = new System.Drawing.Point(83, 118);
            this.IntTourOpComboBox.Name = "IntTourOpComboBox";
            this.IntTourOpComboBox.Size = new System.Drawing.Size(140, 21);
            this.IntTourOpComboBox.TabIndex = 283;
            // 
            // SulReservationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 268);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.IntTourOpComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bookedByComboBox);
            this.Controls.Add(this.StatusGroupBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.dateTimePickerEndDate);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulReservationReport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reservation Report";
            this.StatusGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
