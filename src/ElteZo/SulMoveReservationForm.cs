/*
 * Shows a dialog that loads one reservation by row ID and lets the user pick an arrival date, a
 * room and, on non-lite channels, a venue. It then saves the reservation as a move, a
 * re-instatement of a cancelled booking, or a copy. The constructor deserializes the reservation
 * and fixes the stay length. Load, the date picker and the venue combo refill the room list from
 * the shared fields mArrival, mNights and mVenueID. The action button edits mRes in place and
 * saves it. A move to another venue saves twice, once to close the original and once to create the
 * new record. Depending on the choices made, it then reprices and charges, or relabels the
 * existing transactions.
 */
#region Using Directives
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using SPMS2CRS;
using SdlDefault;

#endregion

namespace ElteZo
{
	public partial class SulMoveReservationForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Reservation loaded in the constructor. buttonMove_Click edits this one object and
        /// serializes it for every save, so changes made for an earlier save carry into later ones
        /// unless they are reset.
        /// </summary>
        private SdlReservation mRes;
		/// <summary>
		/// Byte buffer shared by every server call for requests and replies; each call overwrites
		/// it, so it only holds meaningful data right after the call that filled it.
		/// </summary>
		private byte[] dataBuffer;
		private DateTime mArrival = DateTime.Now;
		/// <summary>
		/// Stay length fixed in the constructor; departure is always recomputed as mArrival plus
		/// this count, so arriving 10th and leaving 13th gives 3, and moving arrival to the 20th
		/// gives departure on the 23rd.
		/// </summary>
		private int mNights;
		/// <summary>
		/// Target venue; comparing it with the active venue selects the cross-venue paths in
		/// buttonMove_Click.
		/// </summary>
		private int mVenueID = SdlDefault.AppConfig.ActiveVenueID;

        /// <summary>
        /// Chosen at construction; decides the button caption, the field resets, whether rates are
        /// applied and the wording of the result messages.
        /// </summary>
        private FormType mFormType;
        public enum FormType
        {
            Move = 0,
            ReInstateCancelled,
            Copy
        }
		
        #region Windows Constructors

        public SulMoveReservationForm(int pRow_ResID, FormType pFormType)
        {
            
            InitializeComponent();

			// DialogResult starts as OK and is only changed, to Abort, when a save fails.
			DialogResult = DialogResult.OK;

            mFormType = pFormType;

			// The server fills dataBuffer by ref; the bytes are then deserialized with
			// ResponseDataBinder as the binder.
			SdlDefault.AppConfig.LITE2WEB.LoadReservation(pRow_ResID, ref dataBuffer);
			MemoryStream stream = new MemoryStream(dataBuffer);
			BinaryFormatter formatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
			mRes = (SdlReservation)formatter.Deserialize(stream);

			dateTimePickerArrivalDate.Value = mRes.DateArrival;
			mArrival = mRes.DateArrival;
			// TimeSpan.Days counts whole days only, so a partial day between the two timestamps is
			// dropped.
			mNights = (mRes.DateDeparture - mRes.DateArrival).Days;

			if (pFormType == FormType.ReInstateCancelled)
			{
				// Move keeps the designer caption "Move".
				buttonMove.Text = "Re-instate";
			}
			else if (pFormType == FormType.Copy)
			{
				buttonMove.Text = "Copy";
			}

            // Lite channels hide the venue selector, so the room list is moved up to y 38 and
            // grown from 364 to 391, keeping its bottom edge at 429 (65 + 364 = 38 + 391).
            if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
            {
                labelSelectVenue.Visible = true;
                comboBoxVenues.Visible = true;

                Cursor = Cursors.WaitCursor;
                comboBoxVenues.BeginUpdate();
                comboBoxVenues.Items.Clear();

                if (SdlCache.Venues != null)
                {
                    // Turned off while filling so that setting SelectedItem updates mVenueID
                    // without triggering a room query before Load runs.
                    mEnabled = false;
                    foreach (var item in SdlCache.Venues)
                    {
                        AppConfig.ComboBoxItem cbItem;
                        cbItem.ID = item.VenueID;
                        cbItem.DisplayText = item.Name;

                        comboBoxVenues.Items.Add(cbItem);
                        if (cbItem.ID == SdlDefault.AppConfig.ActiveVenueID)
                        {
                            comboBoxVenues.SelectedItem = cbItem;
                        }
                    }
                    mEnabled = true;
                }
                comboBoxVenues.EndUpdate();
                Cursor = Cursors.Default;
            }
            else
            {
                listViewAvailableRooms.Height = 391;
                listViewAvailableRooms.Location = new Point(listViewAvailableRooms.Location.X, 38);
            }
		}
		#endregion

