/*
 * Edits a group of reservations as one unit in a Windows Forms dialog. fillGrid loads the group as
 * a binary-serialized SdlReservation array into mGroupResers, lists the active members in a
 * DataGrid and fills the header boxes. The handlers then change those objects in place and save
 * each one, so fillGrid must run first and is rerun after server-side changes. The master, whose
 * folio equals its CRS_GroupID, supplies the status, rate, dates, remarks and title. Cancelling
 * posts refund and fee transactions and invoices what remains, and static events let the owning
 * window open, register or refresh reservations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using SdlDefault;
using SPMS2CRS;
using SD = SdlDefault.AppConfig;


namespace ElteZo
{
	public partial class SulGroupForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static event raised by openSelectedRes with the selected folio and the current
        /// mReserExist flag. Being static, one handler list is shared by every instance of this
        /// form. Nothing is raised when no handler is attached or when the folio is not positive.
        /// </summary>
        public delegate void OpenResFunc( int reservationID, bool pReserExist );
        public static event OpenResFunc callerOpenResFunc;
        /// <summary>
        /// Static event raised by saveAll once for each reservation with a positive folio, after
        /// its save attempt and whether or not that save succeeded, so the owner can pick up the
        /// changed object.
        /// </summary>
        public delegate void AddReservationFunc( SdlReservation pRes );
        public static event AddReservationFunc callerAddReservationFunc;
        /// <summary>
        /// Static event raised once at the end of every saveAll, after all members were written;
        /// its bool result is ignored here.
        /// </summary>
        public delegate bool RefreshFunc();
        public static event RefreshFunc callerRefreshFunc;

        /// <summary>
        /// Folio, active flag and status of each group member, for a caller to read after the
        /// dialog closes. It is built lazily from mGroupResers on first read and then cached; the
        /// cancel handlers rebuild it so that cancelled members are reported as such. It returns
        /// null while no reservations are loaded, and nothing is cached in that case, so a read
        /// after loading still builds the list.
        /// </summary>
        public List<SPMS2CRS.SdlReservation.GroupReserStatus> GroupReservationStatuses
        {
            get
            {
                if ( mGroupReservationStatuses == null )
                {
                    if ( mGroupResers != null && mGroupResers.Length > 0 )
                    {
                        mGroupReservationStatuses = new List<SPMS2CRS.SdlReservation.GroupReserStatus>();

                        foreach ( SdlReservation res in mGroupResers )
                        {
                            SdlReservation.GroupReserStatus currentGroupReserStatus = new SPMS2CRS.SdlReservation.GroupReserStatus();
                            currentGroupReserStatus.Folio = res.Row_ReservationID;
                            currentGroupReserStatus.IsActive = res.IsActive;
                            currentGroupReserStatus.ReservationStatusID = res.ReservationStatusID;

                            mGroupReservationStatuses.Add( currentGroupReserStatus );
                        }
                    }
                    else
                        return null;
                }
                return mGroupReservationStatuses;
            }
        }

        #region member attributes
        /// <summary>
        /// Scratch buffer for serialized payloads exchanged with SD.LITE2WEB. fillGrid,
        /// changeGroupRate, checkGridDates, doFormDisable and saveAll all overwrite it, so its
        /// content only means something right after the call that filled it.
        /// </summary>
        private byte[] dataBuffer;
        private DataTable mDataTable = new DataTable();
        private DataGridTableStyle mTableStyle = new DataGridTableStyle();
        /// <summary>
        /// Every reservation of the group as last deserialized by fillGrid, including the inactive
        /// ones the grid hides. Handlers change these objects in place and serialize them again to
        /// save, so the grid and this array can differ until fillGrid runs again.
        /// </summary>
        private SPMS2CRS.SdlReservation[] mGroupResers;
        /// <summary>
        /// Rate name currently applied to the group. -1 means none and matches the ID of the Custom
        /// combo entry. It is set from the master in the constructor and by changeGroupRate, and
        /// PopulateRateCombobox reads it to preselect an entry.
        /// </summary>
        private int mCurrentRateNameID = -1;
        private DataView mDataView;
        private List<SPMS2CRS.SdlReservation.GroupReserStatus> mGroupReservationStatuses;
        /// <summary>
        /// Rate names allowed for the booked-by company, filled by getCompanyRateNames. It starts
        /// empty and is left unchanged while the booked-by is a guest. PopulateRateCombobox filters
        /// on it, and getCompanyDefaultRateNameID picks its default.
        /// </summary>
        private List<SPMS2CRS.SdlAccount.AccountRateNames> mCompanyRates = new List<SPMS2CRS.SdlAccount.AccountRateNames>();
        /// <summary>
        /// Group folio and global group folio passed in by the caller. A positive global ID makes
        /// fillGrid load the global group instead of the single group.
        /// </summary>
        public int mCRS_GroupID, mCRS_GlobalGroupID;
        /// <summary>
        /// True when the reservation is reported as already existing. It is passed on through
        /// callerOpenResFunc, and when it is true doFormDisable makes the form read-only.
        /// </summary>
        private bool mReserExist;
        private SulWaitDiag splash;
        #endregion


        /// <summary>
        /// Order matters here. The columns and styles must exist before fillGrid adds ten-value
        /// rows and binds mDataView, and the status items must be in the combo before the master's
        /// status can be selected. After loading, the master supplies the rate list and the status,
        /// while the first array element supplies the charge-allocation radio buttons.
        /// </summary>
        public SulGroupForm( int pCRS_GroupID, int pCRS_GlobalGroupID, bool pReserExist )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.mCRS_GroupID = pCRS_GroupID;
            this.mCRS_GlobalGroupID = pCRS_GlobalGroupID;
            this.mReserExist = pReserExist;

            // Limits the remarks box to 8000 characters and the group name box to 50, each
            // restricted to the listed character set through SulValidateText.
            SdlDefault.SulValidateText.initialise(this.textBoxReMarks,
                      8000, @"a-z,A-Z,0-9,"",/,\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü",
                      true);
            SdlDefault.SulValidateText.initialise(this.textBoxGroupName,
                      50, @"a-z,A-Z,0-9,"",/,\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü",
                      true);

			createGridColumns();
            loadStatuses();
            fillGrid();

            //Now get the master
            foreach ( SPMS2CRS.SdlReservation res1 in this.mGroupResers ?? new SPMS2CRS.SdlReservation[ 0 ] )
            {
                // The master is the member whose own folio is the group folio. Both branches below
                // break out of the outer loop, so at most one master is used even if several
                // members match.
                if ( res1.Row_ReservationID == res1.CRS_GroupID )
                {
                    //populate rate names
                    getCompanyRateNames();
                    // The company rate names must be fetched before PopulateRateCombobox, which
                    // filters on them; fillGrid has already put the booked-by name into its text
                    // box.
                    mCurrentRateNameID = res1.RateNameID;
                    PopulateRateCombobox();

                    //Status
                    if ( res1.ReservationStatusID >= 0 )
                    {
                        foreach ( SdlDefault.AppConfig.ComboBoxItem item in this.comboBoxReservationStatus.Items )
                        {
                            if ( item.ID == res1.ReservationStatusID )
                            {
                                this.comboBoxReservationStatus.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // A negative status on the master falls back to the item with ID 0, which
                        // is the first item loadStatuses adds.
                        foreach ( SdlDefault.AppConfig.ComboBoxItem item in this.comboBoxReservationStatus.Items )
                        {
                            if ( item.ID == 0 )
                            {
                                this.comboBoxReservationStatus.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            // ChargeMasterRoom is read from the first array element, not from the master, so the
            // two radio buttons show whatever that element holds.
            if ( this.mGroupResers != null && this.mGroupResers.Length > 0 )
            {
                this.radioButtonMasterPays.Checked = this.mGroupResers[ 0 ].ChargeMasterRoom;
                this.radioButtonMembersPays.Checked = ! this.mGroupResers[ 0 ].ChargeMasterRoom;
            }
        }

        /// <summary>
        /// Fills the status combo with five fixed items whose IDs 0 to 4 equal their list index.
        /// saveAll relies on this when it stores SelectedIndex as the ReservationStatusID.
        /// </summary>
        private void loadStatuses()
        {
            this.Cursor = Cursors.WaitCursor;
            // ComboBoxItem is declared and filled without new, so it is a value type. Each Add
            // boxes a copy, which is why reusing this one variable still gives five distinct
            // entries.
            SdlDefault.AppConfig.ComboBoxItem newItem;
            newItem.DisplayText = "Provisional";
            newItem.ID = 0;
            this.comboBoxReservationStatus.Items.Add( newItem );
            newItem.DisplayText = "Confirmed";
            newItem.ID = 1;
            this.comboBoxReservationStatus.Items.Add( newItem );
            newItem.DisplayText = "Inhouse";
            newItem.ID = 2;
            this.comboBoxReservationStatus.Items.Add( newItem );
            newItem.DisplayText = "Checked out";
            newItem.ID = 3;
            this.comboBoxReservationStatus.Items.Add( newItem );
            newItem.DisplayText = "Active out";
            newItem.ID = 4;
            this.comboBoxReservationStatus.Items.Add( newItem );

            comboBoxReservationStatus.SelectedIndex = 0;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads the group from the server, refills the grid with the active members, sums their
        /// balances into the total box and copies the header fields from the first array element.
        /// It ends by selecting the row of the group folio and updating the button states. Run it
        /// again after any server-side change so the grid and mGroupResers match the stored data.
        /// </summary>
        private void fillGrid()
        {
            splash = new SulWaitDiag( "Loading Groups", "Loading" );
            this.Cursor = Cursors.WaitCursor;

            // A positive global group ID takes precedence; otherwise the group is loaded by
            // mCRS_GroupID. Either call writes the serialized array into dataBuffer by ref.
            if ( mCRS_GlobalGroupID > 0 )
                SD.LITE2WEB.LoadGlobalGroup( this.mCRS_GlobalGroupID, ref this.dataBuffer );
            else
                SD.LITE2WEB.LoadGroup( this.mCRS_GroupID, ref this.dataBuffer );

            // The grid is detached before its rows are cleared and refilled, and it is reattached
            // after the loop below.
            GroupDataGrid.DataSource = null;
            mDataTable.Rows.Clear();

            if ( dataBuffer != null )
            {
                MemoryStream memoryStream = new System.IO.MemoryStream( dataBuffer );
                // The ResponseDataBinder is set on the formatter before Deserialize, so type
                // resolution for the payload goes through it. The result is cast straight to
                // SdlReservation[].
                BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                mGroupResers = (SdlReservation[]) binaryFormatter.Deserialize( memoryStream );
                memoryStream.Close();


                if ( mGroupResers != null )
                {
                    decimal total = 0;
                    foreach ( SdlReservation res in mGroupResers )
                    {
                        // Only active members that carry a group or global group ID reach the grid
                        // and the total. Cancelled members stay in mGroupResers but are hidden.
                        if ( res.IsActive
                          && ( res.CRS_GlobalGroupID > 0 || res.CRS_GroupID > 0 )
                           )
                        {
                            // The ten values follow the column order built in createGridColumns.
                            // Children is the sum of the three child counts, and the guest names
                            // come from the first contact, or empty text when there is none.
                            // Nights counts calendar days, so an arrival on 10 March and a
                            // departure on 13 March give 3 whatever the times of day.
                            mDataTable.Rows.Add( new object[] {
                                                    res.Row_ReservationID,
                                                    res.ProductTypeName,
                                                    res.Adults,
                                                    res.Child1 + res.Child2 + res.Child3,
                                                    ( res.Contacts == null ? "" : res.Contacts.Length > 0 ? res.Contacts[ 0 ].FirstName : "" ),
                                                    ( res.Contacts == null ? "" : res.Contacts.Length > 0 ? res.Contacts[ 0 ].LastName : "" ),
                                                    ( res.DateDeparture.Date - res.DateArrival.Date ).Days,
                                                    res.BalanceTotal.ToString( "0.00" ),
                                                    res.DateArrival.ToString( "dd MMMM yyyy"),	
                                                    res.DateDeparture.ToString( "dd MMMM yyyy"	)
                                                } );
                            // Example: two active members with balances 100.50 and 49.50 give a
                            // total of 150.00 in the amount box.
                            total = total + res.BalanceTotal;
                        }
                    }

                    // When the master is locked by the PMS, every control except the grid and the
                    // open and close buttons is disabled.
                    if ( isLockedByPMS() )
                    {
                        recursiveDeactivateControls( false );
                    }

                    // The header fields come from the first array element. The booked-by text set
                    // here is normalised afterwards by doButtonsEnable, which turns an empty value
                    // into the guest placeholder.
                    this.textBoxAmountAfterTax.Text = total.ToString( "0.00" );
                    this.textBoxIntTourOperator.Text = this.mGroupResers[ 0 ].InternationalGroundHandler;
                    this.textBoxBookedBy.Text = this.mGroupResers[ 0 ].BookedByName;
                    this.textBoxContactPerson.Text = this.mGroupResers[ 0 ].BookedByContactPerson;
                    this.textBoxTelephoneNR.Text = this.mGroupResers[ 0 ].BookedByTell.ToString();
                    this.textBoxPayBy.Text = this.mGroupResers[ 0 ].PayByName;
                    this.textBoxGroupName.Text = this.mGroupResers[ 0 ].GroupName;
                    this.textBoxCRSGroupFolioNR.Text = this.mGroupResers[ 0 ].CRS_GroupID.ToString();
                    this.textBoxGroupName.Text = this.mGroupResers[ 0 ].GroupName;
                }
            }
            
            // The table is assigned first, and then the binding is switched to mDataView, which
            // addStyles built over the same table with adding and deleting turned off.
            GroupDataGrid.DataSource = this.mDataTable;
            GroupDataGrid.SetDataBinding( mDataView, "" );

            try
            {
                // Looks for the row whose Folio cell equals the group folio and selects it. An
                // exception while reading the rows is caught, so the wait dialog and cursor are
                // still reset and the method carries on.
                for ( int i = 0, icount = this.getRowCount() ; i < icount ; ++i )
                {
                    if ( this.mCRS_GroupID == (int) GroupDataGrid[ i, 0 ] )
                    {
                        this.GroupDataGrid.Select( i );
                        break;
                    }
                }
            }
            catch
            {
                splash.kill();
                this.Cursor = Cursors.Default;
            }

            splash.kill();
            this.Cursor = Cursors.Default;
            this.doButtonsEnable();
        }

        /// <summary>
        /// Builds the window title from the first reservation whose CRS_GroupID equals this group
        /// folio. The title holds its folio, the name of the contact whose ID matches CRSContactID,
        /// and the group folio and name. One state suffix is added, with Cancelled taking
        /// precedence over No Show and No Show over Invoiced.
        /// </summary>
        private void doText()
		{
            if ( mGroupResers != null )
                foreach ( SdlReservation res1 in this.mGroupResers )
			{
                    if ( this.mCRS_GroupID == res1.CRS_GroupID ) // get the master
				{
						this.Text = "Group Details - Folio #" + res1.Row_ReservationID.ToString();
						if(res1.Contacts != null)
						for(int i=0;i<res1.Contacts.Length;i++)
						{
							if(res1.Contacts[i].Row_ContactID == res1.CRSContactID)
							{
								this.Text+=" - "+res1.Contacts[i].FirstName+" "+res1.Contacts[i].LastName;
								break;
							}
						}
                        if ( res1.CRS_GroupID > 0 )
                            this.Text += " on Group Folio #" + res1.CRS_GroupID.ToString() + " - " + res1.GroupName;
                        if ( ! res1.IsActive )
                            this.Text += " (Cancelled)";
                        else if ( res1.NoShow )
                            this.Text += " (No Show)";
                        else if ( res1.IsInvoiced )
                            this.Text += " (Invoiced)";
						break;
					}
			}
        }

        /// <summary>
        /// Returns true as soon as an active master (own folio equal to a positive group folio) is
        /// reported locked by AppConfig.IsLockedByPMS. Members that are not the master never lock
        /// the form.
        /// </summary>
        private bool isLockedByPMS()
        {
            bool locked = false;

            if ( mGroupResers != null )
            {
                foreach ( SdlReservation res in mGroupResers )
                {
                    if ( res.IsActive
                      && res.CRS_GroupID > 0
                      && res.Row_ReservationID == res.CRS_GroupID
                      && AppConfig.IsLockedByPMS( res )
                       )
                    {
                        locked = true;
                        break;
                    }
                }
            }
            return locked;
        }

        /// <summary>
        /// Counts rows by reading the table behind the grid's DataSource, cast to DataView. With no
        /// DataSource the count is 0.
        /// </summary>
        private int getRowCount()
        {
            int count = 0;	
            if	( GroupDataGrid.DataSource != null )
            {
                DataView temp = (DataView) GroupDataGrid.DataSource;
                if ( temp != null && temp.Table != null)
                {
                    count	= temp.Table.Rows.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Builds the ten table columns once; the guard makes repeated calls harmless. Column
        /// positions matter: checkGridDates addresses Folio as 0, Nights as 6, Arrival as 8 and
        /// Departure as 9, and fillGrid adds its row values in this same order, so inserting or
        /// reordering columns shifts those indexes.
        /// </summary>
        private void createGridColumns()
        {
        // we want to exit if the columns have been alreadey added/created
            if ( mDataTable.Columns.Count > 0 )
            {
            // don't add the columns, they are already there.
                return;
            }

            //Pass the DataGridTableStyle the DataGrid MemberName.
            mTableStyle.MappingName = GroupDataGrid.DataMember; 

            // add them to the Table Collection or something..
            GroupDataGrid.TableStyles.Add( mTableStyle );

            // create new columns for the DataTable
            mDataTable.Columns.Add( new DataColumn( "Folio", typeof( int ) ) );
            mDataTable.Columns.Add( new DataColumn( "Room", typeof( string ) ) );
            mDataTable.Columns.Add( new DataColumn( "Adults", typeof(int) ) );
            mDataTable.Columns.Add( new DataColumn( "Children", typeof( int ) ) );
            mDataTable.Columns.Add( new DataColumn( "Guest Name", typeof( string ) ) );
            mDataTable.Columns.Add( new DataColumn( "Guest Surname", typeof( string ) ) );
            mDataTable.Columns.Add( new DataColumn( "Nights", typeof( int ) ) );
            mDataTable.Columns.Add( new DataColumn( "Balance", typeof( decimal ) ) );
            mDataTable.Columns.Add( new DataColumn( "Arrival", typeof( DateTime ) ) );
            mDataTable.Columns.Add( new DataColumn( "Departure", typeof( DateTime ) ) );

            // add styles to them, this is where we will be doing it manually.
            addStyles();
            
        }

        /// <summary>
        /// Adds one column style per table column, each bound by MappingName, and creates
        /// mDataView. The guard skips everything, including the view, once styles exist. The text
        /// columns are read-only, so only the two date columns can be edited in the grid.
        /// </summary>
        private void addStyles()
        {
        // we don't want to go thourgh this 
            if ( mTableStyle.GridColumnStyles.Count > 0 )
            {
                return;
            }

            DataGridTextBoxColumn textCol = null;
            SulDataGridDatePickerColumn dateCol = null;

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Folio";
            textCol.Width = 60;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Folio";
            textCol.Alignment = HorizontalAlignment.Center;
            textCol.NullText = "";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Room";
            textCol.Width = 100;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Room";
            textCol.Alignment = HorizontalAlignment.Left;
            textCol.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Adults";
            textCol.Width = 50;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Adults";
            textCol.Alignment = HorizontalAlignment.Center;
            textCol.NullText = "0";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Children";
            textCol.Width = 50;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Children";
            textCol.Alignment = HorizontalAlignment.Center;
            textCol.NullText = "0";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Guest Name";
            textCol.Width = 100;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Guest Name";
            textCol.Alignment = HorizontalAlignment.Left;
            textCol.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Guest Surname";
            textCol.Width = 100;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Guest Surname";
            textCol.Alignment = HorizontalAlignment.Left;
            textCol.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Nights";
            textCol.Width = 50;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Nights";
            textCol.Alignment = HorizontalAlignment.Center;
            textCol.NullText = "0";
            mTableStyle.GridColumnStyles.Add( textCol );

            textCol = new DataGridTextBoxColumn();
            textCol.MappingName = "Balance";
            textCol.Width = 80;
            textCol.ReadOnly = true;
            textCol.HeaderText = "Balance";
            textCol.Alignment = HorizontalAlignment.Center;
            textCol.NullText = "0.00";
            mTableStyle.GridColumnStyles.Add( textCol );

            // The date columns use the custom date-picker column. Closing its picker runs
            // checkGridDates for the edited row, with true for arrival and false for departure.
            dateCol = new SulDataGridDatePickerColumn();
            dateCol.MappingName = "Arrival";
            dateCol.Width = 70;
            dateCol.HeaderText = "Arrival";
            dateCol.Alignment = HorizontalAlignment.Left;
            dateCol.NullText = "";
            dateCol.mDatePicker.CloseUp += new EventHandler( mArriveDatePicker_CloseUp );
            mTableStyle.GridColumnStyles.Add( dateCol );

            dateCol = new SulDataGridDatePickerColumn();
            dateCol.MappingName = "Departure";
            dateCol.Width = 70;
            dateCol.HeaderText = "Departure";
            dateCol.Alignment = HorizontalAlignment.Left;
            dateCol.NullText = "";
            dateCol.mDatePicker.CloseUp += new EventHandler( mDepartureDatePicker_CloseUp );
            mTableStyle.GridColumnStyles.Add( dateCol );

            // This is the view that fillGrid binds. It is only created here, so fillGrid depends
            // on createGridColumns having reached addStyles first.
            mDataView = new DataView( mDataTable );
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;
        }

        private void mDepartureDatePicker_CloseUp( object sender, EventArgs e )
        {
            checkGridDates( false );
        }

        private void mArriveDatePicker_CloseUp( object sender, EventArgs e )
        {
            checkGridDates( true );
        }

        /// <summary>
        /// Validates and stores a date edited in the grid for the current row. Pending cell edits
        /// are committed first. Then the other date is pushed so the stay keeps at least one night,
        /// room availability is checked on the server, invoiced accommodation blocks the change,
        /// and finally the reservation is saved and the Nights cell is updated. Every rejection
        /// writes the reservation's stored dates back into the row.
        /// </summary>
        private void checkGridDates( bool isArrival )
        {
            this.Cursor = Cursors.WaitCursor;

            foreach ( DataGridColumnStyle column in GroupDataGrid.TableStyles[ 0 ].GridColumnStyles )
            {
                GroupDataGrid.EndEdit( column, GroupDataGrid.CurrentRowIndex, false );
            }

            // Column 0 is the folio, and columns 8 and 9 are the arrival and departure, following
            // the order from createGridColumns.
            int currentCRS_Reserv_ID = (int) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 0 ];
            DateTime arrivDate = (DateTime) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ];
            DateTime departDate = (DateTime) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ];

            // Changed arrival date
            if ( isArrival )
            {
                // Example: the arrival is moved to 12 June while departure is 10 June, so
                // departure becomes 13 June, leaving a one-night stay.
                if ( arrivDate.Date >= departDate.Date )
                {
                    GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ] = arrivDate.Date.AddDays( 1 );
                    departDate = (DateTime) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ];
                }
            }
            // Changed departure date
            else
            {
                // Example: departure is moved to 5 June while arrival is 5 June, so arrival
                // becomes 4 June.
                if ( departDate.Date <= arrivDate.Date )
                {
                    GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ] = departDate.Date.AddDays( -1 );
                    arrivDate = (DateTime) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ];
                }
            }

            // The reservation is looked up by the folio in the current row. It supplies the stored
            // dates for rollback and the product for the availability check.
            SdlReservation res = getSelectedRes();

            if ( departDate.Date < arrivDate.Date )
            {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show( this, "The departure date on Folio : " + res.Row_ReservationID
                                         + " seems to be incorrect !", "Lordalia",
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

                    GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ] = res.DateArrival.Date;
                    GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ] = res.DateDeparture.Date;
            }
            else
            {
                // countReservationsOnProduct is passed this folio so the reservation's own booking
                // is not counted against it. A false result is treated as the room being
                // unavailable.
                if( ! AppConfig.LITE2WEB.countReservationsOnProduct(arrivDate, departDate, 
                        res.ProductID, AppConfig.ActiveVenueID,
                        res.Row_ReservationID ) )
                {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show( this, "The selected room is not available for the selected dates !", "Lordalia",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation );

                        GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ] = res.DateArrival.Date;
                        GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ] = res.DateDeparture.Date;
                        return;
                }
                else
                {
                    // Only a real change of either calendar date leads on to the invoice check and
                    // a save; closing the picker without a change stops here.
                    bool datesChanged = false;

                    if ( res.DateArrival.Date != arrivDate.Date )
                    {
                        datesChanged = true;
                    }
                    else if ( res.DateDeparture.Date != departDate.Date )
                    {
                        datesChanged = true;
                    }

                    if ( datesChanged )
                    {
                        // Invoiced accommodation blocks the change, and the Nights, Arrival and
                        // Departure cells are reset from the stored reservation.
                        if ( AppConfig.LITE2WEB.AccommInvoiced( res.Row_ReservationID, true ) )
                        {
                            MessageBox.Show( this, "There are transactions that are invoiced for this reservation.\n" +
                                                "Please cancel invoice/s first...", "Lordalia",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand );

                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 6 ] = ( res.DateDeparture.Date - res.DateArrival.Date ).Days;
                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ] = res.DateArrival;
                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ] = res.DateDeparture;

                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Set & save new dates
                        res.DateArrival = arrivDate;
                        res.DateDeparture = departDate;

                        // The in-memory reservation already carries the new dates, so it keeps
                        // them even if SaveReservation fails. Only the Nights cell update depends
                        // on the save succeeding.
                        MemoryStream memoryStream = new System.IO.MemoryStream();
                        BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binaryFormatter.Serialize( memoryStream, res );
                        dataBuffer = memoryStream.ToArray();
                        memoryStream.Close();

                        int row_id = -1;
                        if ( AppConfig.LITE2WEB.SaveReservation( dataBuffer, SdlCache.ActiveUser.Held_UserID, ref row_id ) )
                        {
                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 6 ] = ( departDate.Date - arrivDate.Date ).Days;
                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 8 ] = res.DateArrival;
                            GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 9 ] = res.DateDeparture;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

		/// <summary>
		/// Closes with OK without saving anything; changes already written by other handlers stay
		/// saved.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
			this.Close();
		}

        /// <summary>
        /// Fills the date pickers and remarks from the master. If the reservation was not already
        /// flagged as existing, it asks the server through ReservationExist and offers any returned
        /// message as a Yes/No question. Yes calls UpdateReservationExist, and the flag becomes the
        /// negation of that call's result. If any member is invoiced or the flag is set, the
        /// controls are disabled once. The loop stops when the master is loaded and the form is
        /// disabled.
        /// </summary>
        private void doFormDisable()
        {
            if ( mGroupResers != null )
            {
                bool masterLoaded = false, deactivated = false;
                foreach ( SdlReservation res in this.mGroupResers )
                {
                    if ( res != null )
                    {
                        // this stuff is only done for the master reservation
                        if ( res.Row_ReservationID == res.CRS_GroupID )
                        {
                            this.dateTimePickerArival_Date.Value = res.DateArrival;
                            masterLoaded = true;
                            this.dateTimePickerDepartureDate.Value = res.DateDeparture;
                            this.textBoxReMarks.Text = res.Remarks; 

                            // The server check is skipped when the caller already passed true, and
                            // also for a master without a positive folio.
                            if ( ! mReserExist )
                            {
                                MemoryStream memoryStream = new System.IO.MemoryStream();
                                BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                binaryFormatter.Serialize( memoryStream, res );
                                dataBuffer = memoryStream.ToArray();
                                memoryStream.Close();
                                if ( res.Row_ReservationID > 0 )
                                {
                                    string message;
                                    int resExistUserId;
                                    mReserExist = AppConfig.LITE2WEB.ReservationExist( dataBuffer, SdlCache.ActiveUser.UserID,
                                                                                       out message, out resExistUserId );
                                    if ( ! String.IsNullOrEmpty(message)
                                      && mReserExist
                                      && MessageBox.Show( this, message, "Lordalia",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                                        ) == DialogResult.Yes )
                                    {
                                        // The flag is reset before the update call so that it
                                        // reflects that call alone.
                                        mReserExist = false;
                                        mReserExist = ! AppConfig.LITE2WEB.UpdateReservationExist(
                                                            dataBuffer, SdlCache.ActiveUser.UserID,
                                                            resExistUserId
                                                        );
                                    }
                                }
                            }
                        }

                        // The deactivated flag makes this block run once even when several members
                        // are invoiced, so the title suffix is added only once.
                        if ( ( res.IsInvoiced
                          || mReserExist )
                          && ! deactivated
                           )
                        {
                            if ( res.IsInvoiced )
                            {
                                this.Text += "  -  (Invoiced)";
                            }
                            recursiveDeactivateControls( false );
                            deactivated = true;
                        }
                        if ( deactivated && masterLoaded )
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the account and contact buttons based on the text in the boxes. An empty
        /// booked-by becomes the placeholder and clears contact and phone; an empty pay-by becomes
        /// the placeholder; an empty contact disables the contact buttons. A PMS lock then disables
        /// all these buttons whatever the text, so that test has to stay last.
        /// </summary>
        private void doButtonsEnable()
        {
            // The placeholder text is treated like an empty name, matching IsGuest.
            if ( textBoxBookedBy.Text.Trim() == "" || textBoxBookedBy.Text == "<Guest>" )
            {
                buttonContactChange.Enabled = buttonContactMore.Enabled = buttonNewBookedByContactPerson.Enabled = false;
                buttonMore.Enabled = buttonContactChange.Enabled = false;
                this.textBoxBookedBy.Text = "<Guest>";
                this.textBoxContactPerson.Text = "";
                this.textBoxTelephoneNR.Text = "";
            }
            else
            {
                buttonContactChange.Enabled = buttonContactMore.Enabled = buttonNewBookedByContactPerson.Enabled = true;
                buttonMore.Enabled = buttonContactChange.Enabled = true;
            }

            if ( textBoxPayBy.Text.Trim() == "" || textBoxPayBy.Text == "<Guest>" )
            {
                this.textBoxPayBy.Text = "<Guest>";
            }

            if ( textBoxContactPerson.Text.Trim() == "" )
            {
                buttonContactChange.Enabled = buttonContactMore.Enabled = false;
                this.textBoxContactPerson.Text = "";
                this.textBoxTelephoneNR.Text = "";
            }
            else
            {
                buttonContactChange.Enabled = buttonContactMore.Enabled = true;
            }

            if ( isLockedByPMS() )
            {
                this.buttonChangeGroupAllocation.Enabled = buttonNewBookedByContactPerson.Enabled =
                buttonNewBookedBy.Enabled = buttonChangePayBy.Enabled = buttonChange.Enabled =
                buttonMore.Enabled = buttonContactMore.Enabled = buttonContactChange.Enabled = false;
            }
        }

        private void buttonOpenReservation_Click( object sender, System.EventArgs e )
        {
            openSelectedRes();
        }

        /// <summary>
        /// Raises callerOpenResFunc for the selected member, then reloads the grid and reapplies
        /// the disabling rules, because the opened reservation may have changed.
        /// </summary>
        private void openSelectedRes()
        {
            SdlReservation res = getSelectedRes();
            if ( res == null )
            {
                return;
            }

            // No event is raised for a member without a positive folio, but the grid is still
            // reloaded below.
            if ( callerOpenResFunc != null && res.Row_ReservationID > 0 )
            {
                callerOpenResFunc( res.Row_ReservationID, this.mReserExist );
            }

            fillGrid();
            doFormDisable();
        }

        /// <summary>
        /// Takes the folio from column 0 of the current grid row and returns the matching object
        /// from mGroupResers. A non-positive folio shows a message and returns null, and a folio
        /// missing from the array also returns null.
        /// </summary>
        private SdlReservation getSelectedRes()
        {
            int ID = (int) GroupDataGrid[ GroupDataGrid.CurrentRowIndex, 0 ];
            if ( ID <= 0 )
            {
                MessageBox.Show( this, "First select a reservation !", "Lordalia",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return null;
            }

            if ( mGroupResers != null )
            {
                foreach ( SdlReservation res in this.mGroupResers )
                {
                    if ( res.Row_ReservationID == ID )
                    {
                        return res;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The dialog closes only when every member saved; otherwise it stays open and shows an
        /// error message.
        /// </summary>
        private void buttonSaveAndClose_Click( object sender, System.EventArgs e )
        {
            if ( this.saveAll() )
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show( this, "Could not update all reservations !", "Lordalia",
                                  MessageBoxButtons.OK, MessageBoxIcon.Hand );
            }
        }

        /// <summary>
        /// Copies the shared header fields from the form into every member, then serializes and
        /// saves each one with the held user ID. A failed save clears the result but does not stop
        /// the loop, so later members are still written. The status stored is the combo index,
        /// which equals the status ID because of loadStatuses.
        /// </summary>
        private bool saveAll()
        {
            splash = new SulWaitDiag( "Saving Changes", "Saving" );
            this.Cursor = Cursors.WaitCursor;
            bool allSaved = true;
            if ( mGroupResers != null )
            {
                foreach ( SdlReservation res in this.mGroupResers )
                {
                    res.InternationalGroundHandler = this.textBoxIntTourOperator.Text;
                    res.ReservationStatusID = comboBoxReservationStatus.SelectedIndex;
                    res.BookedByName = this.textBoxBookedBy.Text;
                    res.BookedByContactPerson = this.textBoxContactPerson.Text; 
                    res.BookedByTell = this.textBoxTelephoneNR.Text; 
                    res.PayByName = this.textBoxPayBy.Text;
                    res.GroupName = this.textBoxGroupName.Text;
                    // Remarks are written only on the master, so members keep their own;
                    // buttonChangeRemarks_Click is the path that copies them to all.
                    if ( res.Row_ReservationID == res.CRS_GroupID )
                    {
                        res.Remarks = this.textBoxReMarks.Text;
                    }

                    MemoryStream memoryStream = new System.IO.MemoryStream();
                    BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binaryFormatter.Serialize( memoryStream, res );
                    dataBuffer = memoryStream.ToArray();

                    int row_id = -1;
                    if ( ! AppConfig.LITE2WEB.SaveReservation( dataBuffer, SdlCache.ActiveUser.Held_UserID, ref row_id ) )
                    {
                        allSaved = false;
                    }

                    // Raised after each save attempt, including a failed one.
                    if ( callerAddReservationFunc != null && res != null && res.Row_ReservationID > 0 )
                    {
                        callerAddReservationFunc( res );
                    }
                }
            }

            // The refresh event and doButtonsEnable run once after all members, not once per
            // reservation.
            if ( callerRefreshFunc != null )
            {
                callerRefreshFunc();
            }
            doButtonsEnable();

            this.Cursor = Cursors.Default;
            splash.kill();
            return allSaved;
        }

        private void SulGroupForm_Load(object sender, System.EventArgs e)
        {
            doFormDisable(); //had to do this here to ensure that the events are raised

            doText();
        }

        /// <summary>
        /// Overwrites the pay-by with the booked-by only when pay-by already names a different,
        /// non-guest account. A guest pay-by is left as it is.
        /// </summary>
        private void copyBookedBy()
        {
            if ( this.textBoxPayBy.Text != this.textBoxBookedBy.Text
              && this.textBoxPayBy.Text.Trim() != ""
              && this.textBoxPayBy.Text != "<Guest>"
               )
            {
                this.textBoxPayBy.Text = this.textBoxBookedBy.Text;
            }
        }

        /// <summary>
        /// Refuses the change when the account side is invoiced; the second argument says whether
        /// the booked-by is a company. Otherwise it shows a general-account picker and hands the
        /// result to changeBookBy.
        /// </summary>
        private void buttonChange_Click( object sender, System.EventArgs e )
        {
            if ( SD.LITE2WEB.AccountInvoiced( mCRS_GroupID, ! IsGuest( this.textBoxBookedBy ) ) )
            {
                MessageBox.Show( this, "There are transactions that are invoiced on this account.\n" +
                                        "Please cancel invoice/s first...", "Change Book by",
                                  MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return;
            }

            SulAccountsSelectForm accountSelect = new SulAccountsSelectForm( AccountType.GENERAL );
            accountSelect.ShowDialog( this );
            if ( accountSelect.DialogResult == DialogResult.OK )
            {
                changeBookBy( accountSelect.AccountName, accountSelect.AccountContacts, accountSelect.Row_AccountID );
            }
        }

        /// <summary>
        /// Replaces the booked-by account. Picking the same name does nothing. Otherwise the user
        /// must confirm, and CancelAllTransactions must succeed, before anything on the form
        /// changes. The group then gets the new company's default rate, and pay-by is settled. A
        /// company booker with a guest pay-by is asked whether it pays: No saves, recharges
        /// accommodation and closes, and Yes moves payment to the company. A guest booker sends
        /// payment to the guest.
        /// </summary>
        private void changeBookBy( string pBookBy, System.Collections.ArrayList pContacts, int pAccountID )
        {
            if ( this.textBoxBookedBy.Text == pBookBy )
            {
                return;
            }

            if ( MessageBox.Show( this, "This action will reverse all transactions allocated to this group.\n\n" +
                                        "Do you wish to continue ?", "Change Booked By",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button1
                                 ) != DialogResult.Yes )
            {
                return;
            }

            // Transactions are cancelled on the server before the booked-by text changes; if this
            // fails, the form keeps the old account.
            if ( ! SD.LITE2WEB.CancelAllTransactions( mCRS_GroupID, "Booked By Changed", SdlCache.ActiveUser.UserID, false, true ) )
            {
                return;
            }

            this.textBoxBookedBy.Text = pBookBy;

            // pContacts holds AccountContactsInfo items, and only the first one is used for
            // contact and phone.
            if ( pContacts.Count > 0 )
            {
                AccountContactsInfo info = (AccountContactsInfo) pContacts[ 0 ];
                this.textBoxContactPerson.Text = info.Cname;
                textBoxTelephoneNR.Text = info.Tell;
            }
            else
            {
                this.textBoxContactPerson.Text = "";
                this.textBoxTelephoneNR.Text = "";
            }

            // getCompanyRateNames must run first so the default is taken from the new company's
            // rates. With no default the ID is -1, and changeGroupRate then leaves the prices
            // untouched.
            this.getCompanyRateNames();
            this.changeGroupRate( this.getCompanyDefaultRateNameID() );

            // When pay-by already names an account, the short-circuit skips the question and the
            // else branch moves payment to the booker.
            if ( ! IsGuest( this.textBoxBookedBy ) )
            {
                if ( IsGuest( this.textBoxPayBy )
                  && MessageBox.Show( "Will this company pay for the accommodation ?", "Lordalia",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                    ) != DialogResult.Yes
                   )
                {
                    // Accommodation is recharged only when every member saved, but the form closes
                    // either way.
                    if ( this.saveAll() )
                    {
                        SD.LITE2WEB.ChargeAccommodation2( mCRS_GroupID, this.IsGuest( this.textBoxBookedBy.Text ),
                                   ! this.IsGuest( this.textBoxPayBy.Text ), SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                   SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, SdlCache.ActiveUser.UserID,
                                   SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                                   SdlCache.Levy1Name, SdlCache.Levy2Name,SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, 
                                   SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol );
                    }
                    this.Close();
                }
                else
                {
                    this.changePayBy( true, true, true );
                }
            }
            else
            {
                changePayBy( false, false, true );
            }
        }

        /// <summary>
        /// Sets pRateNameID on every member. For a positive ID it also fills each member's per-day
        /// prices from the venue's month rates for its arrival month, using the arrival day minus
        /// one as the slot, so an arrival on the 15th reads index 14. Prices are only changed in
        /// memory; callers save them afterwards.
        /// </summary>
        private void changeGroupRate( int pRateNameID )
        {
            this.Cursor = Cursors.WaitCursor;
            mCurrentRateNameID = pRateNameID;
            SdhRate monthRates = new SdhRate();
            bool bool_dl = false;
            int dlMonth = -1, dlYear = -1;
            foreach ( SdlReservation res in this.mGroupResers )
            {
                res.RateNameID = pRateNameID;
                // Rates are downloaded again only when this member's arrival month or year differs
                // from the last download. Members arriving in March, March, April cause two
                // downloads, while March, April, March cause three.
                if ( ! bool_dl || res.DateArrival.Month != dlMonth || res.DateArrival.Year != dlYear )   // if not already downloaded for this month
                {
                    // A failed download leaves this fresh object in place, and the mRateVals test
                    // below then decides whether members of that month get any prices.
                    monthRates = new SdhRate();
                    if ( SD.LITE2WEB.DownloadVenueMonthRates( SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,
                                                              res.DateArrival.Month, res.DateArrival.Year, res.RateNameID,
                                                              out this.dataBuffer )
                       )
                    {
                        MemoryStream memoryStream = new System.IO.MemoryStream( dataBuffer );
                        BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                        monthRates = (SdhRate) binaryFormatter.Deserialize( memoryStream );
                        memoryStream.Close();
                    }
                    bool_dl = true;
                    dlMonth = res.DateArrival.Month;
                    dlYear = res.DateArrival.Year;
                }

                // A non-positive ID, such as -1 for Custom or for a company without a default,
                // leaves the prices as they were.
                if ( pRateNameID > 0 && monthRates.mRateVals != null && monthRates.mRateVals.Length > 0 )
                {
                    foreach ( SdhRate.RateValues rateValues in monthRates.mRateVals )
                    {
                        if ( rateValues.mProductTypeID == res.ProductTypeID )
                        {
                            // All seven prices are zeroed before the rate type fills its own
                            // subset, so prices left from another rate type do not remain.
                            res.PricePerDaySingle = res.PricePerDaySharing = res.PricePerDayExtraAdult
                                                  = res.PricePerDayChild1 = res.PricePerDayChild2
                                                  = res.PricePerDayChild3 = res.PricePerDayUnit = 0;
                            switch ( rateValues.mRateType )
                            {
                                // Per capacity: separate single, sharing, extra adult and child
                                // prices are taken for the arrival day.
                                case 2:   // per capacity
                                    res.PricePerDaySingle = rateValues.mSingle[ res.DateArrival.Day - 1 ];
                                    res.PricePerDaySharing = rateValues.mSharing[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayExtraAdult = rateValues.mExtraAdult[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild1 = rateValues.mChild1[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild2 = rateValues.mChild2[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild3 = rateValues.mChild3[ res.DateArrival.Day - 1 ];
                                    break;

                                case 1:                // per person
                                    // Per person: one adult price is used for single, sharing and
                                    // extra adult.
                                    res.PricePerDaySingle = res.PricePerDaySharing = res.PricePerDayExtraAdult
                                                          = rateValues.mAdultpp[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild1 = rateValues.mChild1pp[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild2 = rateValues.mChild2pp[ res.DateArrival.Day - 1 ];
                                    res.PricePerDayChild3 = rateValues.mChild3pp[ res.DateArrival.Day - 1 ];
                                    break;

                                case 0:                // per unit
                                    // Per unit: only the unit price is set. A rate type other than
                                    // 0, 1 or 2 leaves every price at zero.
                                    res.PricePerDayUnit = rateValues.mUnit[ res.DateArrival.Day - 1 ];
                                    break;
                            }
                            break;
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void buttonChangeGroupStatus_Click( object sender, System.EventArgs e )
        {
            this.saveAll();
        }

        /// <summary>
        /// Applies the rate picked in the combo, saves every member and, only if all of them saved,
        /// recharges accommodation. The grid is reloaded either way. Choosing Custom passes -1, so
        /// only the rate name ID changes.
        /// </summary>
        private void buttonChangeGroupRate_Click( object sender, System.EventArgs e )
        {
            this.changeGroupRate( ( (SdlDefault.AppConfig.ComboBoxItem) this.comboBoxRate.SelectedItem ).ID );
            if ( this.saveAll() )
            {
                SD.LITE2WEB.ChargeAccommodation2( mCRS_GroupID, this.IsGuest( this.textBoxBookedBy.Text ),
                           ! this.IsGuest( this.textBoxPayBy.Text ), SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                           SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, SdlCache.ActiveUser.UserID,
                           SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                           SdlCache.Levy1Name, SdlCache.Levy2Name,SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, 
                           SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol );
            }
            this.fillGrid();
        }

        /// <summary>
        /// Rebuilds the rate combo. Custom, with ID -1, comes first and stays selected unless an
        /// entry matches mCurrentRateNameID. Inactive rate names are skipped. For a company booker,
        /// only rates in mCompanyRates are listed; a guest booker sees every active rate.
        /// </summary>
        private void PopulateRateCombobox()
        {
            comboBoxRate.BeginUpdate();
            comboBoxRate.Items.Clear();

            SdlDefault.AppConfig.ComboBoxItem customItem = new SdlDefault.AppConfig.ComboBoxItem();
            customItem.ID = -1;
            customItem.DisplayText = "Custom";
            comboBoxRate.Items.Add( customItem );
            comboBoxRate.SelectedItem = customItem;

            foreach ( SdhRateName rateName in SdlCache.RateNames )
            {
                if ( rateName.IsActive )
                {
                    if ( ! IsGuest( this.textBoxBookedBy ) )
                    {
                        if ( mCompanyRates != null && mCompanyRates.Count > 0 )
                        {
                            bool found = false;
                            for ( int i = 0; i < mCompanyRates.Count; i++ )
                            {
                                SPMS2CRS.SdlAccount.AccountRateNames compRate = (SPMS2CRS.SdlAccount.AccountRateNames) mCompanyRates[ i ];
                                if ( compRate.RateNameID == rateName.RateNameID )
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if ( ! found )
                            {
                                continue;
                            }

                        }
                        else
                        {
                            // This exits the whole loop, not just this item, so a company with no
                            // rates leaves Custom as the only entry.
                            break;
                        }
                    }

                    SdlDefault.AppConfig.ComboBoxItem newItem = new SdlDefault.AppConfig.ComboBoxItem();
                    newItem.ID = rateName.RateNameID;
                    newItem.DisplayText = rateName.Name;
                    comboBoxRate.Items.Add( newItem );

                    // Selecting here replaces the Custom selection made above.
                    if ( mCurrentRateNameID > 0 && rateName.RateNameID == mCurrentRateNameID )
                    {
                        comboBoxRate.SelectedItem = newItem;
                    }
                }
            }
            comboBoxRate.EndUpdate();
        }

        /// <summary>
        /// Opens the booked-by account for editing. Only a renamed account changes the form:
        /// contact and phone come from its first contact, company rates are reloaded, the default
        /// rate is applied and everything is saved. Unlike changeBookBy, this path cancels no
        /// transactions and leaves pay-by alone.
        /// </summary>
        private void buttonMore_Click( object sender, System.EventArgs e )
        {
            int accountID;
            accountID = SD.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                                      this.textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID,
                                                      SdlDefault.AppConfig.ActiveVenueID );
            if ( accountID > 0 )
            {
                SulAccountForm accountForm = new SulAccountForm( accountID );
                accountForm.ShowDialog( this );
                if ( accountForm.DialogResult == DialogResult.OK )
                {
                    if ( this.textBoxBookedBy.Text == accountForm.AccountName )
                    {
                        return;
                    }

                    this.textBoxBookedBy.Text = accountForm.AccountName;
                    if ( accountForm.AccountContacts.Count > 0 )
                    {
                        AccountContactsInfo info = (AccountContactsInfo) accountForm.AccountContacts[ 0 ];
                        textBoxContactPerson.Text = info.Cname;
                        this.textBoxTelephoneNR.Text = info.Tell;
                    }
                    else
                    {
                        this.textBoxContactPerson.Text = "";
                        this.textBoxTelephoneNR.Text = "";
                    }

                    getCompanyRateNames();
                    changeGroupRate( getCompanyDefaultRateNameID() );

                    saveAll();
                }
            }
        }

        /// <summary>
        /// Uses the same invoice guard as buttonChange_Click, but the user creates a new general
        /// account, which then goes through changeBookBy.
        /// </summary>
        private void buttonNewBookedBy_Click( object sender, System.EventArgs e )
        {
            if ( SD.LITE2WEB.AccountInvoiced( mCRS_GroupID, ! IsGuest( this.textBoxBookedBy ) ) )
            {
                MessageBox.Show( this, "There are transactions that are invoiced on this account.\n" +
                                      "Please cancel invoice/s first...", "Change Book by",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return;
            }

            SulAccountForm accountForm = new SulAccountForm( AccountType.GENERAL );
            accountForm.ShowDialog( this );
            if ( accountForm.DialogResult == DialogResult.OK )
            {
                changeBookBy( accountForm.AccountName, accountForm.AccountContacts, accountForm.Row_AccountID );
            }
        }

        /// <summary>
        /// Lets the user pick another contact of the booked-by account, which is found by name.
        /// Nothing happens when no positive account ID comes back.
        /// </summary>
        private void buttonContactChange_Click(object sender, System.EventArgs e)
        {
            int accountID;
            accountID = SD.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, this.textBoxBookedBy.Text,
                                                          SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );

            if ( accountID > 0 )
            {
                SulAccountContactsSelectForm accountForm = new SulAccountContactsSelectForm( accountID );
                accountForm.ShowDialog( this );
                if ( accountForm.DialogResult == DialogResult.OK )
                {
                    AccountContactsInfo info = accountForm.info;
                    textBoxContactPerson.Text = info.Cname;
                    textBoxTelephoneNR.Text = info.Tell;
                    doButtonsEnable();
                }
            }
        }

        /// <summary>
        /// Opens the current contact for editing. The contact is found by the name in the contact
        /// box within the booked-by account, and the form updates only when the contact form
        /// returns OK.
        /// </summary>
        private void buttonContactMore_Click(object sender, System.EventArgs e)
        {
            int accountID;
            accountID = SD.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, this.textBoxBookedBy.Text,
                                                      SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );

            if ( accountID > 0 )
            {
                int contactID;
                contactID = SD.LITE2WEB.GetAccountContactRowContactID( accountID, this.textBoxContactPerson.Text );

                if ( contactID > 0 )
                {
                    SulSearchContactForm contactForm = new SulSearchContactForm( contactID, accountID );
                    contactForm.ShowDialog( this );
                    if ( contactForm.DialogResult == DialogResult.OK )
                    {
                        textBoxContactPerson.Text = contactForm.Contact.FirstName + " " + contactForm.Contact.LastName;
                        textBoxTelephoneNR.Text = contactForm.Contact.TellWork;
                        doButtonsEnable();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a contact for the booked-by account. Any result other than Abort is taken, and a
        /// contact with both names empty clears the contact and phone boxes.
        /// </summary>
        private void buttonNewBookedByContactPerson_Click(object sender, System.EventArgs e)
        {
            int accountID;
            accountID = SD.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, this.textBoxBookedBy.Text,
                                                      SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID );

            if ( accountID > 0 )
            {
                SulSearchContactForm contactForm = new SulSearchContactForm( -1, accountID );
                contactForm.ShowDialog( this );
                if ( contactForm.DialogResult != DialogResult.Abort )
                {
                    if ( contactForm.Contact.FirstName != "" || contactForm.Contact.LastName != "" )
                    {
                        textBoxContactPerson.Text = contactForm.Contact.FirstName + " " + contactForm.Contact.LastName;
                        textBoxTelephoneNR.Text = contactForm.Contact.TellWork;
                    }
                    else
                    {
                        textBoxContactPerson.Text = "";
                        textBoxTelephoneNR.Text = "";
                    }
                    doButtonsEnable();
                }
            }
        }

        /// <summary>
        /// Switches who pays. When both booked-by and pay-by are the guest, payment stays with the
        /// guest. Otherwise a guest pay-by moves to the booker's account, and an account pay-by
        /// moves to the guest. Both calls pass true for accommodation only and do not recharge
        /// accommodation.
        /// </summary>
        private void buttonChangePayBy_Click(object sender, System.EventArgs e)
        {
            if ( SD.LITE2WEB.AccountInvoiced( this.mCRS_GroupID, ! IsGuest( this.textBoxPayBy ) ) )
            {
                MessageBox.Show( this, "There are transactions that are invoiced on this account.\n" +
                                        "Please cancel invoice/s first...", "Change Payment Responsibility",
                                  MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return;
            }

            if (  IsGuest( this.textBoxBookedBy ) && IsGuest( this.textBoxPayBy ) )
            {
                changePayBy( false, true, false );
            }
            else
            {
                changePayBy( IsGuest( this.textBoxPayBy ), true, false );
            }
        }

        /// <summary>
        /// Sets pay-by to the booker when pToAccount is true, or to the guest placeholder
        /// otherwise, then saves every member. On success it asks the server to transfer the
        /// group's transactions, recharges accommodation when pRechargeAccom is set, and closes.
        /// When a save fails, nothing is transferred and the form stays open.
        /// </summary>
        private void changePayBy( bool pToAccount, bool pAccomOnly, bool pRechargeAccom )
        {
            if ( pToAccount )
            {
                this.textBoxPayBy.Text = this.textBoxBookedBy.Text;
            }
            else
            {
                this.textBoxPayBy.Text = "<Guest>";
            }

            if ( this.saveAll() )
            {
                // Guest commission is charged except when a company booked and the guest pays.
                bool chargeGuestCommission = true;
                if ( ! IsGuest( this.textBoxBookedBy ) && IsGuest( this.textBoxPayBy ) )
                {
                    chargeGuestCommission = false;
                }

                // pToAccount and pAccomOnly are passed through to the server, which decides which
                // transactions move.
                SD.LITE2WEB.TransferAllTransactions( mCRS_GroupID, SdlCache.ActiveUser.UserID, pToAccount, pAccomOnly, 
                                                     SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                                     SdlCache.GetCommissionTaxPercentage(), chargeGuestCommission );
                if ( pRechargeAccom )
                {
                    SD.LITE2WEB.ChargeAccommodation2( mCRS_GroupID, IsGuest( this.textBoxBookedBy.Text ),
                                                      ! IsGuest( this.textBoxPayBy.Text ),
                                                      SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                                      SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID,
                                                      SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(),
                                                      SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name,
                                                      SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
                                                      SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol );
                }
                this.Close();
            }
        }

        /// <summary>
        /// Cancels one member after checks in this order: confirmation, not the master, AllowCancel
        /// (nothing invoiced), a reason, and a final warning that the step cannot be reversed.
        /// cancelReservation shows the invoice because its last argument is true, then the status
        /// list is rebuilt and the form closes.
        /// </summary>
        private void buttonCancelSingle_Click(object sender, System.EventArgs e)
        {
            SdlReservation res;
            res = getSelectedRes();

            if ( res.Row_ReservationID > 0 )
            {
                if ( MessageBox.Show( this, "Are you sure you want to cancel this reservation ?", "Cancel Reservation",
					                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                       MessageBoxDefaultButton.Button1 ) != DialogResult.Yes )
                {
                    return;
                }

                // The master can only be cancelled together with the whole group, through
                // buttonCancelGroup_Click.
                if ( res.CRS_GroupID == res.Row_ReservationID )
                {
                    MessageBox.Show( this, "Cannot cancel the master room of a group.\n" +
                                            "Use the cancel group function to cancel the group.", "Lordalia", 
                                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    return;
                }

                // Check if acc inv
                if ( ! SdlDefault.AppConfig.LITE2WEB.AllowCancel( res.Row_ReservationID ) )
                {
                    MessageBox.Show( this, "There are transactions that are invoiced on this reservation.\n" +
                                            "Please cancel invoice/s first...", "Lordalia",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    return;
                }

                // Reason for cancelling reservation
                SulReason reasonDiag = new SulReason( "Please enter a reason for reversing the reservation" );
                reasonDiag.ShowDialog( this );
                
                if ( reasonDiag.Cancel )
                {
                    return;
                }

                if ( MessageBox.Show( this, "The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes." +
                                      "\n\nYou can view this on your invoice report." +
                                      "\n\nNOTE: Once processed this cannot be reversed." +
                                      "\n\nContinue ?",
                                      "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button1 ) != DialogResult.Yes )
                {
                    return;
                }

                cancelReservation( res, reasonDiag.ReasonString, true );
                // Rebuilds the cached status list so a caller reading GroupReservationStatuses
                // after close sees the cancellation.
                if ( mGroupResers != null && mGroupResers.Length > 0 )
                {
                    // get statuses again
                    mGroupReservationStatuses = new List<SPMS2CRS.SdlReservation.GroupReserStatus>();
                    foreach ( SdlReservation resa in mGroupResers )
                    {
                        SdlReservation.GroupReserStatus currentGroupReserStatus = new SPMS2CRS.SdlReservation.GroupReserStatus();
                        currentGroupReserStatus.Folio = resa.Row_ReservationID;
                        currentGroupReserStatus.IsActive = resa.IsActive;
                        currentGroupReserStatus.ReservationStatusID = resa.ReservationStatusID;

                        mGroupReservationStatuses.Add( currentGroupReserStatus );
                    }
                }
                this.Close();
            }
        }

        /// <summary>
        /// Cancels the whole group after the same guards as a single cancel, with AllowCancelGroup
        /// checked on the first element's group folio. Members are cancelled first, each without
        /// showing invoices, and the master is handled after the loop.
        /// </summary>
        private void buttonCancelGroup_Click(object sender, System.EventArgs e)
        {
            if ( MessageBox.Show( this, "Are you sure you want to cancel this group ?", "Cancel Group",
					               MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button1 ) == DialogResult.Yes )
            {
                if ( this.mGroupResers != null )
                {
                    // Check if acc inv
                    if ( ! SdlDefault.AppConfig.LITE2WEB.AllowCancelGroup( mGroupResers[ 0 ].CRS_GroupID ) )
                    {
                        MessageBox.Show( this, "There are transactions that are invoiced on this group.\n" +
                                                "Please cancel invoice/s first...", "Lordalia",
                                          MessageBoxButtons.OK, MessageBoxIcon.Hand );
                        return;
                    }

                    // Reason for cancelling reservation
                    SulReason reasonDiag = new SulReason("Please enter a reason for reversing the reservation");
                    reasonDiag.ShowDialog( this );
                    
                    if ( reasonDiag.Cancel )
                    {
                      return;
                    }

                    if ( MessageBox.Show( this, "The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes." +
                                          "\n\nYou can view this on your invoice report." +
                                          "\n\nNOTE: Once processed this cannot be reversed." +
                                          "\n\nContinue ?",
                                          "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                          MessageBoxDefaultButton.Button1 ) != DialogResult.Yes )
                    {
                        return;
                    }
                
                    SdlReservation masterRes = null;

                    for ( int i = 0; i < mGroupResers.Length; i++ )
                    {
                        if ( mGroupResers[ i ].CRS_GroupID == mGroupResers[ i ].Row_ReservationID )
                        {
                            masterRes = mGroupResers[ i ];
                        }
                        else
                        {
                            cancelReservation( mGroupResers[ i ], reasonDiag.ReasonString, false );
                            // DO NOT cancel the master reservation here
                            if ( ! mGroupResers[ i ].IsActive )
                            {
                                // When cancelReservation marked the member inactive, the cancel
                                // fields are stamped again on the in-memory object, so
                                // CancelAmendedDate holds the time of this loop.
                                mGroupResers[ i ].IsActive = false;
                                mGroupResers[ i ].CRS_MustBeCanceled = true;
                                mGroupResers[ i ].CancelAmendedDate = DateTime.Now;
                                mGroupResers[ i ].CancelUser = SdlCache.ActiveUser.DisplayName;
                                mGroupResers[ i ].CancelReason = reasonDiag.ReasonString;
                            }
                        }
                    }
                
                    // Cancel master res last
                    if ( masterRes != null )
                    {
                        cancelReservation( masterRes, reasonDiag.ReasonString, false );
                        if ( ! masterRes.IsActive )
                        {
                            masterRes.IsActive = false;
                            masterRes.CRS_MustBeCanceled = true;
                            masterRes.CancelAmendedDate = DateTime.Now;
                            masterRes.CancelUser = SdlCache.ActiveUser.DisplayName;
                            masterRes.CancelReason = reasonDiag.ReasonString;
                        }
                    }
                    if ( mGroupResers != null && mGroupResers.Length > 0 )
                    {
                        // get statuses again
                        mGroupReservationStatuses = new List<SPMS2CRS.SdlReservation.GroupReserStatus>();
                        foreach ( SPMS2CRS.SdlReservation res in mGroupResers )
                        {
                            SPMS2CRS.SdlReservation.GroupReserStatus currentGroupReserStatus = new SPMS2CRS.SdlReservation.GroupReserStatus();
                            currentGroupReserStatus.Folio = res.Row_ReservationID;
                            currentGroupReserStatus.IsActive = res.IsActive;
                            currentGroupReserStatus.ReservationStatusID = res.ReservationStatusID;

                            mGroupReservationStatuses.Add( currentGroupReserStatus );
                        }
                    }
                }
                else
                {
                    return;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Cancels one reservation. Payments (PaymentTypeID above 0) are summed separately for the
        /// room and the account, and each non-zero side shows a SuhCancelReservation dialog for the
        /// refund and fee; backing out of either dialog ends the cancel. Up to four transactions
        /// are posted (room and account refunds, room and account fees), each only while the
        /// previous ones saved. Then all transactions are cancelled, the reservation is marked
        /// cancelled and saved, and open transactions are invoiced.
        /// </summary>
        private void cancelReservation( SdlReservation res, string pReason, bool pShowInvoice )
        {
            if ( res == null )
            {
                return;
            }

            if ( res.Row_ReservationID > 0 )
            {
                this.Cursor = Cursors.WaitCursor;
                decimal cancelAmountOnRoom = 0;
                decimal cancelAmountOnAccount = 0;
                decimal cancelFeeOnRoom = 0;
                decimal cancelFeeOnAccount = 0;

                bool saveOK = true;
                // Only this reservation's transactions are read, not the group's.
                SdlTransaction[] resTrans = this.loadTransactions( res, false );
                decimal totalOnRoom = 0;
                decimal totalOnAccount = 0;

                // Check if canx
                if ( resTrans != null )
                {
                    foreach ( SdlTransaction trans in resTrans )
                    {
                        if ( trans.PaymentTypeID > 0 )
                        {
                            if ( trans.OnAccount )
                            {
                                totalOnAccount += trans.Amount;    // take note
                            }
                            else
                            {
                                totalOnRoom += trans.Amount;    // take note
                            }
                        }
                    }


                    // Example: payments of 300 on the room and 0 on account open only the room
                    // dialog. If the payments net to zero, neither dialog appears and no refund or
                    // fee is posted.
                    if ( ( totalOnRoom + totalOnAccount ) != 0 )
                    {
                        if ( totalOnRoom != 0 )
                        {
                            SuhCancelReservation cancelReservation = new SuhCancelReservation( resTrans, res.GetMainContact().getDisplayName(), false );
                            cancelReservation.ShowDialog( this );
                            if ( ! cancelReservation.MayCancel )
                            {
                                return;
                            }

                            cancelAmountOnRoom = cancelReservation.RefundAmount;
                            cancelFeeOnRoom = cancelReservation.CanFeeAmount;
                        }

                        if ( totalOnAccount != 0 )
                        {
                            SuhCancelReservation cancelReservation = new SuhCancelReservation( resTrans, this.textBoxBookedBy.Text, true );
                            cancelReservation.ShowDialog( this );
                            if ( ! cancelReservation.MayCancel )
                            {
                                return;
                            }

                            cancelAmountOnAccount = cancelReservation.RefundAmount;
                            cancelFeeOnAccount = cancelReservation.CanFeeAmount;
                        }

                        this.splash = new SulWaitDiag( "Cancelling Reservation", "Cancelling" );

                        this.Cursor = Cursors.WaitCursor;

                        // Refunds are posted with expense type 1 and the amount chosen in the
                        // dialog.
                        if ( cancelAmountOnRoom != 0 )
                        {
                            SdlTransaction tran = new SdlTransaction();
                            tran.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tran.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tran.Row_ReservationID = res.Row_ReservationID;
                            tran.UserID = SdlCache.ActiveUser.UserID;
                            tran.UnitPrice = cancelAmountOnRoom;
                            tran.Amount = cancelAmountOnRoom;
                            tran.IsAccommodation = false;
                            tran.OnAccount = false;
                            tran.Quantity = 1;
                            tran.Comments = "Refund";
                            tran.ExpenseTypeID = 1;

                            MemoryStream memoryStream = new System.IO.MemoryStream();
                            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binaryFormatter.Serialize( memoryStream, tran );
                            byte[] dataBuffer = memoryStream.ToArray();
                            memoryStream.Close();

                            // Each transaction is saved with the tax percentage that SdlCache
                            // gives for it.
                            saveOK = SD.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( tran ), tran.Row_ReservationID, dataBuffer );
                        }

                        if ( saveOK && cancelAmountOnAccount != 0 )
                        {
                            SdlTransaction tran = new SdlTransaction();
                            tran.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tran.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tran.Row_ReservationID = res.Row_ReservationID;
                            tran.UserID = SdlCache.ActiveUser.UserID;
                            tran.UnitPrice = cancelAmountOnAccount;
                            tran.Amount = cancelAmountOnAccount;
                            tran.IsAccommodation = false;
                            tran.OnAccount = true;
                            tran.Quantity = 1;
                            tran.Comments = "Refund";
                            tran.ExpenseTypeID = 1;

                            MemoryStream memoryStream = new System.IO.MemoryStream();
                            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binaryFormatter.Serialize( memoryStream, tran );
                            byte[] dataBuffer = memoryStream.ToArray();
                            memoryStream.Close();

                            saveOK = SD.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( tran ), tran.Row_ReservationID, dataBuffer );
                        }

                        if ( saveOK && cancelFeeOnRoom != 0 )
                        {
                            SdlTransaction tran = new SdlTransaction();
                            tran.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tran.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tran.Row_ReservationID = res.Row_ReservationID;
                            tran.UserID = SdlCache.ActiveUser.UserID;
                            tran.UnitPrice = cancelFeeOnRoom;
                            tran.Amount = cancelFeeOnRoom;
                            tran.IsAccommodation = false;
                            tran.OnAccount = false;
                            tran.Quantity = 1;
                            tran.Comments = "Cancellation Fee";
                            // Fees carry product ID -2 instead of an expense type.
                            tran.ProductID = -2;

                            MemoryStream memoryStream = new System.IO.MemoryStream();
                            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binaryFormatter.Serialize( memoryStream, tran );
                            byte[] dataBuffer = memoryStream.ToArray();
                            memoryStream.Close();

                            saveOK = SD.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( tran ), tran.Row_ReservationID, dataBuffer );
                        }

                        if ( saveOK && cancelFeeOnAccount != 0 )
                        {
                            SdlTransaction tran = new SdlTransaction();
                            tran.ChannelID = SdlDefault.AppConfig.ChannelID;
                            tran.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                            tran.Row_ReservationID = res.Row_ReservationID;
                            tran.UserID = SdlCache.ActiveUser.UserID;
                            tran.UnitPrice = cancelFeeOnAccount;
                            tran.Amount = cancelFeeOnAccount;
                            tran.IsAccommodation = false;
                            tran.OnAccount = true;
                            tran.Quantity = 1;
                            tran.Comments = "Cancellation Fee";
                            tran.ProductID = -2;

                            MemoryStream memoryStream = new System.IO.MemoryStream();
                            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binaryFormatter.Serialize( memoryStream, tran );
                            byte[] dataBuffer = memoryStream.ToArray();
                            memoryStream.Close();

                            saveOK = SD.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( tran ), tran.Row_ReservationID, dataBuffer );
                        }

                        splash.kill();
                    }
                }
                else
                {
                    saveOK = true;
                }

                if ( saveOK )
                {
                    // This step is skipped when the reservation had no transactions. A failed
                    // CancelAllTransactions stops before the reservation itself is changed.
                    if ( resTrans != null
                      && ! SD.LITE2WEB.CancelAllTransactions( res.Row_ReservationID, pReason, SdlCache.ActiveUser.UserID, true, false ) )
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    int aRowID = -1;

		            // The reservation is marked cancelled in memory before the save, so it stays
		            // marked even if the save fails.
		            res.IsActive = false;
                    res.CRS_MustBeCanceled = true;
                    res.CancelAmendedDate = DateTime.Now;
                    res.CancelUser = SdlCache.ActiveUser.DisplayName;
                    res.CancelReason = pReason;

		            MemoryStream memoryStream = new System.IO.MemoryStream();
		            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		            binaryFormatter.Serialize( memoryStream, res );
		            byte[] dataBuffer = memoryStream.ToArray();
		            memoryStream.Close();

                    if ( SD.LITE2WEB.SaveReservation( dataBuffer, SdlCache.ActiveUser.Held_UserID, ref aRowID ) )
                    {
                        // Transactions are read again after the save, and only those not yet on an
                        // invoice are split into room and account lists.
                        resTrans = this.loadTransactions( res, false );

                        List<SdlTransaction> transOnRoom = null;
                        List<SdlTransaction> transOnAccount = null;

                        // Check if canx
                        if ( resTrans != null )
                        {
                            transOnRoom = new List<SdlTransaction>();
                            transOnAccount = new List<SdlTransaction>();

                            foreach ( SdlTransaction trans in resTrans )
                            {
                                if ( ! trans.OnInvoice )
                                {
                                    if ( ! trans.OnAccount )
                                    {
                                        transOnRoom.Add( trans );
                                    }

                                    if ( trans.OnAccount )
                                    {
                                        transOnAccount.Add( trans );
                                    }
                                }
                            }
                        }

                        if ( transOnRoom != null )
                        {
                            // An invoice is produced only for a side that had a refund or fee.
                            // With no open transactions on that side the method returns early,
                            // which also skips the account side and the folio update.
                            if ( cancelFeeOnRoom != 0 || cancelAmountOnRoom != 0 )  // inv down when theres a fee
                            {
                                SdlTransaction[] trans = transOnRoom.ToArray();
                                if ( trans == null || trans.Length == 0 )
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                doInvoice( false, trans, res, pShowInvoice );
                            }
                        }

                        if ( transOnAccount != null )
                        {
                            if ( cancelFeeOnAccount != 0 || cancelAmountOnAccount != 0 ) // inv down when theres fee
                            {
                                SdlTransaction[] trans = transOnAccount.ToArray();
                                if ( trans == null || trans.Length == 0 )
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                doInvoice( true, trans, res, pShowInvoice );
                            }
                        }

                        // The folio is replaced with the row ID returned by SaveReservation.
                        res.Row_ReservationID = aRowID;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the transactions of one reservation, or of the whole group when pEntireGroup is
        /// set and the group folio is positive. It returns null when the server call fails, and
        /// every caller here passes false.
        /// </summary>
        private SdlTransaction[] loadTransactions( SdlReservation pRes, bool pEntireGroup )
        {
            SdlTransaction[] transactions = null;
            byte[] dataBuffer = null;
            MemoryStream memoryStream = null;

            if ( pEntireGroup && pRes.CRS_GroupID > 0 )
            {
                if ( SD.LITE2WEB.LoadGroupResTrans( pRes.CRS_GroupID, ref dataBuffer ) )
                {
                    memoryStream = new System.IO.MemoryStream( dataBuffer );
                    BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                    transactions = (SdlTransaction[]) binaryFormatter.Deserialize( memoryStream );
                    memoryStream.Close();
                }
            }
            else
            {
                if ( SD.LITE2WEB.LoadResTrans(pRes.Row_ReservationID, ref dataBuffer) )
                {
                    memoryStream = new System.IO.MemoryStream( dataBuffer );
                    BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                    transactions = (SdlTransaction[]) binaryFormatter.Deserialize( memoryStream );
                    memoryStream.Close();
                }
            }
            return transactions;
        }

        /// <summary>
        /// Builds an invoice over pTrans for the reservation. It is billed to the booked-by account
        /// when pOnAccount is set and to the main contact otherwise. Without a positive account or
        /// contact ID nothing is saved, and after a successful save the PDF is produced only when
        /// pShow is true.
        /// </summary>
        private void doInvoice( bool pOnAccount, SdlTransaction[] pTrans, SdlReservation pRes, bool pShow )
        {
            SdlInvoice inv = new SdlInvoice();
            inv.DateCreated = DateTime.Now;
            inv.Row_ReservationID = pRes.Row_ReservationID;
            inv.Transactions = pTrans;
            inv.UserID = SdlCache.ActiveUser.UserID;
            inv.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            inv.ChannelID = SdlDefault.AppConfig.ChannelID;

            if ( pOnAccount )
            {
                inv.AccountID = SD.LITE2WEB.GetRow_AccountID( SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                                              this.textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID,
                                                              SdlDefault.AppConfig.ActiveVenueID );
            }
            else
            {
                inv.ContactID = pRes.GetMainContact().Row_ContactID;
            }

            if ( inv.AccountID <= 0 && inv.ContactID <= 0 )
            {
                return;
            }

            MemoryStream memoryStream = new System.IO.MemoryStream();
            BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binaryFormatter.Serialize( memoryStream, inv ); 
            byte[] dataBuffer = memoryStream.ToArray();
            memoryStream.Close();

            int row_ID = -1;
            // row_ID receives the new invoice's row ID, which the PDF step uses.
            if( SD.LITE2WEB.SaveInvoice( dataBuffer, ref row_ID ) )
            {
                if ( pShow )
                {
                    new SulPDFApplication( pRes, row_ID );
                }
            }
        }

        /// <summary>
        /// Moves the whole group to the dates in the pickers. A departure that is not after the
        /// arrival is rejected and reset to the day after arrival. Every member's room is checked
        /// before any member changes, so one unavailable room leaves the whole group untouched.
        /// Then each member's dates are changed on the server, accommodation is recharged and the
        /// grid is reloaded.
        /// </summary>
        private void buttonChangeDate_Click( object sender, System.EventArgs e )
        {
            this.Cursor = Cursors.WaitCursor;

            DateTime fromDate = this.dateTimePickerArival_Date.Value;
            DateTime toDate = this.dateTimePickerDepartureDate.Value;

            if ( toDate <= fromDate )
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show( this, "Incorrect date specified !", "Lordalia",
                                  MessageBoxButtons.OK, MessageBoxIcon.Hand );
                this.dateTimePickerDepartureDate.Value = fromDate.AddDays( 1 );
                return;
            }

            // Each check passes the member's own folio so its current booking is not counted
            // against it.
            foreach ( SdlReservation res in this.mGroupResers )
            {
                if ( ! SD.LITE2WEB.countReservationsOnProduct( fromDate, toDate, res.ProductID, SdlDefault.AppConfig.ActiveVenueID,
                                                               res.Row_ReservationID ) )
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show( this, "This room is not available for the selected dates !", "Lordalia",
                                      MessageBoxButtons.OK, MessageBoxIcon.Hand );
                    return;
                }
            }

            // Dates are set in memory and sent through ChangeDate one member at a time; the return
            // value is not checked.
            foreach ( SdlReservation res in this.mGroupResers )
            {
                res.DateArrival = fromDate;
                res.DateDeparture = toDate;
                SD.LITE2WEB.ChangeDate( res.Row_ReservationID, res.DateArrival, res.DateDeparture );
            }

            // Charges are recomputed for the group using the current booked-by and pay-by, plus
            // the tax and levy settings from SdlCache.
            SD.LITE2WEB.ChargeAccommodation2( mCRS_GroupID, this.IsGuest( this.textBoxBookedBy.Text ),
                                              ! this.IsGuest( this.textBoxPayBy.Text ), 
                                              SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                              SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID,
                                              SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(),
                                              SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name,
                                              SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
                                              SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol );
            fillGrid();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A name counts as the guest when it is blank or equal to the placeholder that
        /// doButtonsEnable writes.
        /// </summary>
        private bool IsGuest( TextBox pTextBox )
        {
            return IsGuest( pTextBox.Text );
        }

        private bool IsGuest( string pAccount )
        {
            if ( pAccount.Trim() == "" || pAccount == "<Guest>" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets Enabled on every leaf control of the form. When disabling, the pickers inside the
        /// two date columns are turned off as well, so grid dates cannot be edited. The grid and
        /// the open and close buttons are always re-enabled, so a locked group can still be viewed
        /// and closed.
        /// </summary>
        private void recursiveDeactivateControls( bool enabled )
        {
            setChildControlsEnabled( this, enabled );

            if ( ! enabled )
            {
                foreach ( DataGridColumnStyle col in mTableStyle.GridColumnStyles )
                {
                    if ( col.MappingName == "Arrival" || col.MappingName == "Departure" )
                    {
                        ((SulDataGridDatePickerColumn)col).mDatePicker.Enabled = false;
                    }
                }
            }

            this.GroupDataGrid.Enabled = buttonOpenReservation.Enabled = buttonClose.Enabled = true;
        }

        /// <summary>
        /// Containers whose exact type is GroupBox, TabControl or TabPage are walked into rather
        /// than switched, so they stay enabled while their contents follow the flag. Because the
        /// test compares exact types, subclasses of these are switched as a whole.
        /// </summary>
        private void setChildControlsEnabled( Control pParent, bool enabled )
        {
            foreach ( Control child in pParent.Controls )
            {
                if ( child.GetType() != typeof( GroupBox )
                  && child.GetType() != typeof( TabControl )
                  && child.GetType() != typeof( TabPage )
                   )
                {
                    child.Enabled = enabled;
                }
                else
                {
                    setChildControlsEnabled( child, enabled );
                }
            }
        }

        private void GroupDataGrid_DoubleClick(object sender, System.EventArgs e)
        {
            openSelectedRes();
        }

        /// <summary>
        /// Opens the document generator for the selected member, passing the whole group along.
        /// </summary>
        private void WordButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            SdlReservation res = getSelectedRes();
            if ( res == null )
            {
                return;
            }

            SulWordApplication wordApp = new SulWordApplication( res, mGroupResers, null, true, false );
            wordApp.ShowDialog( this );
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// After confirmation, copies the remarks box to every member; only members whose remarks
        /// differ are sent to the server through ChangeRemarks.
        /// </summary>
        private void buttonChangeRemarks_Click(object sender, System.EventArgs e)
        {
            if ( this.mGroupResers != null
              && MessageBox.Show( "This action will copy the remarks to all other reservations\n" +
                                  "in the group and any existing remarks on individual member\n" +
                                  "reservations will be lost!\n\nContinue ?", "Lordalia",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                ) == DialogResult.Yes
               )
            {
                this.Cursor = Cursors.WaitCursor;
                foreach ( SdlReservation res in this.mGroupResers )
                {
                    if ( res.Remarks != this.textBoxReMarks.Text )
                    {
                        res.Remarks = this.textBoxReMarks.Text;
                        SD.LITE2WEB.ChangeRemarks( res.Row_ReservationID, this.textBoxReMarks.Text );
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Tour operator changes only touch the text box; they are stored by the next saveAll.
        /// </summary>
        private void buttonChangeOperator_Click(object sender, System.EventArgs e)
        {
            SulAccountsSelectForm accountSelect = new SulAccountsSelectForm( AccountType.TOUR_OPERATOR );
            accountSelect.ShowDialog( this );
            if ( accountSelect.DialogResult == DialogResult.OK )
            {
                this.textBoxIntTourOperator.Text = accountSelect.AccountName;
                doButtonsEnable();    
            }
        }

        private void buttonClearOperator_Click(object sender, System.EventArgs e)
        {
            this.textBoxIntTourOperator.Text = "";
            doButtonsEnable();
        }

        private void buttonNewOperator_Click(object sender, System.EventArgs e)
        {
            SulAccountForm accountForm = new SulAccountForm( AccountType.TOUR_OPERATOR);
            accountForm.ShowDialog( this );
            if ( accountForm.DialogResult != DialogResult.Abort )
            {
                this.textBoxIntTourOperator.Text = accountForm.AccountName;
                doButtonsEnable();
            }
        }

        /// <summary>
        /// Flips the charge allocation: with master pays checked, charges move to the members, and
        /// otherwise they move to the master. The invoice check depends on the direction. Moving to
        /// the master checks accommodation on every reservation, and moving away checks only the
        /// master's. Without a positive group folio the questions and server steps are skipped and
        /// only the flags are flipped.
        /// </summary>
        private void buttonChangeGroupAllocation_Click(object sender, System.EventArgs e)
        {
            bool chargeMasterRoom = true;  // default
            if ( radioButtonMasterPays.Checked )
            {
                if ( mCRS_GroupID > 0 &&
                     MessageBox.Show( this, "This will re-allocate only room charges to each room account.\n\n" +
                                      "Continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button1) != DialogResult.Yes 
                    )
                {
                    return;
                }
                chargeMasterRoom = false;
            }
            else
            {
                if ( mCRS_GroupID > 0 &&
                     MessageBox.Show( this, "This will re-allocate ALL room charges to the master room. " +
                                      "All other transactions will remain as is.\n\nContinue ?", "Lordalia", 
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                                      MessageBoxDefaultButton.Button1) != DialogResult.Yes
                    )
                {
                    return;
                }
                chargeMasterRoom = true;
            }

            if ( mCRS_GroupID > 0 )
            {
                // We have to check if accommodation is invoiced
                if ( chargeMasterRoom )
                {
                    // Moving charges to the master is blocked if accommodation on any reservation
                    // is invoiced.
                    if ( SD.LITE2WEB.AccommInvoiced( mCRS_GroupID, false ) )
                    {
                        MessageBox.Show( this, "There are transactions that are invoiced on one or more reservations.\n" +
                                                "Please cancel invoice/s first...", "Lordalia",
                                          MessageBoxButtons.OK, MessageBoxIcon.Hand );
                        return;
                    }
                }
                else
                {
                    // Moving charges to the members is blocked if the master's accommodation is
                    // invoiced.
                    if ( SD.LITE2WEB.AccommInvoiced( mCRS_GroupID, true ) )
                    {
                        MessageBox.Show( this, "There are transactions that are invoiced on the group master reservation.\n" +
                                                "Please cancel invoice/s first...", "Lordalia",
                                          MessageBoxButtons.OK, MessageBoxIcon.Hand );
                        return;
                    }
                }

                if ( SD.LITE2WEB.TransferGroupTransactions( mCRS_GroupID, SdlCache.ActiveUser.UserID, chargeMasterRoom ) )
                {
                    MessageBox.Show("Transactions were successfully re-allocated.", "Lordalia",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
            }

            // The radio buttons and each member's ChargeMasterRoom are set whatever the transfer
            // returned. The members themselves are only stored by a later saveAll.
            this.radioButtonMasterPays.Checked = chargeMasterRoom;
            this.radioButtonMembersPays.Checked = ! chargeMasterRoom;
            foreach( SdlReservation res in this.mGroupResers )
            {
                res.ChargeMasterRoom = this.radioButtonMasterPays.Checked;
            }
        }

        /// <summary>
        /// Commits any open cell edit when the mouse leaves the grid, so edited values reach the
        /// table.
        /// </summary>
        private void GroupDataGrid_MouseLeave( object sender, EventArgs e )
        {
            foreach ( DataGridColumnStyle column in GroupDataGrid.TableStyles[ 0 ].GridColumnStyles )
            {
                GroupDataGrid.EndEdit( column, GroupDataGrid.CurrentRowIndex, false );
            }
        }

        /// <summary>
        /// For a company booker, loads its allowed rate names by booker name; a failed call leaves
        /// an empty list. For a guest, the previous list is kept.
        /// </summary>
        private void getCompanyRateNames()
        {
            // Only applies when we have an actual company
            if ( ! IsGuest( this.textBoxBookedBy ) )
            {
                byte[] dataBuffer = null;
                MemoryStream memoryStream = null;
                BinaryFormatter binaryFormatter = null;

                if ( SD.LITE2WEB.GetAccountRateNamesForReser( this.textBoxBookedBy.Text, SdlDefault.AppConfig.ActiveChannel.ChannelID,
                                                              SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                                                              ref dataBuffer
                                                             )
                   )
                {
                    memoryStream = new System.IO.MemoryStream( dataBuffer );
                    binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
                    mCompanyRates = (List<SPMS2CRS.SdlAccount.AccountRateNames>) binaryFormatter.Deserialize( memoryStream );
                    memoryStream.Close();
                }
                else
                {
                    mCompanyRates = new List<SPMS2CRS.SdlAccount.AccountRateNames>();
                }
            }
        }

        /// <summary>
        /// Returns the rate name ID of the first entry marked default in mCompanyRates, or -1 when
        /// there is none or the list is empty.
        /// </summary>
        private int getCompanyDefaultRateNameID()
        {
            int defaultRateNameID = -1;
            if ( mCompanyRates != null && mCompanyRates.Count > 0 )
            {
                foreach ( SPMS2CRS.SdlAccount.AccountRateNames compRate in mCompanyRates )
                {
                    if ( compRate.IsDefault )
                    {
                        defaultRateNameID = compRate.RateNameID;
                        break;
                    }
                }
            }
            return defaultRateNameID;
        }
    }
}
