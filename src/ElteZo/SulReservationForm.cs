/*
 * Edits one reservation held in mRes: it checks and saves the form fields, keeps the arrival date,
 * departure date and night count in step, manages the reservation's contacts, fills the combo
 * boxes, and cancels the reservation. save checks the form first, then copies the fields into
 * mRes, serializes it with DataConverter and sends it to LITE2WEB.SaveReservation, then refreshes
 * the form from the returned ID. Cancelling runs through a fixed series of confirmations. It posts
 * refund and fee transactions, reverses all transactions, saves mRes as inactive, invoices, and
 * closes the form. The handlers share form-level state: mRes, mTransList, the splash dialog, and
 * the flags mIgnoreEvents, NightsChanged and ratePopulated, which stop one handler from working on
 * data another is halfway through changing.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using SPMS2CRS;
using SdlDefault;



#endregion

namespace ElteZo
{
    /// <summary>
    /// Summary description for ReservationForm.
    /// </summary>
    public partial class SulReservationForm : System.Windows.Forms.Form
    {
        #region save
        /// <summary>
        /// Returns true only when the server save succeeds. pCheckRate turns on the checkCustomRate
        /// check, and pCheckTrans turns on the offer to regenerate transactions. Every check up to
        /// the deposit parse returns before this method writes to mRes, so a rejected save leaves
        /// those fields as they were.
        /// </summary>
        private bool save( bool pCheckTrans, bool pCheckRate )
        {
            // checkPax also fills empty pax boxes with "0" and makes sure each holds only number
            // characters, which is what the Convert.ToInt32 and Int16.Parse calls further down
            // depend on.
            if( !checkPax() )
            {
                MessageBox.Show( this, "Please enter number of adults or children for the reservation", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                textBoxAdults.Focus();
                textBoxAdults.SelectAll();
                return false;
            }
            if( listView1.Items.Count == 0 )
            {
                MessageBox.Show( this, "Please enter a contact for the reservation", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                // Opens the add-guest flow right away so the user can add the missing contact, and
                // the save is still refused.
                buttonAddGuest.PerformClick();
                return false;
            }
            if( comboBoxReservationStatus.SelectedItem == null )
            {
                MessageBox.Show( this, "Please select a Reservation status for the reservation", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            if( pCheckRate )
            {
                // The result of checkCustomRate alone decides whether to go on; this method shows
                // no message of its own for a rejected rate.
                if( !checkCustomRate() )
                {
                    return false;
                }
            }

            //Check if the product in this reservation is still free for date...
            if( !SdlDefault.AppConfig.LITE2WEB.countReservationsOnProduct( dateTimePickerArival_Date.Value, dateTimePickerDepartureDate.Value, this.mRes.ProductID, SdlDefault.AppConfig.ActiveVenueID, mRes.Row_ReservationID ) )
            {
                // The check is given this reservation's own ID along with the dates, product and
                // venue, and a false result is taken to mean the room is taken for those dates.
                MessageBox.Show( this, "This room is not available for the selected dates !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }



            // Stays false unless the user agrees below, and is acted on only after the save
            // succeeds.
            bool doAccomm = false;
            //If transactions need revising, check if room of pax or stay lenges is changed...
            if( pCheckTrans && mTransList != null )
            {
                // Compares the stored values with the form before the copy further down overwrites
                // mRes; running it after the copy would always find no change. Only the picker
                // side is cut to its date part.
                if( (mRes.Adults != Convert.ToInt32( textBoxAdults.Text )) ||
                    (mRes.Child1 != Convert.ToInt32( textBoxChild1.Text )) ||
                    (mRes.Child2 != Convert.ToInt32( textBoxChild2.Text )) ||
                    (mRes.Child3 != Convert.ToInt32( textBoxChild3.Text )) ||
                    (mRes.DateArrival != dateTimePickerArival_Date.Value.Date) ||
                    (mRes.DateDeparture != dateTimePickerDepartureDate.Value.Date) )
                {
                    doAccomm = MessageBox.Show( "Transactions require adjustment as guests and/or nights have changed.\n\nShould  we reverse existing and generate new transactions ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;
                }
            }






            float depositPerc;
            // Parsed with the current culture. A failure stops the save before the wait dialog
            // appears or any field is copied.
            if( !float.TryParse( textBoxDepositPerc.Text, out depositPerc ) )
            {
                MessageBox.Show( this, "Please enter a valid deposit percentage for the reservation", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                textBoxDepositPerc.Focus();
                textBoxDepositPerc.SelectAll();
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The wait dialog is closed with kill on both the success branch and the failure
            // branch below.
            splash = new SulWaitDiag( "Saving Reservation", "Saving" );

            // A reservation with an ID of zero or less is new and takes the active venue and
            // channel. A saved one keeps the venue and channel it already has.
            if( mRes.Row_ReservationID <= 0 )
            {
                mRes.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                mRes.ChannelID = SdlDefault.AppConfig.ChannelID;
            }

            // Int16.Parse throws for values above 32767, even though paxDataValid accepted the
            // text.
            mRes.Adults = Int16.Parse( textBoxAdults.Text );
            mRes.Child1 = Int16.Parse( textBoxChild1.Text );
            mRes.Child2 = Int16.Parse( textBoxChild2.Text );
            mRes.Child3 = Int16.Parse( textBoxChild3.Text );
            mRes.Remarks = textBoxReMarks.Text;
            mRes.DateArrival = dateTimePickerArival_Date.Value;
            mRes.DateDeparture = dateTimePickerDepartureDate.Value;
            mRes.ProductTypeName = textBoxRoom.Text;
            // Keeps the first five characters of the picker text, so "14:30:00" or "14:30" is
            // stored as "14:30". The text needs at least five characters.
            mRes.TimeArive = dateTimePickerETA.Text.Substring( 0, 5 );
            mRes.TimeDepart = dateTimePickerETD.Text.Substring( 0, 5 );

            mRes.ReservationStatusID = mReservationStatusID;
            // getAmount turns blank or unparsable rate text into 0, so a bad rate is saved as zero
            // and not reported.
            mRes.PricePerDaySingle = getAmount( textBoxSingleAdultRate );
            mRes.PricePerDaySharing = getAmount( textBoxSharingAdultRate );
            mRes.PricePerDayExtraAdult = getAmount( textBoxExtraAdultRate );
            mRes.PricePerDayChild1 = getAmount( textBoxChildAge0to7Rate );
            mRes.PricePerDayChild2 = getAmount( textBoxChildAge7to12Rate );
            mRes.PricePerDayChild3 = getAmount( textBoxChildAge13to17 );
            mRes.PricePerDayUnit = getAmount( textBoxUnitPrice );
            mRes.Voucher = textBoxVoucherNr.Text;

            mRes.InternationalGroundHandler = this.textBoxInternationalTouringOperator.Text;
            mRes.DepositPerc = depositPerc;
            // The deposit percentage is also written to the shared SdlCache, so other code that
            // reads it there sees the value from the last save.
            SdlCache.ConfirmationDepositPercentage = depositPerc;

            // An empty created-on box marks a reservation that was never loaded with a date, so
            // today is used. Any other text goes through DateTime.Parse, which throws if it cannot
            // be read as a date.
            if( textBoxdatecreatedOn.Text == "" )
            {
                mRes.CreatedOn = DateTime.Today;
            }
            else
            {
                mRes.CreatedOn = DateTime.Parse( textBoxdatecreatedOn.Text );
            }
            if( textBoxCreatedBy.Text == "" )
            {
                mRes.CreatedBy = mCreatedBy;
            }
            else
            {
                mRes.CreatedBy = textBoxCreatedBy.Text;
            }

            // Runs after the field copies above and before serialization, so whatever it sets on
            // mRes goes into the saved buffer.
            AssignValues();

            mRes.BookedByName = textBoxBookedBy.Text;
            mRes.PayByName = textBoxPayBy.Text;

            mRes.NoMove = this.NoMoveCheckBox.Checked;


            // The buffer is a snapshot taken here. Changes made to mRes after this line are not
            // sent.
            dataBuffer = DataConverter.Serialize( mRes );

            Int32 newReservationID = -1;
            // newReservationID starts at -1 and comes back by ref. On success it replaces
            // Row_ReservationID, which is how a new reservation gets its ID.
            if( SdlDefault.AppConfig.LITE2WEB.SaveReservation( dataBuffer, SdlCache.ActiveUser.Held_UserID, ref newReservationID ) )
            {
                mRes.Row_ReservationID = newReservationID;
                // The cancel button and folio number are shown only for a positive ID, which means
                // the reservation has been stored.
                buttonCancelReservation.Enabled = mRes.Row_ReservationID > 0;
                textBoxFolioNr.Text = mRes.Row_ReservationID > 0 ? mRes.Row_ReservationID.ToString() : "";

                doText();
                doButtonsEnable();
                this.Cursor = Cursors.Default;

                splash.kill();

                if( doAccomm )
                {
                    // Accommodation charges are regenerated only after a successful save, so they
                    // belong to the stored reservation and its current ID.
                    doAccomCharges();
                }
                return true;
            }
            else
            {
                // On failure no message is shown here, and mRes keeps the values copied from the
                // form.
                splash.kill();
                this.Cursor = Cursors.Default;
                return false;
            }
        }

        #endregion


        #region check the integrity of the contact information
        /// <summary>
        /// Check if the data that was entered are valid
        /// </summary>
        private bool checkPax()
        {
            // The reservation is invalid only when the adult count is zero or less and every
            // visible child box is also zero or less. A hidden child box counts as 0 whatever it
            // holds. Example: adults "0" and a visible child1 of "2" is valid, but adults "0" with
            // only hidden child boxes holding "3" is invalid.
            bool valid = true;

            if( paxDataValid() )
            {
                if( Convert.ToInt32( textBoxAdults.Text ) <= 0 )
                {
                    if( ((textBoxChild1.Visible)?Convert.ToInt32( textBoxChild1.Text ):0) <= 0 )
                    {
                        if( ((textBoxChild2.Visible)?Convert.ToInt32( textBoxChild2.Text ): 0) <= 0 )
                        {
                            if( ((textBoxChild3.Visible)?Convert.ToInt32( textBoxChild3.Text ): 0) <= 0 )
                            {
                                textBoxAdults.Focus();
                                textBoxAdults.SelectAll();
                                valid = false;
                            }
                        }
                    }
                }
            }
            else
            {
                // The text failed the digit check, so no count is read. The caller shows the
                // message.
                valid = false;
            }

            return valid;
        }
        /// <summary>
        /// Empty boxes are set to "0" first, even if the check later fails, so the caller always
        /// finds text to convert. Then the boxes are checked in the order adults, child1, child2,
        /// child3, and the check stops at the first character that is not a number. A sign fails,
        /// so "-1" is rejected and the "&lt;= 0" tests in checkPax in effect only ever see 0.
        /// </summary>
        private bool paxDataValid()
        {
            if( textBoxAdults.TextLength < 1 )
            {
                textBoxAdults.Text = "0";
            }
            if( textBoxChild1.TextLength < 1 )
            {
                textBoxChild1.Text = "0";
            }
            if( textBoxChild2.TextLength < 1 )
            {
                textBoxChild2.Text = "0";
            }
            if( textBoxChild3.TextLength < 1 )
            {
                textBoxChild3.Text = "0";
            }

            bool IsValid = true;
            char[] chars = null;
            chars = textBoxAdults.Text.ToCharArray();
            foreach( char c in chars )
            {
                if( !Char.IsNumber( c ) )
                {
                    IsValid = false;
                    break;
                }
            }
            if( !IsValid )
            {
                return IsValid;
            }

            chars = null;
            chars = textBoxChild1.Text.ToCharArray();
            foreach( char c in chars )
            {
                if( !Char.IsNumber( c ) )
                {
                    IsValid = false;
                    break;
                }
            }
            if( !IsValid )
            {
                return IsValid;
            }

            chars = null;
            chars = textBoxChild2.Text.ToCharArray();
            foreach( char c in chars )
            {
                if( !Char.IsNumber( c ) )
                {
                    IsValid = false;
                    break;
                }
            }
            if( !IsValid )
            {
                return IsValid;
            }

            chars = null;
            chars = textBoxChild3.Text.ToCharArray();
            foreach( char c in chars )
            {
                if( !Char.IsNumber( c ) )
                {
                    IsValid = false;
                    break;
                }
            }
            return IsValid;
        }
        #endregion




        /// <summary>
        /// A double-click on a contact row does the same as the more-details button, through the
        /// same selection rules.
        /// </summary>
        private void listView1_MouseDoubleClick( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            buttonMoreContactDetails.PerformClick();
        }




        #region Set Nights + Set Departure Date

        /// <summary>
        /// NightsChanged is set by AmountoFNights just before it moves the departure date. When it
        /// is set, the nights box already holds the typed value, so the flag is cleared and only
        /// the date order is checked. A departure change made by the user recalculates the nights
        /// instead.
        /// </summary>
        private void dateTimePickerDepartureDate_ValueChanged( object sender, System.EventArgs e )
        {
            if( !NightsChanged )
            {
                CheckDates();
                TotNights();
            }
            else
            {
                NightsChanged = false;
                CheckDates();
            }
        }

        private void TotNights()
        {
            // Counts whole days between the date parts only. Example: arrival 10th at 23:00 and
            // departure 12th at 08:00 gives 2.
            this.textBoxNights.Text = (dateTimePickerDepartureDate.Value.Date - dateTimePickerArival_Date.Value.Date).Days.ToString();
        }


        private void dateTimePickerArival_Date_ValueChanged( object sender, System.EventArgs e )
        {
            // Only the date order is checked here. The nights box is updated only if CheckDates
            // moves the departure, because that change raises the departure handler, which calls
            // TotNights.
            CheckDates();
        }


        /// <summary>
        /// Keeps the departure strictly after the arrival, comparing full date and time values.
        /// Example: arrival and departure both on the 10th moves the departure to the 11th. Setting
        /// a picker value raises its ValueChanged handler, which calls this method again, and by
        /// then the condition no longer holds.
        /// </summary>
        public void CheckDates()
        {
            if( dateTimePickerArival_Date.Value >= dateTimePickerDepartureDate.Value )
            {
                dateTimePickerDepartureDate.Value = dateTimePickerArival_Date.Value.AddDays( 1.0 );
            }
            if( dateTimePickerDepartureDate.Value <= dateTimePickerArival_Date.Value )
            {
                dateTimePickerArival_Date.Value = dateTimePickerDepartureDate.Value.AddDays( -1.0 );
            }
        }


        private void AmountoFNights( int nights )
        {
            // The flag has to be set before the assignment, because changing the value runs the
            // departure handler at once. Example with 0 nights: the departure is set equal to the
            // arrival, the handler clears the flag and CheckDates moves the departure one day on,
            // and that second change runs the handler again with the flag clear, so TotNights
            // writes "1".
            NightsChanged = true;
            dateTimePickerDepartureDate.Value = dateTimePickerArival_Date.Value.AddDays( nights );
        }

        private void textBoxNights_Leave( object sender, System.EventArgs e )
        {
            // Fills blank boxes first, so an empty nights box becomes "0" before it is parsed.
            CheckTextboxes( (TextBox) sender );
            int nights;
            if( !Int32.TryParse( textBoxNights.Text, out nights ) )
            {
                // Text that is not a whole number is replaced with the count worked out from the
                // current dates, and the dates stay as they are.
                TotNights();
                return;
            }
            AmountoFNights( nights );
        }

        #endregion


        #region populate comboboxes


        /// <summary>
        /// Adds the statuses with IDs 0 to 4 in display order. save stores mReservationStatusID,
        /// not the combo item, and only checks that something is selected.
        /// </summary>
        private void PopulateComboBoxReserVationStatus()
        {
            SdlDefault.AppConfig.ComboBoxItem item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = 0;
            item.DisplayText = "Provisional";
            this.comboBoxReservationStatus.Items.Add( item );

            item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = 1;
            item.DisplayText = "Confirmed";
            this.comboBoxReservationStatus.Items.Add( item );

            item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = 2;
            item.DisplayText = "Inhouse";
            this.comboBoxReservationStatus.Items.Add( item );

            item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = 3;
            item.DisplayText = "Checked out";
            this.comboBoxReservationStatus.Items.Add( item );

            item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = 4;
            item.DisplayText = "Active out";
            this.comboBoxReservationStatus.Items.Add( item );
        }


        #endregion

        #region subroutine to determine quants / amounts

        private Int16 getQty( TextBox pTextBox )
        {
            try
            {
                // Any failure, whether empty text, letters or a value outside the Int16 range, is
                // caught and gives 0.
                return Int16.Parse( pTextBox.Text );
            }
            catch
            {
                return 0;
            }
        }
        private decimal getAmount( TextBox pTextBox )
        {
            try
            {
                // Uses the current culture's number format. Every exception is caught and gives 0.
                return Decimal.Parse( pTextBox.Text );
            }
            catch
            {
                return 0;
            }
        }

        private int getSelectedContactID( bool pShowMessage )
        {
            int selectedContact = -1;

            // A single contact is used even when it is not selected. With more than one contact,
            // the first selected row is used. Each row's Tag is expected to hold the contact ID as
            // a boxed int.
            if( listView1.Items.Count == 1 )
            {
                selectedContact = (int) listView1.Items[0].Tag;
            }
            else if( listView1.SelectedItems.Count > 0 )
            {
                selectedContact = (int) listView1.SelectedItems[0].Tag;
            }
            else if( pShowMessage )
            {
                MessageBox.Show( this, "Please select a contact in the listview.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
            // Returns -1 when there are several contacts and none is selected. The message appears
            // only if the caller asks for it.
            return selectedContact;
        }

        #endregion

        #region myRes Contacs
        private void buttonMoreContactDetails_Click( object sender, System.EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;

            int selectedContact = this.getSelectedContactID( true );
            // Catches the -1 returned when nothing is selected, and any other ID that is not
            // positive.
            if( selectedContact <= 0 )
            {
                return;
            }

            SulSearchContactForm contdbform = new SulSearchContactForm( selectedContact, -1 );
            contdbform.ShowDialog( this );
            // Any result other than Abort is accepted. The old contact is removed by ID and the
            // contact returned by the dialog is added, then the list is rebuilt from mRes.
            if( contdbform.DialogResult != DialogResult.Abort )
            {
                mRes.removeContact( selectedContact );
                mRes.addContact( contdbform.Contact );
                this.LoadContacs();
            }
        }
        #endregion



        /// <summary>
        /// Rebuilds the nationality list from SdlCache.Countries in cache order and selects the
        /// first entry. BeginUpdate and EndUpdate hold off redrawing until the list is complete.
        /// </summary>
        private void PopuLateNationalityComboBox()
        {
            SdlDefault.AppConfig.ComboBoxItem item = new SdlDefault.AppConfig.ComboBoxItem();
            this.comboBoxNationality.BeginUpdate();
            this.comboBoxNationality.Items.Clear();
            foreach( SdlCountry Country in SdlCache.Countries )
            {
                item = new SdlDefault.AppConfig.ComboBoxItem();
                item.ID = Country.ID;
                item.DisplayText = Country.Name;
                this.comboBoxNationality.Items.Add( item );
            }
            this.comboBoxNationality.SelectedIndex = 0;
            this.comboBoxNationality.EndUpdate();
        }


        #region buttons : cancel reservation
        /// <summary>
        /// An unsaved reservation just closes the form. A saved one has to pass these steps in
        /// order: confirmation, the group-master check, the server's AllowCancel, a reason, the
        /// refund and fee dialogs, and a final confirmation. Only then are transactions posted and
        /// the reservation deactivated.
        /// </summary>
        private void buttonCancelReservation_Click( object sender, System.EventArgs e )
        {
            if( mRes.Row_ReservationID <= 0 )
            {
                this.Close();
                return;
            }

            if( MessageBox.Show( this, "Are you sure you want to cancel this reservation ?", "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) != DialogResult.Yes )
            {
                return;
            }

            // A group's master room is the reservation whose CRS_GroupID equals its own ID. It can
            // only be cancelled through the group function.
            if( mRes.CRS_GroupID == mRes.Row_ReservationID )
            {
                if( MessageBox.Show( this, "Cannot cancel the master room of a group.\nUse the cancel group function in the rooming list screen to cancel the group.\n\nWould you like to open it now ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Information ) == DialogResult.Yes )
                {
                    this.buttonGroup.PerformClick();
                    return;
                }
                return;
            }

            //Check if guest checked in...
            if( !SdlDefault.AppConfig.LITE2WEB.AllowCancel( mRes.Row_ReservationID ) )
            {
                // AllowCancel is checked on the server before anything changes. A false result
                // stops the cancellation with only this message.
                MessageBox.Show( this, "There are transactions that are invoiced for this reservation.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            //Reason...
            SulReason Reasonform = new SulReason( "Please enter a reason for reversing the reservation" );
            Reasonform.ShowDialog( this );
            // Dismissing the reason dialog stops the cancellation before any amounts are asked
            // for.
            if( Reasonform.Cancel )
            {
                return;
            }


            //Amount to refund...
            this.Cursor = Cursors.WaitCursor;
            // Each amount stays 0 when its payment total is zero or its dialog is not shown, and a
            // zero amount skips the matching transaction below.
            decimal MoneyAmountIn = 0;
            decimal MoneyAmountInOnAccount = 0;
            decimal MoneyAmountCanFee = 0;
            decimal MoneyAmountCanFeeOnAccount = 0;
            byte[] buffer;
            bool ok = true;

            //Amounts to reverse...
            decimal InAmount = getTotalPayments( false );
            // Cash payments and on-account payments are totalled separately, since each is
            // refunded and invoiced on its own.
            decimal InOnAccountAmount = getTotalPayments( true );


            // When there are no payments, ok stays true and the flow goes straight to reversing
            // the transactions.
            if( InAmount + InOnAccountAmount != 0 )
            {
                if( InAmount != 0 )
                {
                    // The cash dialog is named after the main contact. The on-account dialog below
                    // uses the booked-by text.
                    SuhCancelReservation CanclationForm = new SuhCancelReservation( mTransList, mRes.GetMainContact().getDisplayName(), false );
                    CanclationForm.ShowDialog( this );

                    // Backing out of either dialog ends the whole cancellation with nothing
                    // posted.
                    if( !CanclationForm.MayCancel )
                    {
                        return;
                    }


                    MoneyAmountIn = CanclationForm.RefundAmount;
                    MoneyAmountCanFee = CanclationForm.CanFeeAmount;
                }

                if( InOnAccountAmount != 0 )
                {
                    SuhCancelReservation CanclationFormOnAccount = new SuhCancelReservation( mTransList, this.textBoxBookedBy.Text, true );
                    CanclationFormOnAccount.ShowDialog( this );

                    if( !CanclationFormOnAccount.MayCancel )
                    {
                        return;
                    }

                    MoneyAmountInOnAccount = CanclationFormOnAccount.RefundAmount;
                    MoneyAmountCanFeeOnAccount = CanclationFormOnAccount.CanFeeAmount;
                }


                // This is the last point where the user can back out. Everything after it posts to
                // the server.
                if( MessageBox.Show( this, "The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?", "Cancel Reservation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) != DialogResult.Yes )
                {
                    return;
                }

                splash = new SulWaitDiag( "Cancelling Reservation", "Cancelling" );
                this.Cursor = Cursors.WaitCursor;

                // The refund is posted as one transaction with quantity 1, UnitPrice and Amount
                // both set to the refund, and ExpenseTypeID 1. The tax percentage comes from
                // SdlCache for that transaction.
                if( MoneyAmountIn != 0 )
                {
                    //Paying out...
                    SdlTransaction trans = new SdlTransaction();
                    trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                    trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                    trans.Row_ReservationID = mRes.Row_ReservationID;
                    trans.UserID = SdlCache.ActiveUser.UserID;
                    trans.UnitPrice = trans.Amount = MoneyAmountIn;
                    trans.IsAccommodation = false;
                    trans.OnAccount = false;
                    trans.Quantity = 1;
                    trans.Comments = "Refund";
                    trans.ExpenseTypeID = 1;
                    buffer = DataConverter.Serialize( trans );
                    ok = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( trans ), trans.Row_ReservationID, buffer );
                }
                // Each later posting runs only if every earlier one succeeded, so the first
                // failure stops the rest. Postings that already succeeded are not undone in this
                // method.
                if( ok && MoneyAmountInOnAccount != 0 )
                {
                    //Paying out...
                    SdlTransaction trans = new SdlTransaction();
                    trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                    trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                    trans.Row_ReservationID = mRes.Row_ReservationID;
                    trans.UserID = SdlCache.ActiveUser.UserID;
                    trans.UnitPrice = trans.Amount = MoneyAmountInOnAccount;
                    trans.IsAccommodation = false;
                    trans.OnAccount = true;
                    trans.Quantity = 1;
                    trans.Comments = "Refund";
                    trans.ExpenseTypeID = 1;
                    buffer = DataConverter.Serialize( trans );
                    ok = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( trans ), trans.Row_ReservationID, buffer );
                }

                // Fee transactions set ProductID to -2 where the refunds set ExpenseTypeID, and
                // they carry the "Cancellation Fee" comment.
                if( ok && MoneyAmountCanFee != 0 )
                {
                    SdlTransaction trans = new SdlTransaction();
                    trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                    trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                    trans.Row_ReservationID = mRes.Row_ReservationID;
                    trans.UserID = SdlCache.ActiveUser.UserID;
                    trans.UnitPrice = trans.Amount = MoneyAmountCanFee;
                    trans.IsAccommodation = false;
                    trans.OnAccount = false;
                    trans.Quantity = 1;
                    trans.Comments = "Cancellation Fee";
                    trans.ProductID = -2;
                    buffer = DataConverter.Serialize( trans );
                    ok = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( trans ), trans.Row_ReservationID, buffer );
                }
                if( ok && MoneyAmountCanFeeOnAccount != 0 )
                {
                    SdlTransaction trans = new SdlTransaction();
                    trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                    trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                    trans.Row_ReservationID = mRes.Row_ReservationID;
                    trans.UserID = SdlCache.ActiveUser.UserID;
                    trans.UnitPrice = trans.Amount = MoneyAmountCanFeeOnAccount;
                    trans.IsAccommodation = false;
                    trans.OnAccount = true;
                    trans.Quantity = 1;
                    trans.Comments = "Cancellation Fee";
                    trans.ProductID = -2;
                    buffer = DataConverter.Serialize( trans );
                    ok = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1( SdlCache.GetTaxPercentage( trans ), trans.Row_ReservationID, buffer );
                }

                splash.kill();

                // A failed posting also keeps ok false, which skips the reversal and deactivation
                // below, so the reservation stays active.
                if( !ok )
                {
                    MessageBox.Show( this, "Could not save the refund or cancellation fee transactions.\nThe reservation has not been cancelled.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            }


            //Reverse transactions...
            if( ok )
            {
                // Transactions are reversed with the entered reason before the reservation is
                // changed. If this call fails, mRes is left active and the form stays open.
                if( SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions( mRes.Row_ReservationID, Reasonform.ReasonString, SdlCache.ActiveUser.UserID, true, false ) )
                {
                    Int32 newReservationID = -1;
                    // The cancellation fields are set on the in-memory reservation and then saved
                    // through the same server call save uses.
                    mRes.IsActive = false;
                    mRes.CRS_MustBeCanceled = true;
                    mRes.CancelAmendedDate = DateTime.Now;
                    mRes.CancelUser = SdlCache.ActiveUser.DisplayName;
                    mRes.CancelReason = Reasonform.ReasonString;
                    buffer = DataConverter.Serialize( mRes );
                    if( SdlDefault.AppConfig.LITE2WEB.SaveReservation( buffer, SdlCache.ActiveUser.Held_UserID, ref newReservationID ) )
                    {
                        //Reverse accomm for non guest
                        loadTransactions();

                        //Invoice refund and fee here...
                        if( MoneyAmountCanFee != 0 || MoneyAmountIn != 0 )
                        {
                            //Cash trans
                            SdlTransaction[] list = this.getUninvoicedTransactions( false );
                            // The transactions are reloaded first. Cash transactions are invoiced
                            // only when a cash refund or fee was entered, and a null or empty
                            // uninvoiced list is skipped.
                            if( list != null && list.Length > 0 )
                            {
                                this.doInvoice( false, list );
                            }
                        }

                        if( MoneyAmountCanFeeOnAccount != 0 || MoneyAmountInOnAccount != 0 )
                        {
                            //On account transactions...
                            SdlTransaction[] list = this.getUninvoicedTransactions( true );
                            if( list != null && list.Length > 0 )
                            {
                                // On-account transactions are invoiced separately from cash ones,
                                // on their own invoice call.
                                this.doInvoice( true, list );
                            }
                        }




                        // The ID returned by the save is written back before closing, so the
                        // closing handler uses it for the recent-folio entry and
                        // RemoveReservationExist.
                        mRes.Row_ReservationID = newReservationID;
                        this.Close();
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }
        #endregion

        private void listView1_SelectedIndexChanged( object sender, EventArgs e )
        {
            showSelectedContact();
        }
        private void showSelectedContact()
        {
            // Set while a contact is being deleted, so a selection-change event raised during
            // removal does not read contacts that no longer match the list.
            if( mIgnoreEvents )
            {
                return;
            }
            if( listView1.Items.Count <= 0 )
            {
                return;
            }
            //Set vals from selected myRes guest...
            if( mRes != null && mRes.Contacts != null )
            {
                SdlContact myCon = null;
                if( listView1.SelectedItems.Count <= 0 )
                {
                    // The row's Index is used directly as an index into mRes.Contacts, which
                    // depends on the list rows being in the same order as the contacts array. With
                    // nothing selected, the first row is shown.
                    myCon = mRes.Contacts[listView1.Items[0].Index];
                }
                else
                {
                    myCon = mRes.Contacts[listView1.SelectedItems[0].Index];
                }

                //Date of birth...
                if( myCon.BirthDate != System.Data.SqlTypes.SqlDateTime.MinValue.Value )
                {
                    this.dateTimePickerDateOfBirth.Checked = true;
                    this.dateTimePickerDateOfBirth.Value = myCon.BirthDate;
                }
                else
                {
                    // A birth date equal to SqlDateTime's minimum value counts as no date, so the
                    // picker is unchecked.
                    this.dateTimePickerDateOfBirth.Checked = false;
                }

                //Nationality...
                if( myCon.Nationality != "" )
                {
                    // Nationality is matched by display text. A name with no matching entry leaves
                    // the current selection unchanged.
                    if( this.comboBoxNationality.Items != null )
                    {
                        foreach( SdlDefault.AppConfig.ComboBoxItem item in this.comboBoxNationality.Items )
                        {
                            if( item.DisplayText == myCon.Nationality )
                            {
                                this.comboBoxNationality.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    this.comboBoxNationality.SelectedIndex = 0;
                }

                //User text 1...
                if( this.comboBoxContacText1.Items != null )
                {
                    // The selection is cleared before the search, so a value with no matching item
                    // leaves SelectedItem null and falls through to the free-text assignment
                    // below.
                    this.comboBoxContacText1.SelectedIndex = -1;
                    foreach( SdlDefault.AppConfig.ComboBoxItem item in this.comboBoxContacText1.Items )
                    {
                        if( myCon.UserText1 == item.DisplayText )
                        {
                            this.comboBoxContacText1.SelectedItem = item;
                            break;
                        }
                    }
                }

                //User text 2...
                if( this.comboBoxContactText2.Items != null )
                {
                    this.comboBoxContactText2.SelectedIndex = -1;
                    foreach( SdlDefault.AppConfig.ComboBoxItem item in this.comboBoxContactText2.Items )
                    {
                        if( myCon.UserText2 == item.DisplayText )
                        {
                            this.comboBoxContactText2.SelectedItem = item;
                            break;
                        }
                    }
                }
                // A value that is not in the list is shown as typed text, so it is kept when the
                // combo is read back.
                if( this.comboBoxContacText1.SelectedItem == null )
                {
                    comboBoxContacText1.Text = myCon.UserText1;
                }
                if( this.comboBoxContactText2.SelectedItem == null )
                {
                    this.comboBoxContactText2.Text = myCon.UserText2;
                }
            }
        }


        private void ReservationForm_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            // Unsaved reservations do nothing on close. Saved ones are added to the recent folios
            // under the first contact's names, not necessarily the main contact's, and then
            // RemoveReservationExist is called on the server for this user.
            if( mRes.Row_ReservationID > 0 )
            {
                if( mRes.Contacts != null &&
                    mRes.Contacts.Length > 0 )
                {
                    SdlDefault.AppConfig.addRecentFolio( mRes.Row_ReservationID, mRes.VenueID, mRes.Contacts[0].FirstName, mRes.Contacts[0].LastName, SdlCache.ActiveUser.UserID );
                }
                SdlDefault.AppConfig.LITE2WEB.RemoveReservationExist( mRes.Row_ReservationID, SdlCache.ActiveUser.UserID );
            }
        }

        private void buttonDeleteContact_Click( object sender, System.EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;
            // With no contacts the method returns silently, and so does the later selection check.
            if( listView1.Items.Count <= 0 )
            {
                return;
            }

            if( listView1.SelectedItems.Count == 0 )
            {
                MessageBox.Show( this, "Please select a contact to delete from the reservation.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                return;
            }

            // The checked row is the main contact, which has to be reassigned before it can be
            // removed.
            if( listView1.SelectedItems[0].Checked )
            {
                MessageBox.Show( this, "You may not remove the main contact!\n\nPlease re-assign before removing this contact.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
                return;
            }

            if( MessageBox.Show( this, "Are you sure you want to remove this guest from the reservation ?", "Remove Guest", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes )
            {
                this.Cursor = Cursors.WaitCursor;
                // Events are suppressed while mRes and the list view are changed one after the
                // other. Until both removals are done, the list indexes and the Contacts array do
                // not line up.
                mIgnoreEvents = true;

                this.listView1.BeginUpdate();
                // The contact is removed from mRes by the ID in the row's Tag before the row
                // itself is removed.
                mRes.removeContact( (int) this.listView1.SelectedItems[0].Tag );
                this.listView1.Items.Remove( this.listView1.SelectedItems[0] );
                this.listView1.EndUpdate();

                mIgnoreEvents = false;
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Label text comes from SdlCache. The tax and levy column headers fall back to fixed names
        /// when the cached name is null or empty.
        /// </summary>
        private void SetReservationLabelNames()
        {
            this.labelContactText1.Text = SdlCache.ContactText1Label;
            this.labelContactText2.Text = SdlCache.ContactText2Label;
            this.labelChild1.Text = this.labelRateChild1.Text = SdlCache.Child1Label;
            this.labelChild2.Text = this.labelRateChild2.Text = SdlCache.Child2Label;
            this.labelChild3.Text = this.labelRateChild3.Text = SdlCache.Child3Label;
            this.columnHeaderTax.Text = (string.IsNullOrEmpty( SdlCache.TaxName )) ? "Tax" : SdlCache.TaxName;
            this.columnHeaderLevy1.Text = (string.IsNullOrEmpty( SdlCache.Levy1Name )) ? "Levy 1" : SdlCache.Levy1Name;
            this.columnHeaderLevy2.Text = (string.IsNullOrEmpty( SdlCache.Levy2Name )) ? "Levy 2" : SdlCache.Levy2Name;
        }



        #region check textbox values
        /// <summary>
        /// pTextBox is not read. Every rate, count and nights box is normalized whichever box
        /// triggered the call.
        /// </summary>
        private void CheckTextboxes( TextBox pTextBox )
        {
            // Only "", "0" and "0.0" become "0.00". Other zero forms, such as "00" or "0.000", are
            // left as typed.
            if( textBoxSingleAdultRate.Text == ""
                || textBoxSingleAdultRate.Text == "0"
                || textBoxSingleAdultRate.Text == "0.0" )
            {
                textBoxSingleAdultRate.Text = "0.00";
            }
            if( textBoxSharingAdultRate.Text == ""
                || textBoxSharingAdultRate.Text == "0"
                || textBoxSharingAdultRate.Text == "0.0" )
            {
                textBoxSharingAdultRate.Text = "0.00";
            }
            if( textBoxExtraAdultRate.Text == ""
                || textBoxExtraAdultRate.Text == "0"
                || textBoxExtraAdultRate.Text == "0.0" )
            {
                textBoxExtraAdultRate.Text = "0.00";
            }
            if( textBoxChildAge0to7Rate.Text == ""
                || textBoxChildAge0to7Rate.Text == "0"
                || textBoxChildAge0to7Rate.Text == "0.0" )
            {
                textBoxChildAge0to7Rate.Text = "0.00";
            }
            if( textBoxChildAge7to12Rate.Text == ""
                || textBoxChildAge7to12Rate.Text == "0"
                || textBoxChildAge7to12Rate.Text == "0.0" )
            {
                textBoxChildAge7to12Rate.Text = "0.00";
            }
            if( textBoxChildAge13to17.Text == ""
                || textBoxChildAge13to17.Text == "0"
                || textBoxChildAge13to17.Text == "0.0" )
            {
                textBoxChildAge13to17.Text = "0.00";
            }

            if( this.textBoxUnitPrice.Text == ""
                || this.textBoxUnitPrice.Text == "0"
                || this.textBoxUnitPrice.Text == "0.0" )
            {
                this.textBoxUnitPrice.Text = "0.00";
            }



            // Blank count boxes become "0", which matches what paxDataValid does, so later integer
            // parsing finds text.
            if( textBoxAdults.Text == "" )
            {
                textBoxAdults.Text = "0";
            }
            if( textBoxChild1.Text == "" )
            {
                textBoxChild1.Text = "0";
            }
            if( textBoxChild2.Text == "" )
            {
                textBoxChild2.Text = "0";
            }
            if( textBoxChild3.Text == "" )
            {
                textBoxChild3.Text = "0";
            }

            if( textBoxNights.Text == "" )
            {
                textBoxNights.Text = "0";
            }
        }

        #endregion


        #region Populate Rate cobmo
        /// <summary>
        /// ratePopulated is false for the whole rebuild and set to true only at the end. "Custom",
        /// with ID -1, is always the first item and is selected unless a later match replaces it.
        /// </summary>
        private void PopulateRateCombobox( bool fromComboBox )
        {
            this.ratePopulated = false;
            this.comboBoxRate.BeginUpdate();
            this.comboBoxRate.Items.Clear();
            SdlDefault.AppConfig.ComboBoxItem item = new SdlDefault.AppConfig.ComboBoxItem();
            item = new SdlDefault.AppConfig.ComboBoxItem();
            item.ID = -1;
            item.DisplayText = "Custom";
            this.comboBoxRate.Items.Add( item );
            this.comboBoxRate.SelectedItem = item;
            foreach( SdhRateName rn in SdlCache.RateNames )
            {
                if( rn.IsActive )
                {
                    // When the booked-by party is not a guest, only rates listed in mCompanyRates
                    // are offered. If that list is null or empty, the loop stops at the first
                    // active rate and only "Custom" remains. Example: company rates {5} with
                    // active rates 3 and 5 gives the items Custom and 5.
                    if( !this.IsGuest( this.textBoxBookedBy ) )
                    {
                        if( mCompanyRates == null || mCompanyRates.Count <= 0 )
                        {
                            break;
                        }

                        bool matchRate = false;
                        foreach( SdlAccount.AccountRateNames ar in mCompanyRates )
                        {
                            if( ar.RateNameID == rn.RateNameID )
                            {
                                matchRate = true;
                                break;
                            }
                        }
                        if( !matchRate )
                        {
                            continue;
                        }
                    }



                    item = new SdlDefault.AppConfig.ComboBoxItem();
                    item.ID = rn.RateNameID;
                    item.DisplayText = rn.Name;
                    this.comboBoxRate.Items.Add( item );

                    // A stored rate is selected when it is in the list. Otherwise the cached
                    // default rate is selected and written into mRes, but only for an unsaved
                    // reservation and only when the rebuild was not triggered from the combo box
                    // itself.
                    if( mRes.RateNameID > 0 )
                    {
                        if( rn.RateNameID == mRes.RateNameID )
                        {
                            this.comboBoxRate.SelectedItem = item;
                        }
                    }
                    else
                    {
                        if( rn.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0 && !fromComboBox && mRes.Row_ReservationID <= 0 )
                        {
                            mRes.RateNameID = item.ID;
                            this.comboBoxRate.SelectedItem = item;
                        }
                    }
                }
            }
            this.comboBoxRate.EndUpdate();
            this.ratePopulated = true;
        }
        #endregion

    }
}
