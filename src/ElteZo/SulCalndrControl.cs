/*
 * A room-by-day reservation calendar control that hands drawing, zooming, panning and hit-testing
 * to a native library through the handle kept in LMhand. Rooms, reservations and allocations for
 * the active venue arrive as binary-serialized arrays and are filtered into the mDisplayedProducts
 * row list. They are then pushed to the native side by uploadProducts and uploadMonth, which ends
 * with a redraw. The native handle is created only after SuhCalndrActivate sets LMactive and loads
 * data; the Load or Paint handlers create it, and SuhCalndrDeactivate or Dispose drop it. Each
 * click is resolved into the shared mWhere record, which the static click callback, the context
 * menu actions and the move, copy, cancel and group dialogs read.
 */
namespace ElteZo {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using SdlDefault;
    using SPMS2CRS;
    using SuCRSReport;

    public class SulCalndrControl : UserControl {
        /// <summary>
        /// Shared buffer that each server load call fills by ref just before it is deserialized;
        /// its contents are only meaningful until the next load call overwrites it.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// Rooms of the active venue. resetDisplayProducts filters the array down to that venue,
        /// and the upload and hit-test methods search it linearly by ProductID or ProductName.
        /// </summary>
        private SdlRoom[] mRooms;
        /// <summary>
        /// Bookings for the three-month window around mCentMonth. getReservationsFromDB replaces
        /// the array, and the add and move callbacks patch it by building a larger or smaller copy,
        /// because arrays cannot be resized in place.
        /// </summary>
        private SdlReservation.CalndrBooking[] mReservations;
        /// <summary>
        /// -1 means no pending reload. SulCalndr_ChangeViewType sets it to 3 when it switches into
        /// the All or Bal mode; seeing a value of 0 or more, it resets it to -1 and reloads the
        /// whole month instead of only redrawing.
        /// </summary>
        private int mCurrentReservationStatusDisplay = -1;
        /// <summary>
        /// Set by the venue combo handler and consumed by ZoomNowButton_Click. That handler then
        /// refetches the rooms and recreates the native handle, because the room count passed to
        /// LMcal_DllLoad may differ.
        /// </summary>
        private bool mVenueChanged;
        /// <summary>
        /// While false, SulCalndr_MnthsRedraw skips the native redraw call. It still resets
        /// mPopupDisplayed and moves focus.
        /// </summary>
        private bool mMayRedraw = true;
        public bool MayRedraw
        {
            get { return mMayRedraw; }
            set { mMayRedraw = value; }
        }
        /// <summary>
        /// Row list for the calendar, one slot per room, filled from index 0. The first slot whose
        /// mID is 0 or less marks the end, and the loops in the upload and counting methods stop
        /// there.
        /// </summary>
        private SulCalndrControl.TypeIDandID[] mDisplayedProducts;
        /// <summary>
        /// Centre month (1 to 12) and, below, its year. getDate derives the loaded window from
        /// them, reaching from the first day of the month before to the last day of the month
        /// after.
        /// </summary>
        private int mCentMonth;
        private int mCentYear;
        /// <summary>
        /// Native drawing rectangle in panel coordinates, computed once when the handle is created.
        /// Resizing the panel later does not recompute it.
        /// </summary>
        private Rectangle mDrawArea;
        private ImageList imageList1;
        private ListView FolioListView;
        private Button FoliosButton;
        private ColumnHeader columnHeader1;
        private Button TeamViewerButton;
        private ComboBox comboBoxVenues;
        private Label labelProvisional;
        private Label labelInHouse;
        private Label labelConfirmed;
        private Label labelCheckedOut;
        private Label labelActiveOut;
        private PictureBox FullBookStoreBox;
        private PictureBox EmptyBookStoreBox;
        private Button button1;
        private MenuItem menuItemMove;
        private MenuItem menuItemSpacer;
        private MenuItem menuItemOpenGroup;
        private MenuItem menuItemRemoveFromGroup;
        private MenuItem menuItemAddToGroup;
        private MenuItem menuItemCancel;
        private MenuItem menuItemConvToGroup;
        private MenuItem menuItemCopyRes;
        private Button buttonQuickBooking;
        private Label labelpowered;
        private PictureBox pictureBoxPoweredBy;
        private Panel ShCalndrDrawPanel;
        private MenuItem SuhCalndrPopuptMenuItemView;
        private MenuItem SuhCalndrPopuptMenuItemViewCurrent;
        private MenuItem SuhCalndrPopuptMenuItemViewAvail;
        private MenuItem SuhCalndrPopuptMenuItemRefresh;
        private MenuItem SuhCalndrPopuptMenuItemProperties;
        private MenuItem SuhCalndrPopuptMenuItemSep;
        private ComboBox MonthCombo;
        private ComboBox YearCombo;
        private Label RoomIncLabel;
        private Label RoomExcLabel;
        private Label DrawPaneLabel;
        private Label MoveLabel;
        private Label AllResLabel;
        private Button ZoomNowButton;
        private ImageList imageList;
        private Button PrintButton;
        private PrintDialog printDialog;
        private PrintDocument printDocument;
        private ContextMenu SuhCalndrPopupMenu;
        private Button SulZoomReturnButton;
        private Button SulZoomInButton;
        private Button SulZoomOutButton;
        private Button SulPanUp1Button;
        private Button SulPanDown1Button;
        private Button SulPanRight1Button;
        private Button SulPanLeft1Button;
        private Button SulPanRightMButton;
        private Button SulPanLeftMButton;
        private Button SulPanUp20Button;
        private Button SulPanDown20Button;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set true by uploadMonth while it writes the year and month combos, so their
        /// SelectedIndexChanged handlers do not start a nested uploadMonth. The pan and refresh
        /// handlers also check it before reloading.
        /// </summary>
        bool mIgnoreUpload;
        private bool mInternetOnly;
        public string mWebError = "";

        /// <summary>
        /// Result of the latest hit test, filled by LMcal_Where_SetDetails. The popup menu items,
        /// the booking dialog and the click callback all read the folio, room and dates from here,
        /// so it must be refreshed before they run.
        /// </summary>
        internal SuhWhere mWhere;
        /// <summary>
        /// Last pointer position seen by MouseMove. Click handling hit-tests at these stored
        /// coordinates rather than at the coordinates in the click event.
        /// </summary>
        internal int mPrevX;
        internal int mPrevY;
        /// <summary>
        /// Suppresses left-click actions after a popup. A right click sets it to 2, each MouseDown
        /// subtracts one, and each redraw resets it to 0; a left click acts only when it is 0 or
        /// below.
        /// </summary>
        private int mPopupDisplayed;

        /// <summary>
        /// Native calendar handle; IntPtr.Zero means none has been created or it has been dropped.
        /// </summary>
        private IntPtr LMhand = IntPtr.Zero;
        /// <summary>
        /// True once LMcal_DllLoad has returned a non-zero handle. The button and mouse handlers
        /// check it before every native call.
        /// </summary>
        private bool LMhand_loaded;
        /// <summary>
        /// Gate set by SuhCalndrActivate. While it is false, ShCalndrLoadDLL and the upload methods
        /// return without touching the native side.
        /// </summary>
        private bool LMactive;
        /// <summary>
        /// Mode last sent to LMcal_DispModeSet: 0 for the All and Int views, 1 for a filter on
        /// clicked or menu text, 2 for Avail and 3 for Bal.
        /// </summary>
        private int LMDispMode;
        /// <summary>
        /// When true, the next left click ends the drag through LMcal_WhereDrag(false), restores
        /// the cursor and reloads the month instead of acting on the hit.
        /// </summary>
        private bool LMdragging;
        internal bool LMShowName;
        /// <summary>
        /// Display settings. LMCellSize and LMdo3D go to LMcal_DispFeelSet, LMCalSize is the left
        /// offset of the drawing area, and the three Show flags choose the booking label in
        /// addReserToDisplay.
        /// </summary>
        internal int LMRoomNumWidth = 31;
        internal byte LMCellSize = 25;
        internal int LMCalSize = 100;
        internal bool LMdo3D = true;
        internal bool LMShowGroupNames = true;
        internal bool LMShowSurnames = true;

        /// <summary>
        /// One calendar row: mID is the room's ProductID and mTypeID its ProductTypeID.
        /// resetDisplayProducts sets mPackID to -1 and mDesc to empty for filled slots.
        /// </summary>
        private struct TypeIDandID {
            public int mTypeID;
            public int mID;
            public int mPackID;
            public string mDesc;
        }
        /// <summary>
        /// Folio and venue parsed from a recent-folio string and stored in the list item's Tag, so
        /// a selection can switch venue before opening the folio.
        /// </summary>
        private struct recentInfo   
        {
            public int Folio;
            public int VenueID;
        }
     
        public delegate void SuhCalndrClickFunc(SuhWhere pos);//callback to reservations form
        /// <summary>
        /// Static, so a handler attached here receives clicks from every instance of this control;
        /// doCallerClickFunc returns false when nothing is attached.
        /// </summary>
        public static event SuhCalndrClickFunc callerClickFunc;
        public delegate void OpenResFunc(int reservationID, bool pReserExist); //callback to reservations form
        /// <summary>
        /// Static; this control invokes it with a folio and false for the second argument.
        /// </summary>
        public static event OpenResFunc callerOpenResFunc;