        #region Local Methods
		
        private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Close the form
			Close();
		}

		/// <summary>
		/// Asks the server for rooms free at mVenueID from mArrival for mNights nights and rebuilds
		/// the list, storing each ProductID in the item's Tag. Any checked items are lost on each
		/// refill.
		/// </summary>
		private void getAvailableRooms()
		{
			Cursor = Cursors.WaitCursor;

			//get available rooms
			SdlDefault.AppConfig.LITE2WEB.GetAvailableRooms(
				mVenueID,
				mArrival,
				mArrival.AddDays(mNights),
				ref dataBuffer
				);
			// The reply is a serialized ArrayList of availProd entries.
			MemoryStream stream = new MemoryStream(dataBuffer);
			BinaryFormatter formatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
			ArrayList arAvailableProd = (ArrayList)formatter.Deserialize(stream);

			listViewAvailableRooms.BeginUpdate();
			listViewAvailableRooms.Items.Clear();
			ListViewItem lvi;
			foreach (SdlVenues.availProd item in arAvailableProd)
			{
				lvi = new ListViewItem(item.ProductName + " - " + item.ProductTypeName);
				lvi.Tag = item.ProductID;
				listViewAvailableRooms.Items.Add(lvi);
			}
			listViewAvailableRooms.EndUpdate();
			Cursor = Cursors.Default;
		}

		private void buttonMove_Click(object sender, System.EventArgs e)
		{
			// Initialized to -1 but always replaced by the server lookup below before use.
			int mRoomTypeID = -1;
			string oldRoomTypeName, oldRoomName;

			// These names are captured before mRes's product fields are overwritten;
			// ChangeTransactionProduct needs them later.
			oldRoomTypeName = SdlCache.GetRoomTypeName(mRes.ProductTypeID);
			oldRoomName = SdlCache.GetRoomName(mRes.ProductID);

			// At least one room must be checked; if several are checked, only the first is used.
			if (listViewAvailableRooms.CheckedItems.Count <= 0)
			{
				MessageBox.Show(this, "Please select a room to move the reservation to.",
					"Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			//get roomtype id
			mRoomTypeID = SdlDefault.AppConfig.LITE2WEB.GetProductTypeID(mVenueID, (int)listViewAvailableRooms.CheckedItems[0].Tag);
			
            // Rate rule: a cross-venue move asks only when accommodation is not yet invoiced; a
            // same-venue move asks only when the room type changes and nothing is invoiced;
            // re-instate and copy always reprice.
            bool bApplyRate = false;
            if(mFormType == FormType.Move)
            {
                if (mVenueID != SdlDefault.AppConfig.ActiveVenueID)
                {
                    bApplyRate = !SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mRes.Row_ReservationID, true);
                    if (bApplyRate)
                    {
                        bApplyRate = (MessageBox.Show("You are moving a room to a different venue.\n\nDo you want to apply the target room rate ?",
                                "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    }
                }
                else if (mRoomTypeID != mRes.ProductTypeID && !SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mRes.Row_ReservationID, true))
                {

                    bApplyRate = (MessageBox.Show("You are moving a room to a different room type.\n\nDo you want to apply the target room rate ?",
                            "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                }
            }
            else
            {
                bApplyRate = true;
            }

			// New dates are applied in every mode before any save.
			mRes.DateArrival = mArrival;
			mRes.DateDeparture = mArrival.AddDays(mNights);
			mRes.WebUpdated = false;

			if (mFormType == FormType.ReInstateCancelled)
			{
				mRes.CRS_MustBeCanceled = false;
				mRes.IsActive = true;
				mRes.CancelReason = "";
				mRes.CancelUser = "";

				mRes.ReservationStatusID = 0; 
			}
			else if (mFormType == FormType.Copy)
			{
				// Setting the identifiers to -1 lets the save create a new record; its row ID is
				// adopted after the save succeeds.
				mRes.Row_ReservationID = -1;
				mRes.CRS_GroupID = -1;

				mRes.CRS_GlobalGroupID = -1;

				mRes.ReservationID = -1;
				mRes.GroupFolio = -1;
				mRes.WebResNumber = "";

				mRes.ReservationStatusID = 0; 
			}
			

			Cursor = Cursors.WaitCursor;

			// Stays true when there is no first save, so the second save below still runs.
			bool saved = true;
			// For a copy this is already -1; it is used only by the cross-venue cancellation,
			// which copies skip.
			int mOldRow_ResID = mRes.Row_ReservationID;
			MemoryStream stream = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();

			// A cross-venue move first saves the original at the active venue as inactive and
			// cancelled. It then clears the identifiers so the next save creates a fresh
			// reservation at the target venue.
			if (mFormType == FormType.Move && mVenueID != SdlDefault.AppConfig.ActiveVenueID)
			{
				int mReservationID = -1;
				mRes.IsActive = false;
				mRes.CRS_MustBeCanceled = true;
				mRes.CancelAmendedDate = DateTime.Now;
				mRes.CancelUser = SdlCache.ActiveUser.DisplayName;
				mRes.CancelReason = "Moved reservation to other venue";
				mRes.VenueID = SdlDefault.AppConfig.ActiveVenueID;

				stream = new MemoryStream();
				formatter.Serialize(stream, mRes);
				dataBuffer = stream.ToArray();
				stream.Close();

				saved = SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer,
					SdlCache.ActiveUser.Held_UserID, ref mReservationID);

                // Listeners are told about the cancelled original here; for a cross-venue move
                // this is the only notification raised.
                if (callerAddRefreshFunc != null)
                {
                    callerAddRefreshFunc(mRes);
                }

				mRes.Row_ReservationID = -1;
				mRes.CRS_GroupID = -1;
				mRes.ReservationID = -1;
				mRes.GroupFolio = -1;
			}

			// Target room and venue are applied in every mode, and the cancellation flags set
			// above are cleared again so the saved record is active.
			mRes.ProductID = (int)listViewAvailableRooms.CheckedItems[0].Tag;
			mRes.ProductTypeID = mRoomTypeID;
			mRes.ProductTypeName = listViewAvailableRooms.CheckedItems[0].Text;
			mRes.CRS_MustBeCanceled = false;
			mRes.IsActive = true;
			mRes.CancelReason = "";
			mRes.CancelUser = "";
			mRes.VenueID = mVenueID;

			stream = new MemoryStream();
			formatter = new BinaryFormatter();
			formatter.Serialize(stream, mRes);
			dataBuffer = stream.ToArray();
			stream.Close();

			int mRow_ResID = 0;
			if (saved && SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer,
				SdlCache.ActiveUser.UserID, ref mRow_ResID))
			{
				// Only a reservation without a row ID (a copy or a cross-venue move) takes the ID
				// returned by the save.
				if (mRes.Row_ReservationID <= 0)
				{
					mRes.Row_ReservationID = mRow_ResID;
				}
				// Covers Move and ReInstateCancelled into another venue; the transactions of the
				// old row are cancelled.
				if (mVenueID != SdlDefault.AppConfig.ActiveVenueID && mFormType != FormType.Copy)
				{
                    SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions(mOldRow_ResID, "Moved reservation to other venue",
                        SdlCache.ActiveUser.UserID, false, false);
				}

                if(bApplyRate)
				{
					// Prices are zeroed first, so any category that the rate data does not supply
					// stays 0.
					mRes.PricePerDaySingle = 0;
					mRes.PricePerDaySharing = 0;
					mRes.PricePerDayExtraAdult = 0;
					mRes.PricePerDayUnit = 0;
					mRes.PricePerDayChild1 = 0;
					mRes.PricePerDayChild2 = 0;
					mRes.PricePerDayChild3 = 0;

					//get rate
					SdhRate mRate = new SdhRate();
					// A different venue uses its default month rates; the active venue uses the
					// reservation's own rate name.
					if (mVenueID != SdlDefault.AppConfig.ActiveVenueID)
					{
						if (SdlDefault.AppConfig.LITE2WEB.DownloadVenueDefaultMonthRates(mVenueID,
							SdlDefault.AppConfig.ActiveChannel.ChannelID,
							mRes.DateArrival.Month, mRes.DateArrival.Year, ref dataBuffer))
						{
							stream = new MemoryStream(dataBuffer);
							formatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
							mRate = (SdhRate)formatter.Deserialize(stream);
							stream.Close();
						}
					}
					else
					{
						if (SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(mVenueID,
							SdlDefault.AppConfig.ActiveChannel.ChannelID,
							mRes.DateArrival.Month, mRes.DateArrival.Year, mRes.RateNameID, out dataBuffer))
						{
							stream = new MemoryStream(dataBuffer);
							formatter = new BinaryFormatter() { Binder = new ResponseDataBinder() };
							mRate = (SdhRate)formatter.Deserialize(stream);
							stream.Close();
						}
					}
					// Each rate array holds one value per day of the month, indexed by arrival day
					// minus one, so arriving on the 15th reads index 14. Only the first entry for
					// the product type is used. Type 2 sets each occupancy price. Type 1 copies
					// the per-person adult price into single, sharing and extra adult. Type 0 sets
					// only the unit price, and any other type leaves the zeros.
					if (mRate.mRateVals != null && mRate.mRateVals.Length > 0)
					{
						foreach (SdhRate.RateValues rv in mRate.mRateVals)
						{
							if (rv.mProductTypeID == mRes.ProductTypeID)
							{
								switch (rv.mRateType)
								{
									case 2:
										mRes.PricePerDaySingle = rv.mSingle[mRes.DateArrival.Day - 1];
										mRes.PricePerDaySharing = rv.mSharing[mRes.DateArrival.Day - 1];
										mRes.PricePerDayExtraAdult = rv.mExtraAdult[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild1 = rv.mChild1[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild2 = rv.mChild2[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild3 = rv.mChild3[mRes.DateArrival.Day - 1];
										break;
									case 1:
										mRes.PricePerDaySingle =
											mRes.PricePerDaySharing =
											mRes.PricePerDayExtraAdult = rv.mAdultpp[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild1 = rv.mChild1pp[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild2 = rv.mChild2pp[mRes.DateArrival.Day - 1];
										mRes.PricePerDayChild3 = rv.mChild3pp[mRes.DateArrival.Day - 1];
										break;
									case 0:
										mRes.PricePerDayUnit = rv.mUnit[mRes.DateArrival.Day - 1];
										break;
								}
								break;
							}
						}
					}

					//charge
					if (mVenueID == SdlDefault.AppConfig.ActiveVenueID)
					{
						stream = new MemoryStream();
						formatter = new BinaryFormatter();
						formatter.Serialize(stream, mRes);
						dataBuffer = stream.ToArray();
						stream.Close();

                        string mErr;
                        // Passes whether the booked-by account is a guest and whether the pay-by
                        // account is not. A successful call that still returns a message counts as
                        // an error and leaves the form open.
                        if (SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation1(dataBuffer,
                            IsGuest(mRes.BookedByName), !IsGuest(mRes.PayByName),
                            SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                            SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID,
                            SdlCache.ActiveUser.UserID,
                            SdlCache.GetCommissionTaxPercentage(),
                            SdlCache.GetAccommodationTaxPercentage(),
                            SdlCache.Levy1Name,
                            SdlCache.Levy2Name,
                            SdlCache.Levy1Percentage,
                            SdlCache.Levy2Percentage,
                            SdlCache.Levy1RateType,
                            SdlCache.Levy2RateType,
                            SdlCache.CurrencySymbol,
                            out mErr))
                        {
                            if (!string.IsNullOrEmpty(mErr))
                            {
                                Cursor = Cursors.Default;
                                MessageBox.Show(this, mErr, "Lordalia",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show(this, string.IsNullOrEmpty(mErr) ? "Accommodation charge failed." : mErr, "Lordalia",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
					}
				}
				else
				{
                        // Without repricing, same-venue transactions are relabeled from the old
                        // room and type names to the new ones.
                        if (mVenueID == SdlDefault.AppConfig.ActiveVenueID)
                        {
                            //update room product id and room type id in transactions
                            SdlDefault.AppConfig.LITE2WEB.ChangeTransactionProduct(
                                mRes.Row_ReservationID,
                                mRes.ProductID,
                                SdlCache.GetRoomName(mRes.ProductID),
                                oldRoomName,
                                SdlCache.GetRoomTypeName(mRes.ProductTypeID),
                                oldRoomTypeName,
                                SdlCache.ActiveUser.UserID);
                        }
				}

				Cursor = Cursors.Default;

				MessageBox.Show(this, mFormType == FormType.ReInstateCancelled ?
						"Reservation re-instated succesfully." :
						mFormType == FormType.Copy ?
						"Reservation copied succesfully." :
						"Reservation moved succesfully.",
						"Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Same-venue results are announced here with the final record; cross-venue moves
                // were announced before the second save.
                if (mVenueID == SdlDefault.AppConfig.ActiveVenueID && callerAddRefreshFunc != null)
                {
                    callerAddRefreshFunc(mRes);
                }
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				Cursor = Cursors.Default;
				MessageBox.Show(this, 
					mFormType == FormType.ReInstateCancelled ?
						"Reservation re-instatement failed." :
						mFormType == FormType.Copy ?
						"Reservation copy failed." : "Reservation moved failed.",
					"Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// On failure the form stays open with DialogResult set to Abort.
				DialogResult = DialogResult.Abort;
			}
		}
		
		/// <summary>
		/// True for a blank or whitespace-only account, or the literal "&lt;Guest&gt;"; a null
		/// account throws on Trim.
		/// </summary>
		private bool IsGuest(string pAccount)
		{
			if (pAccount.Trim() == "" || pAccount == "<Guest>")
			{
				return true;
			}
			return false;
		}
		
        #endregion

        #region Event Handlers

        private void SulMoveReservationForm_Load(object sender, System.EventArgs e)
		{
			// Fills the room list when the dialog first shows, using the venue the constructor
			// selected.
			getAvailableRooms();
		}

		private void dateTimePickerArrivalDate_ValueChanged(object sender, System.EventArgs e)
		{
            // Skips the update while mEnabled is false, including during the clamp below.
            if (!mEnabled)
            {
                return;
            }

			// Past dates are clamped to today. mEnabled is toggled around the assignment so the
			// nested ValueChanged returns early and the list is refreshed only once.
			if (dateTimePickerArrivalDate.Value.Date < DateTime.Now.Date)
			{
                mEnabled = false;
				dateTimePickerArrivalDate.Value = DateTime.Now.Date;
                mEnabled = true;
			}

			mArrival = dateTimePickerArrivalDate.Value;
			
			getAvailableRooms();
		}

        private void comboBoxVenues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The venue ID is updated even while mEnabled is false; only the room refresh is
            // suppressed.
            mVenueID = ((AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem).ID;
            if (mEnabled)
                getAvailableRooms();
        }

        public delegate void AddReservationRefreshFunc(SPMS2CRS.SdlReservation pRes);
        /// <summary>
        /// Static event, so subscribers are shared by every instance of the dialog and stay
        /// subscribed after it closes.
        /// </summary>
        public static event AddReservationRefreshFunc callerAddRefreshFunc;
        #endregion

        /// <summary>
        /// Guard read by the date and venue handlers; it is set false around changes the form makes
        /// to its own controls.
        /// </summary>
        private bool mEnabled = true;

        #region Autogenerated Code

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listViewAvailableRooms;
		private System.Windows.Forms.Button buttonMove;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ColumnHeader columnHeaderAvailableRooms;
		private System.Windows.Forms.DateTimePicker dateTimePickerArrivalDate;
		private System.Windows.Forms.Label labelArrivalDate;
		private System.Windows.Forms.ComboBox comboBoxVenues;
		private System.Windows.Forms.Label labelSelectVenue;

		/// <summary>
		/// Disposes the designer's component container before the base form's cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.listViewAvailableRooms = new System.Windows.Forms.ListView();
            this.columnHeaderAvailableRooms = new System.Windows.Forms.ColumnHeader();
            this.buttonMove = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerArrivalDate = new System.Windows.Forms.DateTimePicker();
            this.labelArrivalDate = new System.Windows.Forms.Label();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.labelSelectVenue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listViewAvailableRooms
            // 
            this.listViewAvailableRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewAvailableRooms.CheckBoxes = true;
            this.listViewAvailableRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAvailableRooms});
            this.listViewAvailableRooms.GridLines = true;
            this.listViewAvailableRooms.Location = new System.Drawing.Point(12, 65);
            this.listViewAvailableRooms.Name = "listViewAvailableRooms";
            this.listViewAvailableRooms.Size = new System.Drawing.Size(434, 364);
            this.listViewAvailableRooms.TabIndex = 0;
            this.listViewAvailableRooms.UseCompatibleStateImageBehavior = false;
            this.listViewAvailableRooms.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderAvailableRooms
            // 
            this.columnHeaderAvailableRooms.Text = "Available Rooms";
            this.columnHeaderAvailableRooms.Width = 430;
            // 
            // buttonMove
            // 
            this.buttonMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMove.Location = new System.Drawing.Point(280, 435);
            this.buttonMove.Name = "buttonMove";
            this.buttonMove.Size = new System.Drawing.Size(80, 25);
            this.buttonMove.TabIndex = 2;
            this.buttonMove.Text = "Move";
            this.buttonMove.UseVisualStyleBackColor = true;
            this.buttonMove.Click += new System.EventHandler(this.buttonMove_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(366, 435);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dateTimePickerArrivalDate
            // 
            this.dateTimePickerArrivalDate.Location = new System.Drawing.Point(296, 12);
            this.dateTimePickerArrivalDate.Name = "dateTimePickerArrivalDate";
            this.dateTimePickerArrivalDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerArrivalDate.TabIndex = 4;
            this.dateTimePickerArrivalDate.ValueChanged += new System.EventHandler(this.dateTimePickerArrivalDate_ValueChanged);
            // 
            // labelArrivalDate
            // 
            this.labelArrivalDate.AutoSize = true;
            this.labelArrivalDate.Location = new System.Drawing.Point(192, 15);
            this.labelArrivalDate.Name = "labelArrivalDate";
            this.labelArrivalDate.Size = new System.Drawing.Size(98, 13);
            this.labelArrivalDate.TabIndex = 5;
            this.labelArrivalDate.Text = "Select arrival date :";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(195, 38);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(251, 21);
            this.comboBoxVenues.TabIndex = 36;
            this.comboBoxVenues.Visible = false;
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
            // 
            // labelSelectVenue
            // 
            this.labelSelectVenue.AutoSize = true;
            this.labelSelectVenue.Location = new System.Drawing.Point(113, 41);
            this.labelSelectVenue.Name = "labelSelectVenue";
            this.labelSelectVenue.Size = new System.Drawing.Size(76, 13);
            this.labelSelectVenue.TabIndex = 37;
            this.labelSelectVenue.Text = "Select venue :";
            this.labelSelectVenue.Visible = false;
            // 
            // SulMoveReservationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 472);
            this.Controls.Add(this.labelSelectVenue);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.labelArrivalDate);
            this.Controls.Add(this.dateTimePickerArrivalDate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMove);
            this.Controls.Add(this.listViewAvailableRooms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulMoveReservationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Reservation";
            this.Load += new System.EventHandler(this.SulMoveReservationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #endregion

    }
}