        /// <summary>
        /// Native calendar entry points. All take the handle from LMcal_DllLoad except
        /// LMcal_WhereTxtGet, which takes the details pointer filled by LMcal_Where2. Date parts
        /// are passed as separate ints whose order differs: month-day-year for LMcal_BookAdd,
        /// year-month-day for LMcal_AlocAdd.
        /// </summary>
        [DllImport("LMcal.dll")]
        static extern IntPtr LMcal_DllLoad(IntPtr hWnd, int lines, int minX, int maxX, int minY, int maxY, int calX, int calY);
        [DllImport("LMcal.dll")]
        static extern void LMcal_DllDrop(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern void LMcal_DllChangeRooms(IntPtr hand, int rooms);
        [DllImport("LMcal.dll")]
        static extern int LMcal_MnthsLoad(IntPtr hand, int centreM, int centreY);
        [DllImport("LMcal.dll")]
        static extern void LMcal_MnthsDrop(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_MnthsRedraw(IntPtr hand, int do_redraw);
        [DllImport("LMcal.dll")]
        static extern void LMcal_RoomAdd(IntPtr hand, string roomno, string roomdesc, string roomtype, string txt, int rbRGB, int dlRGB, int dbRGB);
        [DllImport("LMcal.dll")]
        static extern void LMcal_RoomsClear(IntPtr hand);
        /// <summary>
        /// addReserToDisplay treats a return of 0 as a booking that was added.
        /// </summary>
        [DllImport("LMcal.dll")]
        static extern int LMcal_BookAdd(IntPtr hand, int folio, string roomno, int aM, int aD, int aY, int dM, int dD, int dY, string label, string txt, bool italic, bool bigr, bool bold, int lRGB, int bRGB);
        [DllImport("LMcal.dll")]
        static extern int LMcal_BookAdd2(IntPtr hand, int folio, int roomno, int aM, int aD, int aY, int dM, int dD, int dY, string label, string txt, bool italic, bool bigr, bool bold, int lRGB, int bRGB);
        [DllImport("LMcal.dll")]
        static extern void LMcal_WaitAdd(IntPtr hand, int wM, int wD);
        [DllImport("LMcal.dll")]
        static extern void LMcal_AlocAdd(IntPtr hand, string roomno, int aY1, int aM1, int aD1, int aY2, int aM2, int aD2);
        [DllImport("LMcal.dll")]
        static extern int LMcal_ZoomIn(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern void LMcal_ZoomOut(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern void LMcal_ZoomReset(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern void LMcal_ZoomFit(IntPtr hand, int wdth);
        [DllImport("LMcal.dll")]
        static extern int LMcal_MnthLeft(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_MnthRight(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_WeekLeft(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_WeekRight(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_DayLeft(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_DayRight(IntPtr hand);
        [DllImport("LMcal.dll")]
        static extern int LMcal_RoomUp(IntPtr hand, int rms);
        [DllImport("LMcal.dll")]
        static extern int LMcal_RoomDown(IntPtr hand, int rms);
        /// <summary>
        /// Hit test at a panel point. The return code is interpreted by the switch in
        /// ShCalndrDraw_Click; folio, the details pointer and the day, month and year are written
        /// through the ref arguments.
        /// </summary>
        [DllImport("LMcal.dll")]
        static extern int LMcal_Where2(IntPtr hand, int mousX, int mousY, ref int folio, ref IntPtr details, ref int D, ref int M, ref int Y, string avstr);
        /// <summary>
        /// Copies the room number and description for a hit into caller-supplied buffers; the
        /// caller allocates 777 characters for each.
        /// </summary>
        [DllImport("LMcal.dll")]
        static extern int LMcal_WhereTxtGet(IntPtr details, StringBuilder rmno, StringBuilder txt);
        [DllImport("LMcal.dll")]
        static extern void LMcal_DispModeSet(IntPtr hand, int mde, string typ);
        [DllImport("LMcal.dll")]
        static extern void LMcal_DispFeelSet(IntPtr hand, int do3D, int size);
        [DllImport("LMcal.dll")]
        static extern void LMcal_PutText(IntPtr hand, string txt);
        [DllImport("LMcal.dll")]
        static extern void LMcal_WhereDrag(IntPtr hand, bool start);

        /// <summary>
        /// Loads the designer layout, starts on the current month, hides channel-dependent widgets
        /// and subscribes to static events of the wizard, group, allocation, move and search forms.
        /// This lets changes made in those forms update this calendar's list and view.
        /// </summary>
        public SulCalndrControl()
        {
            LMhand = IntPtr.Zero;
            LMhand_loaded = false;
            LMactive = false;

            //load dock controls and set default properties
            InitializeComponent();
            mCentMonth = DateTime.Now.Month;
            mCentYear = DateTime.Now.Year;
            // The native drawing area starts at this x offset. With the designer layout that is
            // 296, so the calendar's left edge lines up with the week-left pan button.
            LMCalSize = SulPanLeft1Button.Left ;

            // The venue selector is shown only when the active channel is not a lite channel.
            comboBoxVenues.Visible = !SdlDefault.AppConfig.ActiveChannel.IsLiteChannel;

            RoomExcLabel.Visible = false;
            RoomIncLabel.Visible = false;
            DrawPaneLabel.Visible = false;
            MoveLabel.Visible = false;
            AllResLabel.Visible = false;


            // Shows the logo and its caption, which start hidden in the designer, for whitelabel
            // channels.
            if (SdlDefault.AppConfig.ActiveChannel.IsWhitelabel)
            {
                pictureBoxPoweredBy.Visible = labelpowered.Visible = true;
  
            }
            // The wheel handler is attached only when a wheel is present; see SulMouseWheel_Turn
            // for how the modifier keys choose between day, zoom and room panning.
            if (SystemInformation.MouseWheelPresent)
            {
                this.MouseWheel += new MouseEventHandler(SulMouseWheel_Turn);
            }

            // Static subscriptions. Refresh events from the allocation, wizard and group forms map
            // straight to uploadMonth, and add events to SulCalndr_AddReservation.
            SulSearchReservations.callerChangeVenueFunc += new SulSearchReservations.changeVenueFunc(SulSearchReservations_callerChangeVenueFunc);
            SulAllocForm.callerRefreshFunc += new SulAllocForm.RefreshFunc(uploadMonth);
            SulNewReservationWizzard.callerAddReservationFunc += new SulNewReservationWizzard.AddReservationFunc(SulCalndr_AddReservation);
            SulNewReservationWizzard.callerRefreshFunc += new SulNewReservationWizzard.RefreshFunc(uploadMonth);
            SulMoveReservationForm.callerAddRefreshFunc += new SulMoveReservationForm.AddReservationRefreshFunc(SulMoveReservationForm_callerAddRefreshFunc);
            SulGroupForm.callerAddReservationFunc += new SulGroupForm.AddReservationFunc(SulCalndr_AddReservation);
            SulGroupForm.callerRefreshFunc += new SulGroupForm.RefreshFunc(uploadMonth);

            // Defaults give mWhere a one-night stay starting today and no contact, so its dates
            // fall inside the 1990 to 2030 range checked by doCallerClickFunc.
            mWhere.mDateArr = DateTime.Now;
            mWhere.mDateDep = DateTime.Now.AddDays(1);
            mWhere.mRmName = mWhere.mRmTypeName = mWhere.mDesc = mWhere.mRmDesc = mWhere.mStartTime = mWhere.mEndTime = "";
            mWhere.mContactID = -1;

            ToolTip aToolTip = new ToolTip();
            aToolTip.AutoPopDelay = 5000;
            aToolTip.InitialDelay = 0;
            aToolTip.ReshowDelay = 0;
            aToolTip.ShowAlways = true;
            aToolTip.SetToolTip(this.FoliosButton, "Recently opened Reservations list");
            aToolTip.SetToolTip(this.EmptyBookStoreBox, "Temporary storage for Reservations (empty).\nUsually used to swap 2 Reservations around where the arrival or departure dates overlap.");
            aToolTip.SetToolTip(this.FullBookStoreBox, "Temporary storage for Reservations (not empty).\nMake sure to empty this storage as soon as you can so that the space taken up by the Reservations does not get filled by other new Reservations.");
            aToolTip.SetToolTip(SulPanLeft1Button, "Pan calendar one week earlier (left)");
            aToolTip.SetToolTip(SulPanLeftMButton, "Pan calendar one month earlier (left)");
            aToolTip.SetToolTip(SulPanRight1Button, "Pan calendar one week later (right)");
            aToolTip.SetToolTip(SulPanRightMButton, "Pan calendar one month later (right)");
            // The tooltip text drops the first three characters of the current long date string.
            aToolTip.SetToolTip(ZoomNowButton, "Open calendar to display current date \n" + DateTime.Now.Date.ToLongDateString().Remove(0, 3));
            aToolTip.SetToolTip(MonthCombo, "Open calendar to display selected month in dropdown");
            aToolTip.SetToolTip(YearCombo, "Open calendar to display selected year in dropdown");
            aToolTip.SetToolTip(SulPanUp1Button, "Pan calendar one room up");
            aToolTip.SetToolTip(SulPanUp20Button, "Pan calendar one screen up (20 rooms)");
            aToolTip.SetToolTip(SulPanDown1Button, "Pan calendar one room down");
            aToolTip.SetToolTip(SulPanDown20Button, "Pan calendar one screen down (20 rooms)");
            aToolTip.SetToolTip(PrintButton, "Print current calendar screen");
            aToolTip.SetToolTip(SulZoomInButton, "Zoom in on calendar (show Reservations bigger)");
            aToolTip.SetToolTip(SulZoomOutButton, "Zoom out on calendar (show Reservations smaller)");
            aToolTip.SetToolTip(SulZoomReturnButton, "Zoom return calendar to startup size (default display)");
        }

        /// <summary>
        /// Applies a reservation returned by the move form. For the active venue it replaces the
        /// entry with the same ID or appends it; for another venue it removes any entry with that
        /// ID, since the booking left this calendar. For example, five entries with one match
        /// become a new four-entry array holding the other four in their original order.
        /// </summary>
        private void SulMoveReservationForm_callerAddRefreshFunc(SdlReservation pRes) {
            // IDs of 0 or less are ignored, with no reload.
            if (pRes.Row_ReservationID <= 0)
                return;
            bool wRecordExist = false;
            if (pRes.VenueID == SdlDefault.AppConfig.ActiveVenueID) {
                if (mReservations == null || mReservations.Length == 0)
                {
                    mReservations = new SdlReservation.CalndrBooking[1];
                    mReservations[0] = pRes.ConvertToCalndrBooking();
                } else
                {
                    for (int ix = 0; ix < mReservations.Length; ix++)
                    {
                        if (mReservations[ix].Row_ReservationID == pRes.Row_ReservationID)
                        {
                            mReservations[ix] = pRes.ConvertToCalndrBooking();
                            wRecordExist = true;
                            break;
                        }
                    }
                    if (!wRecordExist)
                    {
                        SdlReservation.CalndrBooking[] rx = new SdlReservation.CalndrBooking[mReservations.Length + 1];
                        for (int i = 0; i < mReservations.Length; i++)
                            rx[i] = mReservations[i];

                        rx[mReservations.Length] = pRes.ConvertToCalndrBooking();
                        mReservations = rx;
                    }
                }
            } else if (mReservations != null)
            {
                for (int ix = 0; ix < mReservations.Length; ix++)
                {
                    if (mReservations[ix].Row_ReservationID == pRes.Row_ReservationID)
                    {
                        wRecordExist = true;
                        break;
                    }
                }
                if (wRecordExist)
                {
                    // Both copies advance j through the old array, while ix moves forward only
                    // when an entry is kept, so the kept entries stay in order.
                    SdlReservation.CalndrBooking[] rx = new SdlReservation.CalndrBooking[mReservations.Length - 1];
                    int j = 0;
                    for (int ix = 0; j < mReservations.Length; j++)
                    {
                        if (mReservations[j].Row_ReservationID != pRes.Row_ReservationID)
                        {
                            rx[ix] = mReservations[j];
                            ix++;
                        }
                    }
                    mReservations = rx;
                }
            }
            // uploadMonth refetches the reservation window from the server and redraws.
            uploadMonth();
        }

        /// <summary>
        /// Selects the combo item whose ID matches. A changed selection raises
        /// SelectedIndexChanged, which switches the active venue and refreshes; an unknown ID
        /// leaves everything unchanged.
        /// </summary>
        private void SulSearchReservations_callerChangeVenueFunc(int venueID){
            if (this.comboBoxVenues.Items.Count > 0)
            {
                foreach (AppConfig.ComboBoxItem item in comboBoxVenues.Items)
                {
                    if (item.ID == venueID)
                    {
                        comboBoxVenues.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void CRSSplashScreen_loadShCalendrDLL()
        {
            ShCalndrLoadDLL();
        }
 
        /// <summary>
        /// Opens an existing reservation through the static callback, but only for positive IDs and
        /// when a handler is attached.
        /// </summary>
        private void SulCustomContextMenu_callerResFunc(int reservationID)
        {
            if (callerOpenResFunc != null && reservationID>0)
            {
                callerOpenResFunc(reservationID, false);
            }
        }
        /// <summary>
        /// Drops the native handle before the components are disposed, and only on the disposing
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && LMhand_loaded)
            {
                LMcal_DllDrop(LMhand);
                LMhand = IntPtr.Zero;
                LMhand_loaded = false;
                LMactive = false;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout and event wiring. The draw panel's MouseUp goes to ShCalndrDraw_Click,
        /// so a click is handled on release, after MouseDown has already decremented
        /// mPopupDisplayed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem20 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulCalndrControl));
            this.ShCalndrDrawPanel = new System.Windows.Forms.Panel();
            this.pictureBoxPoweredBy = new System.Windows.Forms.PictureBox();
            this.labelProvisional = new System.Windows.Forms.Label();
            this.labelpowered = new System.Windows.Forms.Label();
            this.labelInHouse = new System.Windows.Forms.Label();
            this.labelConfirmed = new System.Windows.Forms.Label();
            this.labelCheckedOut = new System.Windows.Forms.Label();
            this.labelActiveOut = new System.Windows.Forms.Label();
            this.AllResLabel = new System.Windows.Forms.Label();
            this.MoveLabel = new System.Windows.Forms.Label();
            this.RoomExcLabel = new System.Windows.Forms.Label();
            this.RoomIncLabel = new System.Windows.Forms.Label();
            this.DrawPaneLabel = new System.Windows.Forms.Label();
            this.buttonQuickBooking = new System.Windows.Forms.Button();
            this.FoliosButton = new System.Windows.Forms.Button();
            this.FolioListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuhCalndrPopupMenu = new System.Windows.Forms.ContextMenu();
            this.SuhCalndrPopuptMenuItemView = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemViewCurrent = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemViewAvail = new System.Windows.Forms.MenuItem();
            this.menuItemMove = new System.Windows.Forms.MenuItem();
            this.menuItemCopyRes = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemSpacer = new System.Windows.Forms.MenuItem();
            this.menuItemOpenGroup = new System.Windows.Forms.MenuItem();
            this.menuItemAddToGroup = new System.Windows.Forms.MenuItem();
            this.menuItemRemoveFromGroup = new System.Windows.Forms.MenuItem();
            this.menuItemConvToGroup = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemSep = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemRefresh = new System.Windows.Forms.MenuItem();
            this.SuhCalndrPopuptMenuItemProperties = new System.Windows.Forms.MenuItem();
            this.MonthCombo = new System.Windows.Forms.ComboBox();
            this.YearCombo = new System.Windows.Forms.ComboBox();
            this.ZoomNowButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.TeamViewerButton = new System.Windows.Forms.Button();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.EmptyBookStoreBox = new System.Windows.Forms.PictureBox();
            this.FullBookStoreBox = new System.Windows.Forms.PictureBox();
            this.SulPanDown20Button = new System.Windows.Forms.Button();
            this.SulPanUp20Button = new System.Windows.Forms.Button();
            this.SulPanLeftMButton = new System.Windows.Forms.Button();
            this.SulPanRightMButton = new System.Windows.Forms.Button();
            this.SulPanLeft1Button = new System.Windows.Forms.Button();
            this.SulPanRight1Button = new System.Windows.Forms.Button();
            this.SulZoomOutButton = new System.Windows.Forms.Button();
            this.SulZoomInButton = new System.Windows.Forms.Button();
            this.SulZoomReturnButton = new System.Windows.Forms.Button();
            this.SulPanDown1Button = new System.Windows.Forms.Button();
            this.SulPanUp1Button = new System.Windows.Forms.Button();
            this.ShCalndrDrawPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptyBookStoreBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBookStoreBox)).BeginInit();
            this.SuspendLayout();
            this.ShCalndrDrawPanel.Anchor = (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ShCalndrDrawPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ShCalndrDrawPanel.Controls.Add(this.pictureBoxPoweredBy);
            this.ShCalndrDrawPanel.Controls.Add(this.labelProvisional);
            this.ShCalndrDrawPanel.Controls.Add(this.labelpowered);
            this.ShCalndrDrawPanel.Controls.Add(this.labelInHouse);
            this.ShCalndrDrawPanel.Controls.Add(this.labelConfirmed);
            this.ShCalndrDrawPanel.Controls.Add(this.labelCheckedOut);
            this.ShCalndrDrawPanel.Controls.Add(this.labelActiveOut);
            this.ShCalndrDrawPanel.Controls.Add(this.AllResLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.MoveLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.RoomExcLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.RoomIncLabel);
            this.ShCalndrDrawPanel.Controls.Add(this.DrawPaneLabel);
            this.ShCalndrDrawPanel.Location = new System.Drawing.Point(0, 36);
            this.ShCalndrDrawPanel.Name = "ShCalndrDrawPanel";
            this.ShCalndrDrawPanel.Size = new System.Drawing.Size(780, 556);
            this.ShCalndrDrawPanel.TabIndex = 18;
            this.ShCalndrDrawPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ShCalndrDrawPanel_Paint);
            this.ShCalndrDrawPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDrawPanel_MouseDown);
            this.ShCalndrDrawPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDraw_MouseMove);
            this.ShCalndrDrawPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShCalndrDraw_Click);
            // 
            // pictureBoxPoweredBy
            // 
            this.pictureBoxPoweredBy.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.pictureBoxPoweredBy.Image = global::ElteZo.Properties.Resources.logo;
            this.pictureBoxPoweredBy.Location = new System.Drawing.Point(177, 527);
            this.pictureBoxPoweredBy.Name = "pictureBoxPoweredBy";
            this.pictureBoxPoweredBy.Size = new System.Drawing.Size(113, 39);
            this.pictureBoxPoweredBy.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxPoweredBy.TabIndex = 282;
            this.pictureBoxPoweredBy.TabStop = false;
            this.pictureBoxPoweredBy.Visible = false;
            // 
            // labelProvisional
            // 
            this.labelProvisional.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelProvisional.AutoSize = true;
            this.labelProvisional.Location = new System.Drawing.Point(8, 527);
            this.labelProvisional.Name = "labelProvisional";
            this.labelProvisional.Size = new System.Drawing.Size(58, 13);
            this.labelProvisional.TabIndex = 14;
            this.labelProvisional.Text = "Provisional";
            // 
            // labelpowered
            // 
            this.labelpowered.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelpowered.AutoSize = true;
            this.labelpowered.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelpowered.Location = new System.Drawing.Point(98, 540);
            this.labelpowered.Name = "labelpowered";
            this.labelpowered.Size = new System.Drawing.Size(83, 16);
            this.labelpowered.TabIndex = 281;
            this.labelpowered.Text = "Powered by ";
            this.labelpowered.Visible = false;
            // 
            // labelInHouse
            // 
            this.labelInHouse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelInHouse.AutoSize = true;
            this.labelInHouse.Location = new System.Drawing.Point(90, 504);
            this.labelInHouse.Name = "labelInHouse";
            this.labelInHouse.Size = new System.Drawing.Size(45, 13);
            this.labelInHouse.TabIndex = 13;
            this.labelInHouse.Text = "Inhouse";
            // 
            // labelConfirmed
            // 
            this.labelConfirmed.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelConfirmed.AutoSize = true;
            this.labelConfirmed.Location = new System.Drawing.Point(8, 504);
            this.labelConfirmed.Name = "labelConfirmed";
            this.labelConfirmed.Size = new System.Drawing.Size(54, 13);
            this.labelConfirmed.TabIndex = 12;
            this.labelConfirmed.Text = "Confirmed";
            // 
            // labelCheckedOut
            // 
            this.labelCheckedOut.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelCheckedOut.AutoSize = true;
            this.labelCheckedOut.Location = new System.Drawing.Point(90, 482);
            this.labelCheckedOut.Name = "labelCheckedOut";
            this.labelCheckedOut.Size = new System.Drawing.Size(68, 13);
            this.labelCheckedOut.TabIndex = 11;
            this.labelCheckedOut.Text = "Checked out";
            // 
            // labelActiveOut
            // 
            this.labelActiveOut.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.labelActiveOut.AutoSize = true;
            this.labelActiveOut.Location = new System.Drawing.Point(8, 482);
            this.labelActiveOut.Name = "labelActiveOut";
            this.labelActiveOut.Size = new System.Drawing.Size(55, 13);
            this.labelActiveOut.TabIndex = 10;
            this.labelActiveOut.Text = "Active out";
            // 
            // AllResLabel
            // 
            this.AllResLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AllResLabel.Location = new System.Drawing.Point(190, 245);
            this.AllResLabel.Name = "AllResLabel";
            this.AllResLabel.Size = new System.Drawing.Size(185, 15);
            this.AllResLabel.TabIndex = 9;
            this.AllResLabel.Text = "<All Reservations>";
            this.AllResLabel.Visible = false;
            // 
            // MoveLabel
            // 
            this.MoveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MoveLabel.Location = new System.Drawing.Point(190, 305);
            this.MoveLabel.Name = "MoveLabel";
            this.MoveLabel.Size = new System.Drawing.Size(270, 15);
            this.MoveLabel.TabIndex = 3;
            this.MoveLabel.Text = "Room already reserved, select an empty room...";
            this.MoveLabel.Visible = false;
            // 
            // RoomExcLabel
            // 
            this.RoomExcLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RoomExcLabel.Location = new System.Drawing.Point(190, 285);
            this.RoomExcLabel.Name = "RoomExcLabel";
            this.RoomExcLabel.Size = new System.Drawing.Size(185, 15);
            this.RoomExcLabel.TabIndex = 2;
            this.RoomExcLabel.Text = "Excluded from the Internet";
            this.RoomExcLabel.Visible = false;
            // 
            // RoomIncLabel
            // 
            this.RoomIncLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RoomIncLabel.Location = new System.Drawing.Point(190, 265);
            this.RoomIncLabel.Name = "RoomIncLabel";
            this.RoomIncLabel.Size = new System.Drawing.Size(185, 15);
            this.RoomIncLabel.TabIndex = 1;
            this.RoomIncLabel.Text = "Active for online bookings";
            this.RoomIncLabel.Visible = false;
            // 
            // DrawPaneLabel
            // 
            this.DrawPaneLabel.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.DrawPaneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.DrawPaneLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DrawPaneLabel.Location = new System.Drawing.Point(376, 195);
            this.DrawPaneLabel.Name = "DrawPaneLabel";
            this.DrawPaneLabel.Size = new System.Drawing.Size(230, 25);
            this.DrawPaneLabel.TabIndex = 0;
            this.DrawPaneLabel.Text = "Loading reservations, please wait.....";
            this.DrawPaneLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.DrawPaneLabel.Visible = false;
            // 
            // buttonQuickBooking
            // 
            this.buttonQuickBooking.BackColor = System.Drawing.SystemColors.Control;
            this.buttonQuickBooking.CausesValidation = false;
            this.buttonQuickBooking.Location = new System.Drawing.Point(166, 40);
            this.buttonQuickBooking.Name = "buttonQuickBooking";
            this.buttonQuickBooking.Size = new System.Drawing.Size(123, 40);
            this.buttonQuickBooking.TabIndex = 280;
            this.buttonQuickBooking.Text = "Quick Booking";
            this.buttonQuickBooking.UseVisualStyleBackColor = false;
            this.buttonQuickBooking.Click += new System.EventHandler(this.buttonQuickBooking_Click);
            // 
            // FoliosButton
            // 
            this.FoliosButton.BackColor = System.Drawing.SystemColors.Control;
            this.FoliosButton.CausesValidation = false;
            this.FoliosButton.Location = new System.Drawing.Point(0, 39);
            this.FoliosButton.Name = "FoliosButton";
            this.FoliosButton.Size = new System.Drawing.Size(161, 40);
            this.FoliosButton.TabIndex = 44;
            this.FoliosButton.Text = "Previous Reservations";
            this.FoliosButton.UseVisualStyleBackColor = false;
            this.FoliosButton.Click += new System.EventHandler(this.FoliosButton_Click);
            // 
            // FolioListView
            // 
            this.FolioListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.FolioListView.FullRowSelect = true;
            this.FolioListView.GridLines = true;
            this.FolioListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FolioListView.HideSelection = false;
            this.FolioListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19,
            listViewItem20});
            this.FolioListView.Location = new System.Drawing.Point(2, 79);
            this.FolioListView.Name = "FolioListView";
            this.FolioListView.ShowItemToolTips = true;
            this.FolioListView.Size = new System.Drawing.Size(159, 358);
            this.FolioListView.TabIndex = 43;
            this.FolioListView.UseCompatibleStateImageBehavior = false;
            this.FolioListView.View = System.Windows.Forms.View.Details;
            this.FolioListView.Visible = false;
            this.FolioListView.SelectedIndexChanged += new System.EventHandler(this.FolioListView_SelectedIndexChanged);
            this.FolioListView.MouseLeave += new System.EventHandler(this.FolioListView_MouseLeave);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 155;
            // 
            // SuhCalndrPopupMenu
            // 
            this.SuhCalndrPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.SuhCalndrPopuptMenuItemView,
            this.menuItemMove,
            this.menuItemCopyRes,
            this.menuItemCancel,
            this.menuItemSpacer,
            this.menuItemOpenGroup,
            this.menuItemAddToGroup,
            this.menuItemRemoveFromGroup,
            this.menuItemConvToGroup,
            this.SuhCalndrPopuptMenuItemSep,
            this.SuhCalndrPopuptMenuItemRefresh,
            this.SuhCalndrPopuptMenuItemProperties});
            this.SuhCalndrPopupMenu.Popup += new System.EventHandler(this.SuhCalndrPopupMenu_Popup);
            // 
            // SuhCalndrPopuptMenuItemView
            // 
            this.SuhCalndrPopuptMenuItemView.Index = 0;
            this.SuhCalndrPopuptMenuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.SuhCalndrPopuptMenuItemViewCurrent,
            this.SuhCalndrPopuptMenuItemViewAvail});
            this.SuhCalndrPopuptMenuItemView.Text = "View";
            this.SuhCalndrPopuptMenuItemView.Visible = false;
            // 
            // SuhCalndrPopuptMenuItemViewCurrent
            // 
            this.SuhCalndrPopuptMenuItemViewCurrent.Index = 0;
            this.SuhCalndrPopuptMenuItemViewCurrent.Text = "Current";
            this.SuhCalndrPopuptMenuItemViewCurrent.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemViewCurrent_Click);
            // 
            // SuhCalndrPopuptMenuItemViewAvail
            // 
            this.SuhCalndrPopuptMenuItemViewAvail.Index = 1;
            this.SuhCalndrPopuptMenuItemViewAvail.Text = "Availability";
            this.SuhCalndrPopuptMenuItemViewAvail.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemViewAvail_Click);
            // 
            // menuItemMove
            // 
            this.menuItemMove.Index = 1;
            this.menuItemMove.Text = "Move";
            this.menuItemMove.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItemCopyRes
            // 
            this.menuItemCopyRes.Index = 2;
            this.menuItemCopyRes.Text = "Copy Reservation";
            this.menuItemCopyRes.Click += new System.EventHandler(this.menuItemCopyRes_Click);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Index = 3;
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // menuItemSpacer
            // 
            this.menuItemSpacer.Index = 4;
            this.menuItemSpacer.Text = "-";
            // 
            // menuItemOpenGroup
            // 
            this.menuItemOpenGroup.Index = 5;
            this.menuItemOpenGroup.Text = "Open Group";
            this.menuItemOpenGroup.Click += new System.EventHandler(this.menuItemOpenGroup_Click);
            // 
            // menuItemAddToGroup
            // 
            this.menuItemAddToGroup.Index = 6;
            this.menuItemAddToGroup.Text = "Add to Group";
            this.menuItemAddToGroup.Click += new System.EventHandler(this.menuItemAddToGroup_Click);
            // 
            // menuItemRemoveFromGroup
            // 
            this.menuItemRemoveFromGroup.Index = 7;
            this.menuItemRemoveFromGroup.Text = "Remove From Group";
            this.menuItemRemoveFromGroup.Click += new System.EventHandler(this.menuItemRemoveFromGroup_Click);
            // 
            // menuItemConvToGroup
            // 
            this.menuItemConvToGroup.Index = 8;
            this.menuItemConvToGroup.Text = "Convert to a group reservation";
            this.menuItemConvToGroup.Click += new System.EventHandler(this.menuItemConvToGroup_Click);
            // 
            // SuhCalndrPopuptMenuItemSep
            // 
            this.SuhCalndrPopuptMenuItemSep.Index = 9;
            this.SuhCalndrPopuptMenuItemSep.Text = "-";
            // 
            // SuhCalndrPopuptMenuItemRefresh
            // 
            this.SuhCalndrPopuptMenuItemRefresh.Index = 10;
            this.SuhCalndrPopuptMenuItemRefresh.Text = "Refresh";
            this.SuhCalndrPopuptMenuItemRefresh.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemRefresh_Click);
            // 
            // SuhCalndrPopuptMenuItemProperties
            // 
            this.SuhCalndrPopuptMenuItemProperties.Index = 11;
            this.SuhCalndrPopuptMenuItemProperties.Text = "Properties";
            this.SuhCalndrPopuptMenuItemProperties.Visible = false;
            this.SuhCalndrPopuptMenuItemProperties.Click += new System.EventHandler(this.SuhCalndrPopuptMenuItemProperties_Click);
            // 
            // MonthCombo
            // 
            this.MonthCombo.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.MonthCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MonthCombo.ItemHeight = 13;
            this.MonthCombo.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.MonthCombo.Location = new System.Drawing.Point(368, 601);
            this.MonthCombo.MaxDropDownItems = 12;
            this.MonthCombo.Name = "MonthCombo";
            this.MonthCombo.Size = new System.Drawing.Size(75, 21);
            this.MonthCombo.TabIndex = 19;
            this.MonthCombo.SelectedIndexChanged += new System.EventHandler(this.MonthCombo_SelectedIndexChanged);
            // 
            // YearCombo
            // 
            this.YearCombo.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.YearCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.YearCombo.ItemHeight = 13;
            this.YearCombo.Items.AddRange(new object[] {
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2022",
            "2023",
            "2024",
            "2025",
            "2026",
            "2027",
            "2028",
            "2029",
            "2030",
            "2031",
            "2032",
            "2033",
            "2034",
            "2035",
            "2036",
            "2037",
            "2038",
            "2039",
            "2040"});
            this.YearCombo.Location = new System.Drawing.Point(449, 601);
            this.YearCombo.Name = "YearCombo";
            this.YearCombo.Size = new System.Drawing.Size(50, 21);
            this.YearCombo.TabIndex = 20;
            this.YearCombo.SelectedIndexChanged += new System.EventHandler(this.YearCombo_SelectedIndexChanged);
            // 
            // ZoomNowButton
            // 
            this.ZoomNowButton.BackColor = System.Drawing.SystemColors.Control;
            this.ZoomNowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ZoomNowButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ZoomNowButton.Location = new System.Drawing.Point(0, -1);
            this.ZoomNowButton.Name = "ZoomNowButton";
            this.ZoomNowButton.Size = new System.Drawing.Size(159, 25);
            this.ZoomNowButton.TabIndex = 24;
            this.ZoomNowButton.Text = "Refresh";
            this.ZoomNowButton.UseVisualStyleBackColor = false;
            this.ZoomNowButton.Click += new System.EventHandler(this.ZoomNowButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Silver;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // TeamViewerButton
            // 
            this.TeamViewerButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.TeamViewerButton.BackColor = System.Drawing.SystemColors.Control;
            this.TeamViewerButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TeamViewerButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TeamViewerButton.Location = new System.Drawing.Point(656, 598);
            this.TeamViewerButton.Name = "TeamViewerButton";
            this.TeamViewerButton.Size = new System.Drawing.Size(105, 25);
            this.TeamViewerButton.TabIndex = 277;
            this.TeamViewerButton.Text = "Remote Support";
            this.TeamViewerButton.UseVisualStyleBackColor = false;
            this.TeamViewerButton.Click += new System.EventHandler(this.TeamViewerButton_Click);
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(165, 1);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(263, 21);
            this.comboBoxVenues.TabIndex = 278;
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(342, 598);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 25);
            this.button1.TabIndex = 279;
            this.button1.Text = "o";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.PrintButton.BackColor = System.Drawing.Color.Silver;
            this.PrintButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintButton.Image")));
            this.PrintButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PrintButton.Location = new System.Drawing.Point(625, 598);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(25, 25);
            this.PrintButton.TabIndex = 39;
            this.PrintButton.UseVisualStyleBackColor = false;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // EmptyBookStoreBox
            // 
            this.EmptyBookStoreBox.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.EmptyBookStoreBox.Image = ((System.Drawing.Image)(resources.GetObject("EmptyBookStoreBox.Image")));
            this.EmptyBookStoreBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EmptyBookStoreBox.Location = new System.Drawing.Point(49, 580);
            this.EmptyBookStoreBox.Name = "EmptyBookStoreBox";
            this.EmptyBookStoreBox.Size = new System.Drawing.Size(43, 43);
            this.EmptyBookStoreBox.TabIndex = 21;
            this.EmptyBookStoreBox.TabStop = false;
            this.EmptyBookStoreBox.Visible = false;
            // 
            // FullBookStoreBox
            // 
            this.FullBookStoreBox.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.FullBookStoreBox.Image = ((System.Drawing.Image)(resources.GetObject("FullBookStoreBox.Image")));
            this.FullBookStoreBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.FullBookStoreBox.Location = new System.Drawing.Point(0, 580);
            this.FullBookStoreBox.Name = "FullBookStoreBox";
            this.FullBookStoreBox.Size = new System.Drawing.Size(43, 43);
            this.FullBookStoreBox.TabIndex = 22;
            this.FullBookStoreBox.TabStop = false;
            this.FullBookStoreBox.Visible = false;
            // 
            // SulPanDown20Button
            // 
            this.SulPanDown20Button.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulPanDown20Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanDown20Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanDown20Button.Image")));
            this.SulPanDown20Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanDown20Button.Location = new System.Drawing.Point(785, 407);
            this.SulPanDown20Button.Name = "SulPanDown20Button";
            this.SulPanDown20Button.Size = new System.Drawing.Size(25, 68);
            this.SulPanDown20Button.TabIndex = 11;
            this.SulPanDown20Button.UseVisualStyleBackColor = false;
            this.SulPanDown20Button.Click += new System.EventHandler(this.SulPanDown20Button_Click);
            // 
            // SulPanUp20Button
            // 
            this.SulPanUp20Button.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulPanUp20Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanUp20Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanUp20Button.Image")));
            this.SulPanUp20Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanUp20Button.Location = new System.Drawing.Point(786, 148);
            this.SulPanUp20Button.Name = "SulPanUp20Button";
            this.SulPanUp20Button.Size = new System.Drawing.Size(25, 68);
            this.SulPanUp20Button.TabIndex = 15;
            this.SulPanUp20Button.UseVisualStyleBackColor = false;
            this.SulPanUp20Button.Click += new System.EventHandler(this.SulPanUp20Button_Click);
            // 
            // SulPanLeftMButton
            // 
            this.SulPanLeftMButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.SulPanLeftMButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanLeftMButton.Image = ((System.Drawing.Image)(resources.GetObject("SulPanLeftMButton.Image")));
            this.SulPanLeftMButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanLeftMButton.Location = new System.Drawing.Point(222, 598);
            this.SulPanLeftMButton.Name = "SulPanLeftMButton";
            this.SulPanLeftMButton.Size = new System.Drawing.Size(68, 25);
            this.SulPanLeftMButton.TabIndex = 2;
            this.SulPanLeftMButton.UseVisualStyleBackColor = false;
            this.SulPanLeftMButton.Click += new System.EventHandler(this.SulPanLeftMButton_Click);
            // 
            // SulPanRightMButton
            // 
            this.SulPanRightMButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.SulPanRightMButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanRightMButton.Image = ((System.Drawing.Image)(resources.GetObject("SulPanRightMButton.Image")));
            this.SulPanRightMButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanRightMButton.Location = new System.Drawing.Point(551, 598);
            this.SulPanRightMButton.Name = "SulPanRightMButton";
            this.SulPanRightMButton.Size = new System.Drawing.Size(68, 25);
            this.SulPanRightMButton.TabIndex = 8;
            this.SulPanRightMButton.UseVisualStyleBackColor = false;
            this.SulPanRightMButton.Click += new System.EventHandler(this.SulPanRightMButton_Click);
            // 
            // SulPanLeft1Button
            // 
            this.SulPanLeft1Button.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.SulPanLeft1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanLeft1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanLeft1Button.Image")));
            this.SulPanLeft1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanLeft1Button.Location = new System.Drawing.Point(296, 598);
            this.SulPanLeft1Button.Name = "SulPanLeft1Button";
            this.SulPanLeft1Button.Size = new System.Drawing.Size(40, 25);
            this.SulPanLeft1Button.TabIndex = 1;
            this.SulPanLeft1Button.UseVisualStyleBackColor = false;
            this.SulPanLeft1Button.Click += new System.EventHandler(this.SulPanLeft1Button_Click);
            // 
            // SulPanRight1Button
            // 
            this.SulPanRight1Button.Anchor = ((AnchorStyles)(AnchorStyles.Bottom));
            this.SulPanRight1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanRight1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanRight1Button.Image")));
            this.SulPanRight1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanRight1Button.Location = new System.Drawing.Point(505, 598);
            this.SulPanRight1Button.Name = "SulPanRight1Button";
            this.SulPanRight1Button.Size = new System.Drawing.Size(40, 25);
            this.SulPanRight1Button.TabIndex = 9;
            this.SulPanRight1Button.UseVisualStyleBackColor = false;
            this.SulPanRight1Button.Click += new System.EventHandler(this.SulPanRight1Button_Click);
            // 
            // SulZoomOutButton
            // 
            this.SulZoomOutButton.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulZoomOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomOutButton.Image")));
            this.SulZoomOutButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomOutButton.Location = new System.Drawing.Point(785, 330);
            this.SulZoomOutButton.Name = "SulZoomOutButton";
            this.SulZoomOutButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomOutButton.TabIndex = 12;
            this.SulZoomOutButton.UseVisualStyleBackColor = false;
            this.SulZoomOutButton.Click += new System.EventHandler(this.SulZoomOutButton_Click);
            // 
            // SulZoomInButton
            // 
            this.SulZoomInButton.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulZoomInButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomInButton.Image")));
            this.SulZoomInButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomInButton.Location = new System.Drawing.Point(785, 268);
            this.SulZoomInButton.Name = "SulZoomInButton";
            this.SulZoomInButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomInButton.TabIndex = 14;
            this.SulZoomInButton.UseVisualStyleBackColor = false;
            this.SulZoomInButton.Click += new System.EventHandler(this.SulZoomInButton_Click);
            // 
            // SulZoomReturnButton
            // 
            this.SulZoomReturnButton.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulZoomReturnButton.BackColor = System.Drawing.SystemColors.Control;
            this.SulZoomReturnButton.Image = ((System.Drawing.Image)(resources.GetObject("SulZoomReturnButton.Image")));
            this.SulZoomReturnButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulZoomReturnButton.Location = new System.Drawing.Point(785, 299);
            this.SulZoomReturnButton.Name = "SulZoomReturnButton";
            this.SulZoomReturnButton.Size = new System.Drawing.Size(25, 25);
            this.SulZoomReturnButton.TabIndex = 13;
            this.SulZoomReturnButton.UseVisualStyleBackColor = false;
            this.SulZoomReturnButton.Click += new System.EventHandler(this.SulZoomReturnButton_Click);
            // 
            // SulPanDown1Button
            // 
            this.SulPanDown1Button.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulPanDown1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanDown1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanDown1Button.Image")));
            this.SulPanDown1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanDown1Button.Location = new System.Drawing.Point(785, 361);
            this.SulPanDown1Button.Name = "SulPanDown1Button";
            this.SulPanDown1Button.Size = new System.Drawing.Size(25, 40);
            this.SulPanDown1Button.TabIndex = 10;
            this.SulPanDown1Button.UseVisualStyleBackColor = false;
            this.SulPanDown1Button.Click += new System.EventHandler(this.SulPanDown1Button_Click);
            // 
            // SulPanUp1Button
            // 
            this.SulPanUp1Button.Anchor = ((AnchorStyles)(AnchorStyles.Right));
            this.SulPanUp1Button.BackColor = System.Drawing.SystemColors.Control;
            this.SulPanUp1Button.Image = ((System.Drawing.Image)(resources.GetObject("SulPanUp1Button.Image")));
            this.SulPanUp1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SulPanUp1Button.Location = new System.Drawing.Point(785, 222);
            this.SulPanUp1Button.Name = "SulPanUp1Button";
            this.SulPanUp1Button.Size = new System.Drawing.Size(25, 40);
            this.SulPanUp1Button.TabIndex = 16;
            this.SulPanUp1Button.UseVisualStyleBackColor = false;
            this.SulPanUp1Button.Click += new System.EventHandler(this.SulPanUp1Button_Click);
            // 
            // SulCalndrControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonQuickBooking);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.TeamViewerButton);
            this.Controls.Add(this.FoliosButton);
            this.Controls.Add(this.ZoomNowButton);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.EmptyBookStoreBox);
            this.Controls.Add(this.FolioListView);
            this.Controls.Add(this.FullBookStoreBox);
            this.Controls.Add(this.YearCombo);
            this.Controls.Add(this.MonthCombo);
            this.Controls.Add(this.ShCalndrDrawPanel);
            this.Controls.Add(this.SulPanDown20Button);
            this.Controls.Add(this.SulPanUp20Button);
            this.Controls.Add(this.SulPanLeftMButton);
            this.Controls.Add(this.SulPanRightMButton);
            this.Controls.Add(this.SulPanLeft1Button);
            this.Controls.Add(this.SulPanRight1Button);
            this.Controls.Add(this.SulZoomOutButton);
            this.Controls.Add(this.SulZoomInButton);
            this.Controls.Add(this.SulZoomReturnButton);
            this.Controls.Add(this.SulPanDown1Button);
            this.Controls.Add(this.SulPanUp1Button);
            this.Name = "SulCalndrControl";
            this.Size = new System.Drawing.Size(810, 623);
            this.Load += new System.EventHandler(this.SuhCalndrControl_Load);
            this.ShCalndrDrawPanel.ResumeLayout(false);
            this.ShCalndrDrawPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmptyBookStoreBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBookStoreBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ShCalndrLoadDLL does nothing here unless SuhCalndrActivate has already set LMactive;
        /// otherwise the handle is created later, on the first Paint.
        /// </summary>
        private void SuhCalndrControl_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ShCalndrLoadDLL();
        }

        /// <summary>
        /// Order matters. LMactive must be set before the loads so their gates pass, and
        /// getRoomsFromDB must size mDisplayedProducts before the repack fills it. If a handle
        /// already exists, the repack also uploads rooms and the month. populateComboBox runs last,
        /// and its selection can trigger a refresh through the venue combo handler.
        /// </summary>
        public void SuhCalndrActivate()
        {
            LMactive = true;
            getRoomsFromDB();
            getReservationsFromDB();
            repackDisplayedProductsArray();
            populateComboBox();
        }

        /// <summary>
        /// Drops the native handle and then clears LMactive, so a later Paint does not recreate the
        /// handle until the control is activated again.
        /// </summary>
        public void SuhCalndrDeactivate()
        {
            ShCalndrUnloadDLL();
            LMactive = false;
        }

        /// <summary>
        /// Clears every slot to -1, filters mRooms to the active venue and copies each room into
        /// the next slot, returning the count. For example, 12 loaded rooms with 10 in the venue
        /// give slots 0 to 9 filled, slots 10 and 11 left at -1, and a return of 10.
        /// </summary>
        private int resetDisplayProducts()
        {
            resetDisplayedProductsArray();
            mRooms = Array.FindAll(mRooms, r => r.VenueID == SdlDefault.AppConfig.ActiveVenueID);
            int ix = 0;
            while (ix < mRooms.Length)
            {
                // mDisplayedProducts was sized before filtering, so this cap only matters if
                // mRooms holds more rooms than there are slots.
                if (ix >= mDisplayedProducts.Length)
                    break;

                // After the FindAll every remaining room matches, so this test holds and ix
                // advances on each pass.
                if (mRooms[ix].VenueID == SdlDefault.AppConfig.ActiveVenueID)
                {
                    mDisplayedProducts[ix].mID = mRooms[ix].ProductID;
                    mDisplayedProducts[ix].mTypeID = mRooms[ix].ProductTypeID;
                    mDisplayedProducts[ix].mPackID = -1;
                    mDisplayedProducts[ix].mDesc = "";
                    ix++;
                }
            }
            return ix;
        }

        /// <summary>
        /// Creates the native calendar once when the control is active, then uploads rooms, the
        /// month and the legend and applies the display feel with a zoom reset. On an exception it
        /// shows the message in DrawPaneLabel and rethrows it wrapped. Returns whether a handle is
        /// loaded.
        /// </summary>
        private bool ShCalndrLoadDLL()
        {
            if (LMactive && !LMhand_loaded)
            {
                // Reading Handle forces the panel's window to exist, because the native library
                // draws into it.
                IntPtr hWnd = ShCalndrDrawPanel.Handle;
                try
                {
                    if (LMhand == IntPtr.Zero && !LMhand_loaded)
                    {
                        // With the designer sizes (panel 780 by 556, LMCalSize 296) this gives
                        // Rectangle(296, 50, 484, 481). LMcal_DllLoad then receives maxX 780, maxY
                        // 531 and the calendar origin (296, 50).
                        mDrawArea = new Rectangle((int)LMCalSize, 50, ShCalndrDrawPanel.Width - LMCalSize, ShCalndrDrawPanel.Height - 25 - 50);
                        // The handle does not exist yet at this point, so the repack only fills
                        // mDisplayedProducts and returns the room count that sizes the native
                        // calendar.
                        int wNumberRooms = repackDisplayedProductsArray();
                        LMhand = LMcal_DllLoad(hWnd,
                            wNumberRooms,
                            1, mDrawArea.Right,
                            1, mDrawArea.Bottom,
                            mDrawArea.Left, mDrawArea.Top);
                        if (LMhand != IntPtr.Zero)
                        {
                            // LMhand_loaded is set before the uploads because each of them returns
                            // early without it.
                            LMhand_loaded = true;
                            uploadProducts();
                            uploadMonth();
                            ReserStatus();
                            SulCalndr_PropRedraw(true);
                        }
                    }
                    if(LMhand!= IntPtr.Zero)
                        LMhand_loaded = true;
                }
                catch (Exception e)
                {
                    DrawPaneLabel.Text = e.Message;
                    DrawPaneLabel.Visible = true;
                    LMhand_loaded = false;
                    throw new Exception("LMcal.DLL load error: " + e.Message, e);
                }
            }
            return LMhand_loaded;
        }

        /// <summary>
        /// Safe to call repeatedly; after it runs, LMhand is Zero and LMhand_loaded is false.
        /// </summary>
        public void ShCalndrUnloadDLL()
        {
            if (LMhand != IntPtr.Zero)
                LMcal_DllDrop(LMhand);

            LMhand_loaded = false;
            LMhand = IntPtr.Zero;
        }

        /// <summary>
        /// Recreating the handle is how a new room count reaches LMcal_DllLoad after a venue
        /// change.
        /// </summary>
        public void ShCalndrResetDLL()
        {
            ShCalndrUnloadDLL();
            ShCalndrLoadDLL();
        }

        /// <summary>
        /// Lazily creates the handle on the first paint after activation, then redraws without
        /// clearing.
        /// </summary>
        private void ShCalndrDrawPanel_Paint(object sender, PaintEventArgs e)
        {

            if (LMactive && !LMhand_loaded)
            {
                ShCalndrLoadDLL();
            }

            if (LMactive && LMhand_loaded)
                SulCalndr_MnthsRedraw(false);
        }

        /// <summary>
        /// Returns true when the native redraw reports a non-zero result. Native exceptions are
        /// swallowed, and the popup counter is reset and focus moved to the zoom-return button even
        /// when the redraw was skipped.
        /// </summary>
        private bool SulCalndr_MnthsRedraw(bool with_clear)
        {
            int wRetval = 0;
            if (LMactive && LMhand_loaded && MayRedraw)
            {
                try
                {
                    wRetval = LMcal_MnthsRedraw(LMhand, with_clear ? 1 : 0);

                }
                catch
                {
                }
            }
            mPopupDisplayed = 0;
            SulZoomReturnButton.Focus();
            if (wRetval == 0)
                return false;

            return true;
        }

        internal void SulZoomReturnButton_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_ZoomReset(LMhand);
                SulCalndr_MnthsRedraw(true);
            }
        }

        /// <summary>
        /// Refresh. The reservation window is refetched first. After a venue change the rooms are
        /// reloaded and the native handle is recreated; otherwise rooms and the month are
        /// re-uploaded in place. The zoom is then reset.
        /// </summary>
        private void ZoomNowButton_Click(object sender, EventArgs e) {
            if (LMhand_loaded) {
                SulWaitDiag pWaitdiag = new SulWaitDiag("Refreshing Calendar", "Refreshing");
                Cursor.Current = Cursors.WaitCursor;
                if (!mIgnoreUpload) {
                    getReservationsFromDB();
                    if (mVenueChanged) {
                        mVenueChanged = false;
                        getRoomsFromDB();
                        ShCalndrResetDLL();
                    } else {
                        uploadProducts();
                        uploadMonth();
                    }
                    LMcal_ZoomReset(LMhand);
                }
                this.Cursor = Cursors.Default;
                pWaitdiag.kill();
            }
        }

        /// <summary>
        /// mRooms is cleared first, so a failed load leaves it null. On success, mDisplayedProducts
        /// is reallocated to one slot per loaded room, before resetDisplayProducts filters by
        /// venue.
        /// </summary>
        private void getRoomsFromDB()
        {
            mRooms = null;
            if (AppConfig.LITE2WEB.LoadRooms(SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, ref data))
            {
                MemoryStream itemStream = new MemoryStream(data);
                BinaryFormatter binaryFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                mRooms = (SdlRoom[])binaryFormatter.Deserialize(itemStream);
                itemStream.Close();

                if (mRooms != null)
                {
                    mDisplayedProducts = new SulCalndrControl.TypeIDandID[mRooms.Length];
                }
            }
        }

        /// <summary>
        /// Returns the first day of the month before the centre month, or the last day of the month
        /// after it. For a centre of January 2024, the start is 1 December 2023 and the end is 29
        /// February 2024. The string is parsed by Convert.ToDateTime under the current culture.
        /// </summary>
        private DateTime getDate(bool pIsStartDate)
        {
            int Since, stillsince, Ery;
            Since = stillsince = mCentYear;
            Ery = mCentMonth;
            if (pIsStartDate)
            {
                Ery--;
                if (Ery < 1)
                {
                    Ery = 12;
                    Since--;
                }

                return Convert.ToDateTime(Since.ToString() + "/" + Ery.ToString() + "/01");
            }
            Ery++;
            if (Ery > 12)
            {
                Ery = 1;
                stillsince++;
            }

            return Convert.ToDateTime(stillsince.ToString() + "/" + Ery.ToString() + "/" + DateTime.DaysInMonth(stillsince, Ery).ToString());
        }

        /// <summary>
        /// Moves the centre month to the given date and reloads; the day part of pDate is ignored.
        /// </summary>
        public void SetDate(DateTime pDate)
        {
            mCentYear = pDate.Year;
            mCentMonth = pDate.Month;
            uploadMonth();
        }

        /// <summary>
        /// The list is cleared first, so a failed fetch leaves mReservations null. The window runs
        /// from getDate(true) to getDate(false), three calendar months in all.
        /// </summary>
        private void getReservationsFromDB()
        {
            mReservations = null;
            if (SdlDefault.AppConfig.LITE2WEB.LoadAllCalndrReservations(getDate(true).Date, getDate(false).Date, SdlDefault.AppConfig.ActiveVenueID, ref data))
            {
                MemoryStream itemStream = new MemoryStream(data);
                BinaryFormatter binaryFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                mReservations = (SdlReservation.CalndrBooking[])binaryFormatter.Deserialize(itemStream);
                itemStream.Close();
            }
        }

        /// <summary>
        /// Sends the 3D flag as 1 or 0 and the cell size to the native side, optionally resets the
        /// zoom, and redraws with clearing.
        /// </summary>
        internal void SulCalndr_PropRedraw(bool do_ZoomReset)
        {
            if (LMhand_loaded)
            {
                LMcal_DispFeelSet(LMhand, this.LMdo3D ? (byte)1 : (byte)0, (int)LMCellSize);

                if (do_ZoomReset)
                    LMcal_ZoomReset(LMhand);

                SulCalndr_MnthsRedraw(true);
            }
        }

        private void SulZoomInButton_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_ZoomIn(LMhand);
                SulCalndr_MnthsRedraw(true);
            }
        }
        private void SulZoomOutButton_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_ZoomOut(LMhand);
                SulCalndr_MnthsRedraw(true);
            }
        }
        /// <summary>
        /// Moves the centre one month back, wrapping January 2024 to December 2023. When uploads
        /// are not suppressed, it resets the zoom and reloads, which refetches the three-month
        /// window.
        /// </summary>
        private void SulPanLeftMButton_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                if (mCentMonth == 1)
                {
                    mCentMonth = 12;
                    mCentYear--;
                }
                else
                {
                    mCentMonth--;
                }

                if (!mIgnoreUpload)
                {
                    LMcal_ZoomReset(LMhand);
                    uploadMonth();
                }
            }
        }
        /// <summary>
        /// Moves the centre one month forward, wrapping December to January of the next year, then
        /// reloads as the left-pan handler does.
        /// </summary>
        private void SulPanRightMButton_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                if (mCentMonth == 12)
                {
                    mCentMonth = 1;
                    mCentYear++;
                }
                else
                {
                    mCentMonth++;
                }
                if (!mIgnoreUpload)
                {
                    LMcal_ZoomReset(LMhand);
                    uploadMonth();
                }
            }
        }
        /// <summary>
        /// Week and room pans move the native view without refetching; only month changes and
        /// refreshes reload reservations.
        /// </summary>
        private void SulPanLeft1Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_WeekLeft(LMhand);
                SulCalndr_MnthsRedraw(true);
            }
        }

        private void SulPanRight1Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_WeekRight(LMhand);
                SulCalndr_MnthsRedraw(true);
            }
        }

        private void SulPanDown1Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_RoomDown(LMhand, 1);
                SulCalndr_MnthsRedraw(true);
            }
        }

        private void SulPanUp1Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_RoomUp(LMhand, 1);
                SulCalndr_MnthsRedraw(true);
            }
        }

        /// <summary>
        /// Moves by 10 rooms per click, as does the matching down handler.
        /// </summary>
        private void SulPanUp20Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_RoomUp(LMhand, 10);
                SulCalndr_MnthsRedraw(true);
            }
        }

        private void SulPanDown20Button_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                LMcal_RoomDown(LMhand, 10);
                SulCalndr_MnthsRedraw(true);
            }
        }

        /// <summary>
        /// Alt pans by a day, Shift zooms, and no modifier pans by one room. A positive delta goes
        /// left, in or up. Alt is tested first, so Alt+Shift pans by day.
        /// </summary>
        private void SulMouseWheel_Turn(object sender, MouseEventArgs e)
        {
            if (LMhand_loaded)
            {
                if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                    if (e.Delta > 0)
                        LMcal_DayLeft(LMhand);
                    else
                        LMcal_DayRight(LMhand);
                else
                    if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    if (e.Delta > 0)
                        LMcal_ZoomIn(LMhand);
                    else
                        LMcal_ZoomOut(LMhand);
                else
                    if (e.Delta > 0)
                    LMcal_RoomUp(LMhand, 1);
                else
                    LMcal_RoomDown(LMhand, 1);

                SulCalndr_MnthsRedraw(true);
            }
        }
        /// <summary>
        /// Supplies the avstr argument of LMcal_Where2 and currently returns an empty string.
        /// </summary>
        private string getPriceString()
        {
            return "";
        }

        /// <summary>
        /// Records the pointer position whenever it changes. The hit-test outputs are not used
        /// here; the click handler later hit-tests again at mPrevX and mPrevY.
        /// </summary>
        private void ShCalndrDraw_MouseMove(object sender, MouseEventArgs e)
        {

            int mousX, mousY;
            int folio = -1, D = 0, M = 0, Y = 0;
            IntPtr details = IntPtr.Zero;

            if (LMhand_loaded)
            {

                mousX = e.X;
                mousY = e.Y;

                if (mousX != mPrevX || mousY != mPrevY)
                {

                    mPrevX = mousX;
                    mPrevY = mousY;
                    LMcal_Where2(LMhand, mousX, mousY, ref folio, ref details, ref D, ref M, ref Y, getPriceString());
                }
            }
        }

        private void SulCustomContextMenu_callerRefreshFunc()
        {
            uploadMonth();
        }

        /// <summary>
        /// Part of the popup suppression. After a right-click menu sets the counter to 2, the next
        /// MouseDown brings it to 1, so that left click is ignored, and the following one reaches 0
        /// and acts, unless a redraw reset the counter first.
        /// </summary>
        private void ShCalndrDrawPanel_MouseDown(object sender, MouseEventArgs e)
        {
            mPopupDisplayed--;
        }

        /// <summary>
        /// Returns true unless the booking dialog closes with Abort.
        /// </summary>
        private bool ShCalndrBooking_Show()
        {
            SulCalndrBook wBookf = new SulCalndrBook(mWhere);
            return wBookf.ShowDialog(this) != DialogResult.Abort;
        }

        /// <summary>
        /// Resets mWhere and hit-tests at the stored pointer position, then reads the room text and
        /// description when a details pointer comes back. It resolves the room and type from mRooms
        /// and sets a one-night stay starting on the hit day, or MinValue dates when no day was
        /// hit. Returns the native hit code.
        /// </summary>
        private int LMcal_Where_SetDetails()
        {
            IntPtr details;
            int wAD1, wAM1, wAY1;
            StringBuilder wrmno = new StringBuilder(777);
            StringBuilder wtxt = new StringBuilder(777);

            mWhere.mRmName = mWhere.mDesc = "";
            mWhere.mRmID = 0;
            mWhere.mContactID = -1;
            mWhere.mRmDesc = "";
            mWhere.mRmTypeID = 0;
            mWhere.mRmTypeName = "";
            mWhere.mPosX = mPrevX;
            mWhere.mPosY = mPrevY;            
            mWhere.mIs24Hour = true;
            wAD1 = wAM1 = wAY1 = 0;
            details = IntPtr.Zero;
            // The folio is written straight into mWhere.mFolio, and the hit code is truncated to a
            // byte.
            mWhere.mRetval = (byte)LMcal_Where2(LMhand, mPrevX, mPrevY, ref mWhere.mFolio, ref details, ref wAD1, ref wAM1, ref wAY1, "");
            if (details == IntPtr.Zero)
                return mWhere.mRetval;
            LMcal_WhereTxtGet(details, wrmno, wtxt);
            mWhere.mRmName = wrmno.ToString().Trim();
            mWhere.mDesc = wtxt.ToString().Trim();

            // Rooms are matched by ProductName against the trimmed text from the native side, and
            // the first match wins.
            for (int ix = 0; ix < mRooms.Length; ix++)
                if (mRooms[ix].ProductName == mWhere.mRmName)
                {
                    mWhere.mRmID = mRooms[ix].ProductID;
                    mWhere.mRmTypeID = mRooms[ix].ProductTypeID;

                    mWhere.mRmDesc = SdlCache.GetRoomTypeName(mRooms[ix].ProductTypeID).Trim();
                    break;
                }
            if (mWhere.mRmTypeID > 0)
                for (int ix = 0; ix < mRooms.Length; ix++)
                    if (mRooms[ix].ProductTypeID == mWhere.mRmTypeID)
                    {
                        mWhere.mRmTypeName = mRooms[ix].ProductName;
                        break;
                    }
                else
                    mWhere.mIs24Hour = true;

            // For a hit on day 15, month 3, year 2024, arrival becomes 15 March 2024 and departure
            // 16 March 2024.
            if (wAD1 > 0 || wAM1 > 0 || wAY1 > 0) {
                mWhere.mDateArr = new DateTime(wAY1, wAM1, wAD1);

                mWhere.mDateDep = mWhere.mDateArr.AddDays(1);
            }
            else
                mWhere.mDateArr = mWhere.mDateDep = DateTime.MinValue;

            return mWhere.mRetval;
        }

        /// <summary>
        /// Forwards mWhere to the click callback only when a listener exists, both dates fall in
        /// years 1990 to 2030, a code-1 hit has resolved to a room with a positive ID, and the
        /// folio is not a blocked room. Returns whether the callback ran.
        /// </summary>
        private bool doCallerClickFunc()
        {
            if (callerClickFunc == null)
                return false;

            if (mWhere.mDateArr.Year < 1990 || mWhere.mDateDep.Year < 1990 || mWhere.mDateArr.Year > 2030 || mWhere.mDateDep.Year > 2030)
                return false;

            if (mWhere.mRetval == 1 && mWhere.mRmID <= 0)
                return false;

            if (AppConfig.LITE2WEB.IsReservationBlockedRoom(mWhere.mFolio))
                return false;

            callerClickFunc(mWhere);
            return true;
        }

        /// <summary>
        /// Runs on mouse release. A right click opens the context menu unless the folio is a
        /// blocked room; a left click ends a drag or acts on the hit code, but only when no popup
        /// suppression is pending.
        /// </summary>
        private void ShCalndrDraw_Click(object sender, MouseEventArgs e)
        {
            if (LMhand_loaded)
            {
                // The first hit test refreshes mWhere so the popup's Popup handler and menu items
                // see the folio under the pointer.
                int wWhereResult = LMcal_Where_SetDetails();

                if (e.Button == MouseButtons.Right)
                {
                    if (!AppConfig.LITE2WEB.IsReservationBlockedRoom(mWhere.mFolio))
                    {
                        // The menu opens 10 pixels up and left of the stored pointer position.
                        Point pos = new Point(mPrevX - 10, mPrevY - 10);
                        SuhCalndrPopupMenu.Show(this, pos);
                    }
                    // Set after Show returns, because the context menu is shown modally. This
                    // makes the next left click after the menu closes do nothing.
                    mPopupDisplayed = 2;
                }
                else
                {
                    if (mPopupDisplayed <= 0)
                    {
                        mPopupDisplayed = 0;

                        //reset details
                        wWhereResult = LMcal_Where_SetDetails();

                        // Ending a drag reloads the month, and no hit action follows.
                        if (LMdragging)
                        {
                            LMdragging = false;
                            LMcal_WhereDrag(LMhand, LMdragging);
                            this.Cursor = Cursors.Default;
                            uploadMonth();
                            return;
                        }

                        // Hit codes 0, 2, 3 and 5 do nothing. Code 1 calls back when mIs24Hour
                        // holds, code 4 calls back directly, and code 6 either filters the view or
                        // opens the booking dialog.
                        switch (wWhereResult)
                        {
                            case 0:
                            case 2:
                            case 3:
                                //empty space clicked
                                break;
                            case 1:
                                if (!mWhere.mIs24Hour)
                                    break;
                                else
                                    doCallerClickFunc();
                                break;
                            case 4:
                                //available area clicked
                                doCallerClickFunc();
                                break;
                            case 5:
                                //truncated area clicked
                                break;
                            // With no date on the hit, the view switches to mode 1, filtered by
                            // the clicked description, and is redrawn from a reset zoom. With a
                            // date, the booking dialog runs first and the callback follows unless
                            // the dialog aborted.
                            case 6:
                                //reservation area clicked
                                if (mWhere.mDateArr == DateTime.MinValue)
                                {
                                    LMDispMode = 1;
                                    LMcal_DispModeSet(LMhand, LMDispMode, mWhere.mDesc);
                                    LMcal_ZoomReset(LMhand);
                                    SulCalndr_MnthsRedraw(true);
                                }
                                else
                                {
                                    if (callerClickFunc != null)
                                    {
                                        if (ShCalndrBooking_Show())
                                        {
                                            // Code 1 also makes doCallerClickFunc require a
                                            // resolved room with a positive ID before calling
                                            // back.
                                            mWhere.mRetval = 1; //do not display details view
                                            doCallerClickFunc();
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        private void SuhCalndrPopuptMenuItemViewCurrent_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                SulCalndr_ChangeView("All");
            }
        }

        private void SuhCalndrPopuptMenuItemViewAvail_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                SulCalndr_ChangeView("Avail");
            }
        }

        /// <summary>
        /// Only the tags All, Avail, Bal and Int are acted on; any other tag is ignored.
        /// </summary>
        public void SulCalndr_ChangeView(string tag){

            switch (tag)
            {
                case "All":
                    SulCalndr_ChangeViewType(tag);
                    break;
                case "Avail":
                    SulCalndr_ChangeViewType(tag);
                    break;
                case "Bal":
                    SulCalndr_ChangeViewType(tag);
                    break;
                case "Int":
                    SulCalndr_ChangeViewType(tag);
                    break;
            }
        }

        /// <summary>
        /// Sends a new display mode only when it differs from the current one. Switching into All
        /// or Bal sets the status flag, which leads below to a full month reload; switching into
        /// Avail, or repeating a mode, only redraws. Int clears the mode number, sets mInternetOnly
        /// and reloads itself; while mInternetOnly is true, the redraw step at the end is skipped.
        /// </summary>
        private void SulCalndr_ChangeViewType(string tag)
        {
            if (tag.Equals("All"))
            {
                if (LMDispMode != 0)
                {
                    LMDispMode = 0;
                    LMcal_DispModeSet(LMhand, LMDispMode, "");
                    mCurrentReservationStatusDisplay = 3;
                                     
                }
            }

            else if (tag.Equals("Avail"))
            {
                if (LMDispMode != 2)
                {
                    LMDispMode = 2;
                    LMcal_DispModeSet(LMhand, LMDispMode, "");
                    
                }
            }
            else if (tag.Equals("Bal"))
            {
                if (LMDispMode != 3)
                {
                    LMDispMode = 3;
                    LMcal_DispModeSet(LMhand, LMDispMode, "");
                    mCurrentReservationStatusDisplay = 3;
                }
            }
            else if (tag.Equals("Int"))
            {
                LMDispMode = 0;
                this.mInternetOnly = true;
                uploadMonth();
            }

            if (!mInternetOnly)
            {
                if (mCurrentReservationStatusDisplay >= 0)
                {
                    mCurrentReservationStatusDisplay = -1;
                    uploadMonth();
                }
                else
                    SulCalndr_MnthsRedraw(true);
            }
        }

        /// <summary>
        /// Filters the calendar to the clicked menu item's text using mode 1, then redraws.
        /// </summary>
        private void SuhCalndrPopuptMenuItemView_Click(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            if (LMhand_loaded)
            {
                LMDispMode = 1;
                LMcal_DispModeSet(LMhand, LMDispMode, mi.Text);
                SulCalndr_MnthsRedraw(true);
            }
        }

        /// <summary>
        /// Reuses the refresh button's handler through PerformClick.
        /// </summary>
        private void SuhCalndrPopuptMenuItemRefresh_Click(object sender, EventArgs e)
        {
            ZoomNowButton.PerformClick();
        }

        private void SuhCalndrPopuptMenuItemProperties_Click(object sender, EventArgs e)
        {
            SulCalndrProperties prop = new SulCalndrProperties(this);
        }

        /// <summary>
        /// SelectedIndex 0 is January, so index 2 gives month 3. When uploadMonth itself sets the
        /// index, mIgnoreUpload is true and no second reload starts.
        /// </summary>
        private void MonthCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCentMonth = MonthCombo.SelectedIndex + 1;
            if (!mIgnoreUpload)
            {
                LMcal_ZoomReset(LMhand);
                uploadMonth();
            }
        }

        /// <summary>
        /// Unlike the month combo, a year change reloads without resetting the zoom.
        /// </summary>
        private void YearCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCentYear = Convert.ToInt32(YearCombo.Text);
            if (!mIgnoreUpload)
                uploadMonth();
        }

        /// <summary>
        /// Rebuilds the row list and returns the room count. When a handle exists and the count is
        /// positive, it resizes the native room table, re-uploads rooms and the month, and
        /// reapplies the display feel without resetting the zoom.
        /// </summary>
        private int repackDisplayedProductsArray()
        {
            int wNumberRooms;
            wNumberRooms = resetDisplayProducts();
            if (wNumberRooms > 0 && LMhand_loaded)
            {
                LMcal_DllChangeRooms(LMhand, wNumberRooms);
                uploadProducts();
                uploadMonth();
                SulCalndr_PropRedraw(false);
            }
            return wNumberRooms;
        }

        /// <summary>
        /// Marks every slot empty (-1) so the loops that stop at the first slot with mID 0 or less
        /// see no stale rooms.
        /// </summary>
        private void resetDisplayedProductsArray()
        {
            for (int i = 0; i < mDisplayedProducts.Length; i++)
            {
                mDisplayedProducts[i].mID = mDisplayedProducts[i].mTypeID = mDisplayedProducts[i].mPackID = -1;
                mDisplayedProducts[i].mDesc = "";
            }
        }

        //Upload rooms and their properties to the C-dll
        private bool uploadProducts()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool wRetval = false;
            if (!LMactive || !LMhand_loaded)
                return false;
            LMcal_RoomsClear(LMhand);
            if (mDisplayedProducts != null)
            {
                foreach (TypeIDandID f in mDisplayedProducts)
                {
                    if (f.mID <= 0)
                        break;

                    //search corresponding CRSroom to get text to be displayed
                    if (mRooms != null)
                    {
                        foreach (SdlRoom wRoom in mRooms)
                        {
                            if (wRoom.ProductID == f.mID)
                            {
                                wRetval = true;

                                // Every room's tooltip text ends with the text of RoomIncLabel.
                                string wString = wRoom.ProductName + " - " + RoomIncLabel.Text;
                                {
                                    Color lRGB, bRGB, dRGB;
                                    int lrgb, brgb, drgb;
                                    string typename;

                                    Color wColor = Color.FromArgb(0, 10, 245);
                                    lRGB = Color.FromArgb(0, 255, 255, 125);
                                    // Red and blue are swapped before ToArgb, so the int holds
                                    // blue in bits 16 to 23 and red in the low byte, the Windows
                                    // COLORREF order. For example, (0, 10, 245) becomes
                                    // 0x00F50A00, which as a COLORREF again means red 0, green 10,
                                    // blue 245.
                                    bRGB = Color.FromArgb(0, Color.White.B, Color.White.G, Color.White.R);
                                    dRGB = Color.FromArgb(0, wColor.B, wColor.G, wColor.R);
                                    lrgb = lRGB.ToArgb();
                                    brgb = bRGB.ToArgb();
                                    drgb = dRGB.ToArgb();

                                    typename = SdlCache.GetRoomTypeName(wRoom.ProductTypeID);
                                    LMcal_RoomAdd(
                                        LMhand,
                                        wRoom.ProductName,
                                        wRoom.Description, typename, wString, lrgb, brgb, drgb);
                                }
                                break;
                            }
                        }

                    }

                }
            }
            SulCalndr_MnthsRedraw(false);
            return wRetval;
        }

        /// <summary>
        /// Adds each active booking that is not in temporary storage and whose room is shown,
        /// labelled with its primary contact's names. Returns true if at least one booking fell on
        /// a shown room.
        /// </summary>
        private bool uploadReservations()
        {
            bool wRetval = false;
            string wRmName = "";
            string wFirstName = "";
            string wLastName = "";

            if (!LMactive || !LMhand_loaded)
                return false;

            if (mReservations != null)
            {
                for (int ix = 0; ix < mReservations.Length; ix++)
                {
                    if (mReservations[ix].IsActive && !mReservations[ix].IsTempStorage)
                    {
                        // A booking with no contacts array is labelled "?" "?".
                        if (mReservations[ix].Contacts == null)
                        {
                            wFirstName = "?";
                            wLastName = "?";
                        } else
                        {
                            // Falls back to the first contact when none matches CRSContactID.
                            int wContact = 0;
                            for (int jx = 0; jx < mReservations[ix].Contacts.Length; jx++)
                            {
                                if (mReservations[ix].Contacts[jx].Row_ContactID == mReservations[ix].CRSContactID)
                                {
                                    wContact = jx;
                                    break;
                                }
                            }
                            wFirstName = mReservations[ix].Contacts[wContact].FirstName;
                            wLastName = mReservations[ix].Contacts[wContact].LastName;
                        }

                        if (mRooms != null)
                        {
                            bool wShown = false;
                            foreach (SdlRoom wRoom in mRooms)
                            {
                                if (wRoom.ProductID == mReservations[ix].ProductID)
                                {
                                    wRmName = wRoom.ProductName;
                                    //see if this room is shown on calendar
                                    for (int i = 0; i < mDisplayedProducts.Length; i++)
                                    {
                                        if (mDisplayedProducts[i].mID <= 0)
                                            break;
                                        if (mDisplayedProducts[i].mID == mReservations[ix].ProductID)
                                        {
                                            wShown = wRetval = true;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }

                            if (wShown)
                                addReserToDisplay(mReservations[ix], wRmName, wFirstName, wLastName);
                        }
                    }
                }
            }
            return wRetval;
        }

        private bool addReserToDisplay(int resID, string room, int aD, int aM, int aY, int dD, int dM, int dY,
                            string label, string text, bool italic, bool bigr, bool bold, int lRGB, int bRGB)
        {
            if (!LMactive || !LMhand_loaded)
                return false;

            if (LMcal_BookAdd(LMhand, resID, room, aM, aD, aY, dM, dD, dY, label, text, italic, bigr, bold, lRGB, bRGB) == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Builds the label, tooltip text and colours for one booking and passes them to the native
        /// add. The label comes from the group name or a guest name depending on the Show flags.
        /// The italic argument marks any group member, while bigr and bold mark only the group
        /// master, whose reservation ID equals its group ID.
        /// </summary>
        private bool addReserToDisplay(SdlReservation.CalndrBooking pRes, string room, string gname, string gsname)
        {
            if (LMactive && LMhand_loaded)
            {
                string label, text;
                bool wRelatedReser = (pRes.CRS_GroupID > 0);
                bool italic = wRelatedReser && (pRes.Row_ReservationID == pRes.CRS_GroupID);
                bool bigr = italic, bold = italic;
                int charLimite;
                System.Drawing.Color lRGB, bRGB, dRGB;
                int lrgb, brgb, drgb;

                System.Drawing.Color wColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                lRGB = System.Drawing.Color.FromArgb(0, 250, 100, 100);

                text = "";

                label = "?";
                if (LMShowSurnames)
                {
                    if (pRes.CRS_GroupID > 0)
                    {
                        if (this.LMShowGroupNames) label = pRes.GroupName;
                        else if (LMShowName) label = gname;
                        else label = gsname;
                    }
                    else if (LMShowName) label = gname;
                    else label = gsname;
                }
                else
                {
                    label = pRes.GroupName;
                }

                // Labels longer than two characters are cut to two characters per night, with a
                // minimum of 2. A 7-character name on a 3-night stay becomes 6 characters; an
                // 8-character name on a 1-night stay becomes 2.
                if (label.Length > 2)
                {
                    charLimite = (pRes.DateDeparture.Date - pRes.DateArrival.Date).Days * 2;
                    if (charLimite < 2) 
                        charLimite = 2;
                    if (charLimite < label.Length)
                        label = label.Substring(0, charLimite);
                }


                wColor = SdlReservation.getStatusForeColor(pRes.ReservationStatusID);
                bRGB = SdlReservation.getStatusBackColor(pRes.ReservationStatusID);

                // Foreground and background status colours are swapped into COLORREF order, as in
                // uploadProducts. The foreground goes to the native lRGB argument and the
                // background to bRGB.
                dRGB = System.Drawing.Color.FromArgb(0, wColor.B, wColor.G, wColor.R);
                lRGB = System.Drawing.Color.FromArgb(0, bRGB.B, bRGB.G, bRGB.R);

                // A negative group ID adds the passed guest names. Any other value, including 0,
                // adds the first contact and the group name when contacts exist.
                if (pRes.CRS_GroupID < 0)
                    text = "Folio=" + pRes.Row_ReservationID + " - " + gname + " " + gsname;
                else
                {
                    text = "Folio=" + pRes.Row_ReservationID;
                    if (pRes.Contacts != null && pRes.Contacts.Length > 0)
                        text = text + " - " + pRes.Contacts[0].FirstName + " " + pRes.Contacts[0].LastName + ", " + pRes.GroupName;
                        
                }
                text = text + " - Ad=" + pRes.Adults + " Ch=" + (pRes.Child1 + pRes.Child2 + pRes.Child3) + " - In=" + pRes.DateArrival.Date.ToShortDateString() + " - Out=" + pRes.DateDeparture.Date.ToShortDateString();

                lrgb = lRGB.ToArgb();
                brgb = bRGB.ToArgb();
                drgb = dRGB.ToArgb();

                int wday1 = pRes.DateArrival.Day;
                int wday2 = pRes.DateDeparture.Day;

                // A booking that arrives and departs on the same date is widened by one day, so 10
                // May to 10 May is sent as 10 May to 11 May. Only day, month and year reach the
                // native side.
                if (wday1 == wday2 && pRes.DateArrival.Month == pRes.DateDeparture.Month && pRes.DateArrival.Year == pRes.DateDeparture.Year)
                    wday2++;

                return addReserToDisplay(pRes.Row_ReservationID, room, wday1, pRes.DateArrival.Month, pRes.DateArrival.Year, wday2, pRes.DateDeparture.Month, pRes.DateDeparture.Year
                 , label, text, wRelatedReser, bigr, bold, drgb, lrgb);

            }
            return false;
        }

        /// <summary>
        /// Asks the server to remove old allocations, loads allocations for the current window and
        /// venue, and adds those on shown rooms. It returns true if at least one was on a shown
        /// room.
        /// </summary>
        private bool uploadAllocations()
        {
            if (!LMactive || !LMhand_loaded)
                return false;

            AppConfig.LITE2WEB.RemoveOldAllocations();
            string wRmName = "";
            bool wRetval = false;
            SdlAllocation[] wAllocations = null;
            DateTime wDateEnd;
            if (AppConfig.LITE2WEB.LoadAllocationsByDate(SdlDefault.AppConfig.ActiveVenueID, -1, getDate(true).Date, getDate(false).Date, ref data))
            {
                MemoryStream itemStream = new MemoryStream(data);
                BinaryFormatter binaryFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                wAllocations = (SdlAllocation[])binaryFormatter.Deserialize(itemStream);
                itemStream.Close();
            }


            if (wAllocations != null)
            {
                foreach (SdlAllocation wAllocation in wAllocations)
                {
                    if (mRooms != null)
                    {
                        bool wShown = false;
                        foreach (SdlRoom wRoom in mRooms)
                        {
                            if (wRoom.ProductID == wAllocation.ProductID)
                            {
                                wRmName = wRoom.ProductName;
                                //see if this room is shown on calendar
                                for (int i = 0; i < mDisplayedProducts.Length; i++)
                                {
                                    if (mDisplayedProducts[i].mID <= 0)
                                        break;
                                    if (mDisplayedProducts[i].mID == wAllocation.ProductID)
                                    {
                                        wShown = wRetval = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }

                        if (wShown)
                        {
                            // The end date is treated as exclusive, so an allocation from 1 June
                            // to 5 June is drawn from 1 June to 4 June. LMcal_AlocAdd takes year,
                            // month, day in that order.
                            wDateEnd = wAllocation.EndDate.AddDays(-1);
                            LMcal_AlocAdd(LMhand, wRmName, wAllocation.StartDate.Year, wAllocation.StartDate.Month, wAllocation.StartDate.Day, wDateEnd.Year, wDateEnd.Month, wDateEnd.Day);
                        }
                    }
                }
            }
            return wRetval;
        }

        /// <summary>
        /// Reloads the calendar around mCentYear and mCentMonth. It sets the native months, syncs
        /// the combos with mIgnoreUpload set, shows the label text during the fetch and the booking
        /// and allocation uploads, clears it, then redraws with clearing. It returns false only
        /// when no handle is loaded.
        /// </summary>
        private bool uploadMonth()
        {
            int iRetval;
            if (!LMhand_loaded)
                return false;
            iRetval = LMcal_MnthsLoad(LMhand, mCentMonth, mCentYear);
            mIgnoreUpload = true;
            YearCombo.Text = mCentYear.ToString();
            // Setting SelectedIndex raises the combo's handler, which mIgnoreUpload turns into a
            // no-op.
            MonthCombo.SelectedIndex = mCentMonth - 1;
            mIgnoreUpload = false;
            LMcal_PutText(LMhand, DrawPaneLabel.Text);
            getReservationsFromDB(); // the window moved with the month: its reservations
            uploadReservations();
            uploadAllocations();
            LMcal_PutText(LMhand, "");
            SulCalndr_MnthsRedraw(true);

            return true;
        }

        public void SulCalndr_PrintScreen()
        {
            PrintButton.PerformClick();
        }

        //used as callback function from SulNewReservationWizzard
        public void SulCalndr_AddReservation(SdlReservation pRes)
        {
            SulCalndr_AddReservation(pRes.ConvertToCalndrBooking());
        }

        //Add reservation to memory list used by calendar - ADDITIONAL routine
        public void SulCalndr_AddReservation(SdlReservation.CalndrBooking pRes)
        {
            if (pRes.Row_ReservationID <= 0)
                return;

            if (pRes.VenueID != SdlDefault.AppConfig.ActiveVenueID)
                return;

            if (this.mReservations == null || this.mReservations.Length == 0)
            {
                this.mReservations = new SdlReservation.CalndrBooking[1];
                this.mReservations[0] = pRes;
                return;
            }
            else
            {
                for (int ix = 0; ix < this.mReservations.Length; ix++)
                {
                    if (this.mReservations[ix].Row_ReservationID == pRes.Row_ReservationID)
                    {
                        this.mReservations[ix] = pRes;
                        return;
                    }
                }
                SdlReservation.CalndrBooking[] rx = new SdlReservation.CalndrBooking[this.mReservations.Length + 1];
                for (int i = 0; i < this.mReservations.Length; i++)
                    rx[i] = this.mReservations[i];

                rx[this.mReservations.Length] = pRes;
                this.mReservations = rx;
            }
        }

        /// <summary>
        /// Adds or replaces the booking and then reloads. Because uploadMonth refetches the window,
        /// the drawn data comes from that reload.
        /// </summary>
        public bool SulCalndr_UploadBooksDisplay(SdlReservation.CalndrBooking pRes)
        {
            this.SulCalndr_AddReservation(pRes);
            return this.uploadMonth();
        }

        /// <summary>
        /// For each status entry, the booking whose ID equals its Folio takes the new status and
        /// active flag. A null or empty list returns false without reloading; otherwise the month
        /// is reloaded.
        /// </summary>
        public bool SulCalndr_UploadBooksDisplay(List<SdlReservation.GroupReserStatus> pGroupReserStatusses)
        {
            if (pGroupReserStatusses == null)
                return false;
            if (pGroupReserStatusses.Count <= 0) 
                return false;

            for (int i = 0; i < pGroupReserStatusses.Count; i++)
            {
                for (int ix = 0; ix < this.mReservations.Length; ix++)
                {
                    if (this.mReservations[ix].Row_ReservationID == pGroupReserStatusses[i].Folio)
                    {
                        this.mReservations[ix].ReservationStatusID = pGroupReserStatusses[i].ReservationStatusID;
                        this.mReservations[ix].IsActive = pGroupReserStatusses[i].IsActive;
                        this.SulCalndr_AddReservation(this.mReservations[ix]);
                        break;
                    }
                }
            }
            return this.uploadMonth();
        }

        public bool SulCalndr_UploadBooksDisplay()
        {
            return this.uploadMonth();
        }

        public bool SulCalndr_UploadRoomsToDisplay()
        {
            return this.uploadProducts();
        }

        /// <summary>
        /// Returns one [ProductID, count] pair per room of the given type, in mRooms order.
        /// Displayed rooms get a server count for the date range; rooms not displayed keep -1. For
        /// type 4 with rooms 101, 102 and 103, of which only 101 and 102 are shown, the result is
        /// {{101, n1}, {102, n2}, {103, -1}}. A type of 0 or less, or a type with no rooms, returns
        /// null.
        /// </summary>
        public int[][] countReservationsOnDisplayedProductType(DateTime arrive, DateTime depart, int prodTypeID)
        {
            int[][] wRetval = null;
            if (prodTypeID <= 0)
                return null;
            int wNumber = 0, ix, jx;

            for (ix = 0; ix < mRooms.Length; ix++)
                if (mRooms[ix].ProductTypeID == prodTypeID)
                    wNumber++;
            if (wNumber <= 0)
                return null;

            wRetval = new int[wNumber][];

            for (ix = 0; ix < wNumber; ix++)
                wRetval[ix] = new int[2];

            jx = ix = 0;
            for (ix = 0; ix < mRooms.Length; ix++)
                if (mRooms[ix].ProductTypeID == prodTypeID)
                {
                    wRetval[jx][0] = mRooms[ix].ProductID;
                    wRetval[jx][1] = -1;
                    jx++;
                }

            for (ix = 0; ix < wNumber; ix++)
                if (wRetval[ix][0] > 0)
                    if (mDisplayedProducts != null)
                    {
                        foreach (TypeIDandID f in mDisplayedProducts)
                        {
                            if (f.mID <= 0)
                                break;

                            if (f.mID == wRetval[ix][0])
                                wRetval[ix][1] = AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(arrive, depart, wRetval[ix][0], SdlDefault.AppConfig.ActiveVenueID, -1);
                        }
                    }
            return wRetval;
        }

        private void InternetCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            uploadMonth();
        }

        private void TaskButton_Click(object sender, EventArgs e)
        {
        }

        // PrintButton_Click
        private void PrintButton_Click(object sender, EventArgs e)
        {
            printDocument.DefaultPageSettings.Landscape = true;

            // Allow the user to choose a printer.
            printDialog.Document = printDocument;
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                Thread.Sleep(500);      // Give the dialog time to get off the screen
                CaptureScreen();
                printDocument.Print();
            }
        }

        // printDocument_PrintPage
        //
        // - Called when a page is to be printed. This routine simply prints the picture that was taken by the CaptureScreen routine. 
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the captured bitmap at (10, 50) on a single page, since HasMorePages is left
            // false.
            e.Graphics.DrawImage(memoryImage, 10, 50);
        }

        /// <summary>
        /// Holds the most recent panel capture; each print replaces it.
        /// </summary>
        Bitmap memoryImage;
        [DllImport("gdi32.dll")]
        static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,
        int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// DoEvents first lets pending paints finish so the panel shows the current calendar. The
        /// bitmap is 21 pixels shorter than the panel, 535 rows for the designer height of 556, and
        /// BitBlt copies that region from the panel's device context into it.
        /// </summary>
        private void CaptureScreen()
        {
            Application.DoEvents();

            // Capture the screen into the picture object
            Graphics myGraphics = ShCalndrDrawPanel.CreateGraphics();
            Size s = ShCalndrDrawPanel.Size;
            int MplayerHeight = (int)(s.Height - 21);
            memoryImage = new Bitmap(s.Width, MplayerHeight, myGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            IntPtr dc1 = myGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            BitBlt(dc2, 0, 0, ShCalndrDrawPanel.ClientRectangle.Width,
                MplayerHeight, dc1, 0, 0, 13369376);
            myGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
        }

        private void BirthdayButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the recent-folio list. Opening it replaces the designer's blank items with one
        /// entry per recent string shaped "folio - venue - text". For "1234 - 7 - Smith", Folio is
        /// 1234, VenueID is 7 and the shown text becomes "1234 - Smith".
        /// </summary>
        private void FoliosButton_Click(object sender, EventArgs e)
        {
            if (FolioListView.Visible)
            {
                FolioListView.Visible = false;
                return;
            }
            FolioListView.BeginUpdate();
            FolioListView.Items.Clear();

            ArrayList wFolios = SdlDefault.AppConfig.getRecentFolios(SdlCache.ActiveUser.UserID);
            if (wFolios != null)
            {
                recentInfo info;
                ListViewItem listViewItem;
                foreach (string wFolioAndVenue in wFolios)
                {
                    info = new recentInfo();
                    info.Folio = Convert.ToInt32(wFolioAndVenue.Substring(0, wFolioAndVenue.IndexOf(" - ")));
                    info.VenueID = Convert.ToInt32(wFolioAndVenue.Substring(wFolioAndVenue.IndexOf(" - ") + 3, wFolioAndVenue.LastIndexOf(" - ") - (wFolioAndVenue.IndexOf(" - ") + 3)));

                    // Removes the venue digits plus the following separator, info.VenueID + " - ",
                    // starting just after the first separator.
                    listViewItem = new ListViewItem(wFolioAndVenue.Remove(wFolioAndVenue.IndexOf(" - ") + 3, (info.VenueID + " - ").Length));
                    listViewItem.Tag = info;
                    FolioListView.Items.Add(listViewItem);
                }
            }
            FolioListView.EndUpdate();
            FolioListView.Visible = true;
        }

        /// <summary>
        /// Hides the list as soon as the pointer leaves it, so it works as a hover dropdown.
        /// </summary>
        private void FolioListView_MouseLeave(object sender, EventArgs e)
        {
            FolioListView.Visible = false;
        }

        /// <summary>
        /// Downloads the remote-support executable into the local folder if it is not there yet,
        /// then starts it. The button stays disabled and the cursor busy until the synchronous
        /// download and the launch call have returned.
        /// </summary>
        private void TeamViewerButton_Click(object sender, EventArgs e)
        {
            TeamViewerButton.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            string wLocalPath = SdlDefault.AppConfig.LocalFolder + "\\TeamViewerLordalia.exe";
            if (!File.Exists(wLocalPath))
            {
                SulWaitDiag wWaitDiag = new SulWaitDiag("Downloading TeamViewer\n\nPlease wait...", "");
                WebClient wc = new WebClient();
                wc.DownloadFile("https://www.lordalia.example/download/TeamViewerQS.exe", wLocalPath);
                wWaitDiag.kill();
            }
            if (File.Exists(wLocalPath))
            {
                System.Diagnostics.Process.Start(wLocalPath);
            }
            this.Cursor = Cursors.Default;
            TeamViewerButton.Enabled = true;
        }

        /// <summary>
        /// Fills the venue combo from the cached venues and selects the active one. That selection
        /// raises SelectedIndexChanged, which runs a refresh.
        /// </summary>
        public void populateComboBox()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();
            if (SdlCache.Venues != null)
            {
                // ComboBoxItem is a value type, since its fields are assigned without new, so each
                // Add stores its own copy of the current values.
                AppConfig.ComboBoxItem wComboBoxItem;
                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    wComboBoxItem.ID = SdlCache.Venues[i].VenueID;
                    wComboBoxItem.DisplayText = SdlCache.Venues[i].Name;
                    comboBoxVenues.Items.Add(wComboBoxItem);

                    if(wComboBoxItem.ID == SdlDefault.AppConfig.ActiveVenueID)
                        comboBoxVenues.SelectedItem = wComboBoxItem;
                }
            }
            comboBoxVenues.EndUpdate();
        }

        /// <summary>
        /// Switches the active venue when the selection differs, and flags the change so the
        /// refresh reloads rooms and recreates the native handle. The refresh runs even when the
        /// same venue is selected again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxVenues.SelectedItem == null)
                return;

            AppConfig.ComboBoxItem item = (AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem;
            if (item.ID != SdlDefault.AppConfig.ActiveVenueID)
            {
                Cursor.Current = Cursors.WaitCursor;
                SdlCache.SetActiveVenue(item.ID);
                mVenueChanged = true;
            }
            ZoomNowButton_Click(ZoomNowButton, EventArgs.Empty);
        }

        /// <summary>
        /// Colours the legend labels with the same status colour functions that addReserToDisplay
        /// uses for bookings.
        /// </summary>
        private void ReserStatus()
        {
            labelActiveOut.Text = SdlReservation.getStatusTextLong((int)ReservationStatus.ActiveOut);
            labelActiveOut.BackColor = SdlReservation.getStatusBackColor((int)ReservationStatus.ActiveOut);
            labelActiveOut.ForeColor = SdlReservation.getStatusForeColor((int)ReservationStatus.ActiveOut);

            labelCheckedOut.Text = SdlReservation.getStatusTextLong((int)ReservationStatus.CheckedOut);
            labelCheckedOut.BackColor = SdlReservation.getStatusBackColor((int)ReservationStatus.CheckedOut);
            labelCheckedOut.ForeColor = SdlReservation.getStatusForeColor((int)ReservationStatus.CheckedOut);

            labelConfirmed.Text = SdlReservation.getStatusTextLong((int)ReservationStatus.Confirmed);
            labelConfirmed.BackColor = SdlReservation.getStatusBackColor((int)ReservationStatus.Confirmed);
            labelConfirmed.ForeColor = SdlReservation.getStatusForeColor((int)ReservationStatus.Confirmed);

            labelInHouse.Text = SdlReservation.getStatusTextLong((int)ReservationStatus.InHouse);
            labelInHouse.BackColor = SdlReservation.getStatusBackColor((int)ReservationStatus.InHouse);
            labelInHouse.ForeColor = SdlReservation.getStatusForeColor((int)ReservationStatus.InHouse);

            labelProvisional.Text = SdlReservation.getStatusTextLong((int)ReservationStatus.Provisional);
            labelProvisional.BackColor = SdlReservation.getStatusBackColor((int)ReservationStatus.Provisional);
            labelProvisional.ForeColor = SdlReservation.getStatusForeColor((int)ReservationStatus.Provisional);
        }

        /// <summary>
        /// Opens a recent folio. If it belongs to another venue, the venue combo is switched first,
        /// which changes the active venue through the combo handler. If the venue still differs
        /// afterwards, an error is shown and the folio is not opened.
        /// </summary>
        private void FolioListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FolioListView.SelectedItems.Count == 1)
            {
                recentInfo info = (recentInfo)FolioListView.SelectedItems[0].Tag;
                if (info.VenueID != SdlDefault.AppConfig.ActiveVenueID)
                    this.SulSearchReservations_callerChangeVenueFunc(info.VenueID);
                if (info.VenueID != SdlDefault.AppConfig.ActiveVenueID)
                {
                    MessageBox.Show(this, "Could not change to required venue !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (callerOpenResFunc == null)
                    return;
                if (info.Folio > 0)
                {
                    callerOpenResFunc(info.Folio, false);
                }
            }
        }

        /// <summary>
        /// Jumps the centre back to the current month and reloads from a reset zoom.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (LMhand_loaded)
            {
                mCentMonth = DateTime.Now.Month;
                mCentYear = DateTime.Now.Year;
                if (!mIgnoreUpload)
                {
                    LMcal_ZoomReset(LMhand);
                    uploadMonth();
                }
            }
        }

        /// <summary>
        /// Opens the move form for the folio under the pointer, and does nothing on a cell without
        /// a reservation. It goes on to ShowDialog only when the form's DialogResult is OK right
        /// after construction.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            if (mWhere.mFolio > 0)
            {
                SulMoveReservationForm moveRes = new SulMoveReservationForm(mWhere.mFolio, SulMoveReservationForm.FormType.Move);
                if (moveRes.DialogResult != DialogResult.OK)
                    return;
                moveRes.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sets menu item visibility from mWhere. Open Group appears when the folio belongs to a
        /// group. Move, Cancel and the group items need a reservation whose arrival is not locked.
        /// Convert and Add appear only outside a group, Remove only inside one, and Move is
        /// disabled when the server forbids moving. On a free cell, Open Group, Copy, Refresh and
        /// any separators left visible remain.
        /// </summary>
        private void SuhCalndrPopupMenu_Popup(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            int groupfolio = AppConfig.LITE2WEB.GetGroupFolio(mWhere.mFolio);

            menuItemOpenGroup.Visible = groupfolio > 0;

            menuItemConvToGroup.Visible = menuItemMove.Visible = menuItemCancel.Visible = menuItemAddToGroup.Visible = menuItemRemoveFromGroup.Visible = false;

            if (this.mWhere.mFolio > 0)
            {
                if (!SdlDefault.AppConfig.IsLockedByPMS(this.mWhere.mDateArr))
                {
                    menuItemConvToGroup.Visible = menuItemMove.Visible = menuItemCancel.Visible = true;
                    menuItemConvToGroup.Visible = (groupfolio <= 0);
                    menuItemAddToGroup.Visible = (groupfolio <= 0);
                    menuItemRemoveFromGroup.Visible = (groupfolio > 0);
                }

                menuItemMove.Enabled = !AppConfig.LITE2WEB.ResNoMove(this.mWhere.mFolio);
            }
            // The separator appears when at least one group item is visible, and the spacer
            // follows the Move item's visibility.
            SuhCalndrPopuptMenuItemSep.Visible = menuItemOpenGroup.Visible || menuItemAddToGroup.Visible || menuItemRemoveFromGroup.Visible;
            menuItemSpacer.Visible = menuItemMove.Visible;
        }

        /// <summary>
        /// Refuses while invoiced accommodation exists. Otherwise it opens the groups form for a
        /// freshly loaded copy of the reservation and reloads when that form returns Yes.
        /// </summary>
        private void menuItemAddToGroup_Click(object sender, EventArgs e)
        {
            if (AppConfig.LITE2WEB.AccommInvoiced(this.mWhere.mFolio,true))
            {
                MessageBox.Show(this, "There are transactions that are invoiced for this reservation.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SdlReservation wReservation = getReservation(this.mWhere.mFolio);

            if (wReservation == null)
                return;

            SulGroupsForm wGroupForm = new SulGroupsForm(wReservation);
            wGroupForm.ShowDialog(this);
            if (wGroupForm.DialogResult == DialogResult.Yes)
            {
                this.SulCalndr_UploadBooksDisplay(wReservation.ConvertToCalndrBooking());
            }
        }

        /// <summary>
        /// Removes a reservation from its group after confirmation. A master that still has other
        /// members is refused. Only bookings in the loaded window are checked for other members, by
        /// group or global group ID. On success, the local copy's group fields are cleared before
        /// the reload.
        /// </summary>
        private void menuItemRemoveFromGroup_Click(object sender, EventArgs e)
        {
            SdlReservation wReservation = getReservation(this.mWhere.mFolio);

            if (wReservation == null)
                return;

            Cursor.Current = Cursors.WaitCursor;
            bool isMasterRoom = wReservation.CRS_GroupID == wReservation.Row_ReservationID;
            bool IsOnlyRoomInGroup = true;
            foreach (var item in this.mReservations)
            {
                if (item.Row_ReservationID == wReservation.Row_ReservationID)
                    continue;
                if (item.CRS_GroupID == wReservation.CRS_GroupID || item.CRS_GlobalGroupID == wReservation.CRS_GroupID)
                {
                    IsOnlyRoomInGroup = false;
                    break;
                }
            }

            if (isMasterRoom && !IsOnlyRoomInGroup)
            {
                MessageBox.Show(this, "Cannot remove the master room.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, "Are you sure you want to remove this reservation from group ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                string wError = "";

                if (AppConfig.LITE2WEB.RemoveReservationFromGroup(wReservation.Row_ReservationID, wReservation.CRS_GroupID, SdlCache.ActiveUser.UserID, ref wError))
                {
                    wReservation.CRS_GlobalGroupID = -1;
                    wReservation.CRS_GroupID = -1;
                    wReservation.GroupFolio = -1;
                    wReservation.GroupName = "";
                    wReservation.WebUpdated = false;

                    MessageBox.Show(this, "Reservation removed from group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SulCalndr_UploadBooksDisplay(wReservation.ConvertToCalndrBooking());
                }
                else
                {
                    if (!string.IsNullOrEmpty(wError))
                        MessageBox.Show(this, wError, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the group form with the group and global group folios the server returns for the
        /// clicked folio.
        /// </summary>
        private void menuItemOpenGroup_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            int wGroupFoilio = -1;
            int wGlobalGroupFoilio = -1;

            wGroupFoilio = AppConfig.LITE2WEB.GetGroupFolio(this.mWhere.mFolio);
            wGlobalGroupFoilio = AppConfig.LITE2WEB.GetGlobalGroupFolio(this.mWhere.mFolio);

            SulGroupForm wGroupForm = new SulGroupForm(wGroupFoilio, wGlobalGroupFoilio,false);
            wGroupForm.ShowDialog(this);
        }

        /// <summary>
        /// After confirmation, asks the server to transmit reservations for the active venue.
        /// </summary>
        private void buttonTransmit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure you want to transmit the reservations?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                SdlDefault.AppConfig.LITE2WEB.TransmitReservations(SdlDefault.AppConfig.ActiveVenueID);
            }
        }

        /// <summary>
        /// Cancels the clicked reservation after confirmation, a reason and a check that cancelling
        /// is allowed. Payments are summed separately for guest and on-account. If either side has
        /// payments, a dialog per side collects the refund and fee, up to four transactions are
        /// saved in turn, and a failed save stops the rest. The reservation is then saved as
        /// cancelled, uninvoiced transactions are invoiced per side, and the calendar is reloaded.
        /// </summary>
        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            SdlReservation wTempReservation = getReservation(this.mWhere.mFolio);

            if (wTempReservation == null)
                return;

            if (wTempReservation.Row_ReservationID > 0)
            {
                // A group master cannot be cancelled here.
                if (wTempReservation.CRS_GroupID == wTempReservation.Row_ReservationID)
                {
                    MessageBox.Show(this, "Cannot cancel the master room of a group.\nUse the cancel group function to cancel the group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                if (MessageBox.Show(this, "Are you sure you want to cancel this reservation ?", "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    if (!AppConfig.LITE2WEB.AllowCancel(wTempReservation.Row_ReservationID))
                    {
                        MessageBox.Show(this, "There are transactions that are invoiced for this group.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    SulReason wReason = new SulReason("Please enter a reason for reversing the reservation");
                    wReason.ShowDialog(this);
                    if (wReason.Cancel)
                        return;

                    this.Cursor = Cursors.WaitCursor;

                    SdlTransaction[] transactions = null;
                    MemoryStream itemStream = null;
                    byte[] data = null;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadResTrans(wTempReservation.Row_ReservationID, ref data))
                    {
                        itemStream = new MemoryStream(data);
                        BinaryFormatter binaryFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                        transactions = (SdlTransaction[])binaryFormatter.Deserialize(itemStream);
                        itemStream.Close();
                    }
                    decimal wTransRefundguest = 0, wTransRefundgroup = 0, wTransCanFeeguest = 0, wTransCanfeegroup = 0;
                    bool wResult = true;
                    decimal wCashTotal = 0, wAccountTotal = 0;
                    // Only transactions with a positive PaymentTypeID count. For example, a guest
                    // payment of 200 and nothing on account opens only the guest dialog.
                    if (transactions != null)
                    {
                        foreach (var tr in transactions)
                        {
                            if (tr.PaymentTypeID > 0)
                            {
                                if (tr.OnAccount)
                                {
                                    wAccountTotal = wAccountTotal + tr.Amount;
                                }
                                else
                                {
                                    wCashTotal = wCashTotal + tr.Amount;
                                }
                            }
                        }
                    }
                    if (wCashTotal + wAccountTotal != 0)
                    {
                        if (wCashTotal != 0)
                        {
                            SuhCancelReservation wCan = new SuhCancelReservation(transactions, wTempReservation.GetMainContact().getDisplayName(), false);
                            wCan.ShowDialog(this);
                            if (!wCan.MayCancel)
                                return;
                            wTransRefundguest = wCan.RefundAmount;
                            wTransCanFeeguest = wCan.CanFeeAmount;
                        }
                        if (wAccountTotal != 0)
                        {
                            SuhCancelReservation wCanGroup = new SuhCancelReservation(transactions, wTempReservation.BookedByName, true);
                            wCanGroup.ShowDialog(this);
                            if (!wCanGroup.MayCancel)
                                return;
                            wTransRefundgroup = wCanGroup.RefundAmount;
                            wTransCanfeegroup = wCanGroup.CanFeeAmount;
                        }

                        if (MessageBox.Show(this, "The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?", "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                            return;

                        this.Cursor = Cursors.WaitCursor;

                        if (wTransRefundguest != 0)
                        {
                            SdlTransaction tr = new SdlTransaction();
                            tr.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tr.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tr.Row_ReservationID = wTempReservation.Row_ReservationID;
                            tr.UserID = SdlCache.ActiveUser.UserID;
                            tr.UnitPrice = tr.Amount = wTransRefundguest;
                            tr.IsAccommodation = false;
                            tr.OnAccount = false;
                            tr.Quantity = 1;
                            tr.Comments = "Refund";
                            tr.ExpenseTypeID = (int)ExpenseTypes.Refund;

                            // Each new transaction is serialized and sent together with the tax
                            // percentage from SdlCache.
                            itemStream = new MemoryStream();
                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(itemStream, tr);
                            data = itemStream.ToArray();
                            itemStream.Close();

                            wResult = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(tr), tr.Row_ReservationID, data);
                        }
                        if (wResult && wTransRefundgroup != 0)
                        {
                            SdlTransaction tr = new SdlTransaction();
                            tr.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tr.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tr.Row_ReservationID = wTempReservation.Row_ReservationID;
                            tr.UserID = SdlCache.ActiveUser.UserID;
                            tr.UnitPrice = tr.Amount = wTransRefundgroup;
                            tr.IsAccommodation = false;
                            tr.OnAccount = true;
                            tr.Quantity = 1;
                            tr.Comments = "Refund";
                            tr.ExpenseTypeID = (int)ExpenseTypes.Refund;

                            itemStream = new MemoryStream();
                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(itemStream, tr);
                            data = itemStream.ToArray();
                            itemStream.Close();

                            wResult = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(tr), tr.Row_ReservationID, data);
                        }

                        if (wResult && wTransCanFeeguest != 0)
                        {
                            SdlTransaction tr = new SdlTransaction();
                            tr.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tr.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tr.Row_ReservationID = wTempReservation.Row_ReservationID;
                            tr.UserID = SdlCache.ActiveUser.UserID;
                            tr.UnitPrice = tr.Amount = wTransCanFeeguest;
                            tr.IsAccommodation = false;
                            tr.OnAccount = false;
                            tr.Quantity = 1;
                            tr.Comments = "Cancellation Fee";
                            tr.ProductID = (int)SdlTransaction.SystemProductIDs.Cancellation;

                            itemStream = new MemoryStream();
                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(itemStream, tr);
                            data = itemStream.ToArray();
                            itemStream.Close();

                            wResult = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(tr), tr.Row_ReservationID, data);
                        }
                        if (wResult && wTransCanfeegroup != 0)
                        {
                            SdlTransaction tr = new SdlTransaction();
                            tr.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tr.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tr.Row_ReservationID = wTempReservation.Row_ReservationID;
                            tr.UserID = SdlCache.ActiveUser.UserID;
                            tr.UnitPrice = tr.Amount = wTransCanfeegroup;
                            tr.IsAccommodation = false;
                            tr.OnAccount = true;
                            tr.Quantity = 1;
                            tr.Comments = "Cancellation Fee";
                            tr.ProductID = (int)SdlTransaction.SystemProductIDs.Cancellation;

                            itemStream = new MemoryStream();
                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                            binaryFormatter.Serialize(itemStream, tr);
                            data = itemStream.ToArray();
                            itemStream.Close();

                            wResult = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(tr), tr.Row_ReservationID, data);
                        }
                    }

                    // CancelAllTransactions runs only if every refund or fee save succeeded;
                    // wResult stays true when there was nothing to save.
                    if (wResult && AppConfig.LITE2WEB.CancelAllTransactions(wTempReservation.Row_ReservationID, wReason.ReasonString, SdlCache.ActiveUser.UserID, true, false))
                    {
                        int wReservationID = -1;

                        wTempReservation.IsActive = false;
                        wTempReservation.CRS_MustBeCanceled = true;
                        wTempReservation.CancelAmendedDate = DateTime.Now;
                        wTempReservation.CancelUser = SdlCache.ActiveUser.DisplayName;
                        wTempReservation.CancelReason = wReason.ReasonString;

                        itemStream = new MemoryStream();
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Serialize(itemStream, wTempReservation);
                        data = itemStream.ToArray();
                        itemStream.Close();
                        //save as canceled
                        if (SdlDefault.AppConfig.LITE2WEB.SaveReservation(data, SdlCache.ActiveUser.Held_UserID, ref wReservationID))
                        {
                            //Do Invoice
                            transactions = null;
                            itemStream = null;
                            data = null;

                            if (SdlDefault.AppConfig.LITE2WEB.LoadResTrans(wTempReservation.Row_ReservationID, ref data))
                            {
                                itemStream = new MemoryStream(data);
                                BinaryFormatter binaryFormatter2 = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                                transactions = (SdlTransaction[])binaryFormatter2.Deserialize(itemStream);
                                itemStream.Close();
                            }

                            // Transactions not yet on an invoice are split by OnAccount into guest
                            // and group lists.
                            List<SdlTransaction> wInvTrans_guest = new List<SdlTransaction>(), wInvTrans_group = new List<SdlTransaction>(); ;

                            if (transactions != null)
                            {

                                foreach (var tr in transactions)
                                {
                                    if (tr.OnInvoice == false)
                                    {
                                        if (tr.OnAccount == false)
                                            wInvTrans_guest.Add(tr);
                                        else
                                            wInvTrans_group.Add(tr);
                                    }
                                }
                            }
                            //do invoice
                            if (wTransCanFeeguest != 0 || wTransRefundguest != 0)
                            {
                                if(wInvTrans_guest != null && wInvTrans_guest.Count > 0)
                                    doInvoice(false, wInvTrans_guest.ToArray(), wTempReservation);
                            }
                            if (wTransCanfeegroup != 0 || wTransRefundgroup != 0)
                            {
                                if (wInvTrans_group != null && wInvTrans_group.Count > 0)
                                    doInvoice(true, wInvTrans_group.ToArray(), wTempReservation);
                            }

                            wTempReservation.Row_ReservationID = wReservationID;
                            SulCalndr_UploadBooksDisplay(wTempReservation.ConvertToCalndrBooking());
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds an invoice for the given transactions, billed to the account looked up by the
        /// booker's name when pOnAccount is true, or to the main contact otherwise. It returns
        /// silently when neither ID is positive, and on a successful save creates the PDF
        /// application object with the new invoice number.
        /// </summary>
        private void doInvoice(bool pOnAccount, SdlTransaction[] pTrans, SdlReservation pRes)
        {
            SdlInvoice wInvoice = new SdlInvoice();
            wInvoice.DateCreated = DateTime.Now;
            wInvoice.Row_ReservationID = pRes.Row_ReservationID;
            wInvoice.Transactions = pTrans;
            wInvoice.UserID = SdlCache.ActiveUser.UserID;
            wInvoice.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            wInvoice.ChannelID = SdlDefault.AppConfig.ChannelID;


            if (pOnAccount)
            {
                wInvoice.AccountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, pRes.BookedByName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
            }
            else
            {
                wInvoice.ContactID = pRes.GetMainContact().Row_ContactID;
            }

            if (wInvoice.AccountID <= 0 && wInvoice.ContactID <= 0)
                return;

            var wMemoryStream = new MemoryStream();
            var wBinaryFormatter = new BinaryFormatter();
            wBinaryFormatter.Serialize(wMemoryStream, wInvoice);
            var wData = wMemoryStream.ToArray();
            wMemoryStream.Close();
            int wNewInvoice = -1;
            if (SdlDefault.AppConfig.LITE2WEB.SaveInvoice(wData, ref wNewInvoice))
            {
                SulPDFApplication vPDFApp = new SulPDFApplication(pRes, wNewInvoice);
            }
        }

        /// <summary>
        /// Loads one reservation by ID; returns null when the load fails.
        /// </summary>
        private SdlReservation getReservation(int pRow_ReservationID)
        {
            SdlReservation wReservation = null;
            byte[] bytesReservSet = null;

            // get reservation
            if (AppConfig.LITE2WEB.LoadReservation(pRow_ReservationID, ref bytesReservSet))
            {
                MemoryStream itemStream = new MemoryStream(bytesReservSet);
                BinaryFormatter binaryFormatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
                wReservation = (SdlReservation)binaryFormatter.Deserialize(itemStream);
            }

            return wReservation;
        }

        /// <summary>
        /// Converts a single reservation into a group. The group name comes from the first
        /// contact's last name, or "Unspecified" when that is missing. The local copy's group ID is
        /// set to its own ID, marking it as master, so the reload after a successful server
        /// conversion draws it as a group master.
        /// </summary>
        private void menuItemConvToGroup_Click(object sender, EventArgs e)
        {
            SdlReservation wReservation = getReservation(this.mWhere.mFolio);

            if (wReservation == null)
                return;

            Cursor.Current = Cursors.WaitCursor;

            if (wReservation == null)
                return;
            if (wReservation.Contacts != null && wReservation.Contacts.Length > 0 && !string.IsNullOrEmpty(wReservation.Contacts[0].LastName))
                wReservation.GroupName = wReservation.Contacts[0].LastName;
            else
                wReservation.GroupName = "Unspecified";

            wReservation.CRS_GroupID = wReservation.Row_ReservationID;

            if (MessageBox.Show(this, "Are you sure you want to convert this reservation to a group ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (AppConfig.LITE2WEB.ConvertToGroup(this.mWhere.mFolio, wReservation.GroupName))
                {
                    MessageBox.Show(this, "Reservation was successfully converted to a group.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SulCalndr_UploadBooksDisplay(wReservation.ConvertToCalndrBooking());
                }
                else
                {
                    MessageBox.Show(this, "Could not convert reservation to group !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the move form in copy mode, with the same DialogResult check before ShowDialog as
        /// the Move item.
        /// </summary>
        private void menuItemCopyRes_Click(object sender, EventArgs e)
        {
            if (mWhere.mFolio <= 0) return; // a free cell has no reservation to copy
            SulMoveReservationForm wMoveResForm = new SulMoveReservationForm(mWhere.mFolio, SulMoveReservationForm.FormType.Copy);
            if (wMoveResForm.DialogResult != DialogResult.OK)
                return;
            wMoveResForm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the quick booking form without blocking the calendar.
        /// </summary>
        private void buttonQuickBooking_Click(object sender, EventArgs e)
        {
            QuickBook wQbook = new QuickBook();
            wQbook.Show();
        }
    }
}
