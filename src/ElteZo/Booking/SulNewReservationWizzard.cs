/*
 * Collects a stay, rooms with their guest counts, one guest contact, a rate and a status, and
 * turns each ticked grid row into a saved reservation. Each row's Tag holds a ReservationInfo, and
 * reservation() merges it with the row's guest cells and the form's choices. buttonFinish_Click
 * checks the input, then for each reservation saves it, makes the first saved one the group folio
 * when several rooms are booked, charges its accommodation and passes it to the static events.
 * With rooms given, the dates and rate are locked and changing the dates no longer reloads the
 * grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// A new reservation: the stay, the free rooms with their guests, the guest, the rate and the status. Finish saves one
	/// reservation a room (several rooms make a group under the first one's folio) and charges their accommodation.
	/// Opened with rooms chosen elsewhere (quick booking), it books those rooms at their dates and rates.
	/// </summary>
	public class SulNewReservationWizzard : System.Windows.Forms.Form
	{
		/// <summary>A room to book with its guests and rate; without a rate name (-1) its own prices a night.</summary>
		public struct ReservationInfo
		{
			public int VenueID, ProductID, ProductTypeID, ReservationStatusID, RateNameID;
			public string ProductTypeName, BookedByName, PayByName;
			public DateTime DateArrival, DateDeparture;
			public short Adults, Child1, Child2, Child3;
			public decimal PricePerDaySingle, PricePerDaySharing, PricePerDayExtraAdult, PricePerDayUnit, PricePerDayChild1, PricePerDayChild2, PricePerDayChild3;

			/// <summary>
			/// Rows built from scratch call this first; it sets one night from today, two adults,
			/// Provisional, no product or rate (-1), and "&lt;Guest&gt;" as both names.
			/// </summary>
			public void Initialise()
			{
				VenueID = AppConfig.ActiveVenueID;
				ProductID = ProductTypeID = RateNameID = -1;
				ReservationStatusID = ReservationStatus.Provisional;
				ProductTypeName = "";
				// isGuest recognises this marker, so by default the guest both books and pays.
				BookedByName = PayByName = "<Guest>";
				DateArrival = DateTime.Today;
				DateDeparture = DateTime.Today.AddDays(1);
				Adults = 2;
				Child1 = Child2 = Child3 = 0;
				PricePerDaySingle = PricePerDaySharing = PricePerDayExtraAdult = PricePerDayUnit = PricePerDayChild1 = PricePerDayChild2 = PricePerDayChild3 = 0;
			}
		}

		public delegate void AddReservationFunc(SdlReservation pRes);
		/// <summary>
		/// Static, so a handler attached once receives the reservations of every wizard:
		/// callerAddReservationFunc once per saved reservation, callerRefreshFunc once after all of
		/// them.
		/// </summary>
		public static event AddReservationFunc callerAddReservationFunc;
		public delegate bool RefreshFunc();
		public static event RefreshFunc callerRefreshFunc;

		/// <summary>
		/// Starts as a new contact, and the rooms constructor replaces a null argument with one, so
		/// it is never null.
		/// </summary>
		private SdlContact mContact = new SdlContact();
		/// <summary>
		/// True when rooms were given: dates and rate stay fixed and date changes skip loadRooms.
		/// </summary>
		private bool mRoomsGiven;

		private System.Windows.Forms.Label labelArrival;
		private System.Windows.Forms.DateTimePicker dateTimePickerArrival;
		private System.Windows.Forms.Label labelDeparture;
		private System.Windows.Forms.DateTimePicker dateTimePickerDeparture;
		private System.Windows.Forms.Label labelRooms;
		private System.Windows.Forms.DataGridView dataGridViewRooms;
		private System.Windows.Forms.Label labelGuest;
		private System.Windows.Forms.TextBox textBoxGuest;
		private System.Windows.Forms.Button buttonGuest;
		private System.Windows.Forms.Label labelRate;
		private System.Windows.Forms.ComboBox comboBoxRate;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.ComboBox comboBoxStatus;
		private System.Windows.Forms.Button buttonFinish;
		private System.Windows.Forms.Button buttonCancel;

		public SulNewReservationWizzard()
		{
			InitializeComponent();
			// A null rate list gives no rates; only active rates are offered, with the default one
			// preselected.
			foreach (SdhRateName rate in SdlCache.RateNames ?? new SdhRateName[0])
				if (rate.IsActive)
					addItem(comboBoxRate, rate.RateNameID, rate.Name, SdlCache.DefaultRateNameID);
			foreach (int status in new int[] { ReservationStatus.Provisional, ReservationStatus.Confirmed })
				addItem(comboBoxStatus, status, SdlReservation.getStatusTextLong(status), ReservationStatus.Provisional);
			// Either assignment may fire ValueChanged and reload; the explicit loadRooms
			// afterwards makes the grid match the final pair of dates.
			dateTimePickerArrival.Value = DateTime.Today;
			dateTimePickerDeparture.Value = DateTime.Today.AddDays(1);
			loadRooms();
		}

		/// <summary>The rooms (ReservationInfo items) chosen elsewhere for the stay and the guest; pRoomsGiven keeps to them, their dates and rates.</summary>
		public SulNewReservationWizzard(ArrayList pRooms, DateTime pArrival, DateTime pDeparture, SdlContact pContact, bool pRoomsGiven) : this()
		{
			// Set before the dates change, so with rooms given their ValueChanged skips loadRooms;
			// either way the grid is then cleared and holds only pRooms.
			mRoomsGiven = pRoomsGiven;
			dateTimePickerArrival.Value = pArrival;
			dateTimePickerDeparture.Value = pDeparture;
			dateTimePickerArrival.Enabled = dateTimePickerDeparture.Enabled = comboBoxRate.Enabled = !pRoomsGiven;
			if (pRoomsGiven)
				addItem(comboBoxRate, -1, "As booked", -1);
			dataGridViewRooms.Rows.Clear();
			foreach (ReservationInfo info in pRooms)
				addRow(info, true);
			mContact = pContact ?? new SdlContact();
			textBoxGuest.Text = mContact.getDisplayName();
		}

		private static void addItem(ComboBox pCombo, int pID, string pText, int pSelectedID)
		{
			AppConfig.ComboBoxItem item;
			item.ID = pID;
			item.DisplayText = pText;
			pCombo.Items.Add(item);
			// Preselects the item whose ID matches; when none matches, nothing is selected.
			if (pID == pSelectedID)
				pCombo.SelectedItem = item;
		}

		private void addRow(ReservationInfo pInfo, bool pBook)
		{
			// Cell order is Book, Room, Adults and the three child columns; reservation() reads
			// cells 2 to 5 by index.
			int row = dataGridViewRooms.Rows.Add(pBook, pInfo.ProductTypeName, pInfo.Adults, pInfo.Child1, pInfo.Child2, pInfo.Child3);
			dataGridViewRooms.Rows[row].Tag = pInfo;
		}

		/// <summary>The venue's rooms free for the stay, two adults each.</summary>
		private void loadRooms()
		{
			byte[] data = null;
			dataGridViewRooms.Rows.Clear();
			// A stay of no nights, such as arrival and departure on the same day, or a failed
			// lookup leaves the grid empty.
			if (dateTimePickerDeparture.Value.Date <= dateTimePickerArrival.Value.Date
				|| !AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, dateTimePickerArrival.Value.Date, dateTimePickerDeparture.Value.Date, ref data))
				return;
			foreach (SdlVenues.availProd room in DataConverter.Deserialize<ArrayList>(data))
			{
				ReservationInfo info = new ReservationInfo();
				info.Initialise();
				info.ProductID = room.ProductID;
				info.ProductTypeID = room.ProductTypeID;
				// This combined name is shown in the grid and copied into the reservation, where
				// the save error message uses it.
				info.ProductTypeName = room.ProductName + " - " + room.ProductTypeName;
				addRow(info, false);
			}
		}

		private void dateTimePicker_ValueChanged(object sender, EventArgs e)
		{
			if (!mRoomsGiven)
				loadRooms();
		}

		private void buttonGuest_Click(object sender, EventArgs e)
		{
			using (SulSearchContactForm form = new SulSearchContactForm(mContact.Row_ContactID, -1))
				if (form.ShowDialog(this) == DialogResult.OK)
				{
					mContact = form.Contact;
					textBoxGuest.Text = mContact.getDisplayName();
				}
		}

		private static bool isGuest(string pAccount)
		{
			return pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>";
		}

		private void buttonFinish_Click(object sender, EventArgs e)
		{
			// Commits the cell being edited, such as a Book box just ticked, so its value is seen
			// below.
			dataGridViewRooms.EndEdit();
			List<SdlReservation> reservations = new List<SdlReservation>();
			foreach (DataGridViewRow row in dataGridViewRooms.Rows)
				if (Convert.ToBoolean(row.Cells[0].Value))
					reservations.Add(reservation((ReservationInfo)row.Tag, row));
			// The checks run in order and the first one that fails is shown: no ticked rooms, no
			// saved guest, or a room whose four counts sum to zero.
			string refusal = reservations.Count == 0 ? "Please select at least one room !"
				: mContact.Row_ContactID <= 0 ? "Please choose the guest !"
				: reservations.Exists(r => r.Adults + r.Child1 + r.Child2 + r.Child3 <= 0) ? "Number of guests are zero in some reservations !" : null;
			if (refusal != null)
			{
				MessageBox.Show(this, refusal, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			Cursor = Cursors.WaitCursor;
			// -1 means no group yet. With three rooms, if the first saves as 501 it is saved again
			// with group 501, and the other two are saved with 501 from the start.
			int groupID = -1;
			foreach (SdlReservation res in reservations)
			{
				res.CRS_GroupID = res.GroupFolio = groupID;
				// A single reservation gets no group name; a group uses the guest's last name, or
				// the display name when that is empty.
				res.GroupName = reservations.Count == 1 ? "" : mContact.LastName != "" ? mContact.LastName : mContact.getDisplayName();
				save(res);
				if (res.Row_ReservationID > 0 && reservations.Count > 1 && groupID <= 0)
				{
					res.CRS_GroupID = res.GroupFolio = groupID = res.Row_ReservationID;
					save(res);
				}
				// A failed save stops the loop; reservations already saved and charged stay as
				// they are.
				if (res.Row_ReservationID <= 0)
				{
					Cursor = Cursors.Default;
					MessageBox.Show(this, "Reservation for " + res.ProductTypeName + " could not be saved !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				string error;
				// A failed charge only warns; the reservation stays saved and the loop goes on.
				if (!AppConfig.LITE2WEB.ChargeAccommodation1(DataConverter.Serialize(res), isGuest(res.BookedByName), !isGuest(res.PayByName),
					AppConfig.ActiveChannel.IsLiteChannel, res.VenueID, AppConfig.ChannelID, SdlCache.ActiveUser.UserID,
					SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name,
					SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, out error))
					MessageBox.Show(this, "Accommodation of reservation " + res.Row_ReservationID + " was not charged: " + error, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (callerAddReservationFunc != null)
					callerAddReservationFunc(res);
			}
			// Called once, after every reservation has been passed to the add event.
			if (callerRefreshFunc != null)
				callerRefreshFunc();
			Cursor = Cursors.Default;
			MessageBox.Show(this, reservations.Count == 1 ? "Reservation " + reservations[0].Row_ReservationID + " saved."
				: reservations.Count + " reservations saved as group " + groupID + " (" + reservations[0].GroupName + ").",
				"Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void save(SdlReservation pRes)
		{
			// Passing the current ID lets the second save of the group leader reuse it; any
			// failure turns into -1, which Finish treats as not saved.
			int id = pRes.Row_ReservationID;
			if (!AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(pRes), SdlCache.ActiveUser.UserID, ref id))
				id = -1;
			pRes.Row_ReservationID = id;
		}

		/// <summary>The reservation of a ticked room: its guests from the grid, the stay, guest, rate and status from the form.</summary>
		private SdlReservation reservation(ReservationInfo pInfo, DataGridViewRow pRow)
		{
			SdlReservation res = new SdlReservation();
			res.VenueID = pInfo.VenueID;
			res.ChannelID = AppConfig.ChannelID;
			res.ProductID = pInfo.ProductID;
			res.ProductTypeID = pInfo.ProductTypeID;
			res.ProductTypeName = pInfo.ProductTypeName;
			res.DateArrival = dateTimePickerArrival.Value.Date;
			res.DateDeparture = dateTimePickerDeparture.Value.Date;
			// Convert.ToInt16 turns an empty cell (null) into 0, so blank counts add nothing to
			// the guest total.
			res.Adults = Convert.ToInt16(pRow.Cells[2].Value);
			res.Child1 = Convert.ToInt16(pRow.Cells[3].Value);
			res.Child2 = Convert.ToInt16(pRow.Cells[4].Value);
			res.Child3 = Convert.ToInt16(pRow.Cells[5].Value);
			res.ReservationStatusID = ((AppConfig.ComboBoxItem)comboBoxStatus.SelectedItem).ID;
			res.BookedByName = pInfo.BookedByName;
			res.PayByName = pInfo.PayByName;
			// Given rooms keep their own rate; otherwise the chosen rate, or -1 when no rate is
			// selected, for example when there are no active rates.
			res.RateNameID = mRoomsGiven ? pInfo.RateNameID : comboBoxRate.SelectedItem == null ? -1 : ((AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID;
			res.PricePerDaySingle = pInfo.PricePerDaySingle;
			res.PricePerDaySharing = pInfo.PricePerDaySharing;
			res.PricePerDayExtraAdult = pInfo.PricePerDayExtraAdult;
			res.PricePerDayUnit = pInfo.PricePerDayUnit;
			res.PricePerDayChild1 = pInfo.PricePerDayChild1;
			res.PricePerDayChild2 = pInfo.PricePerDayChild2;
			res.PricePerDayChild3 = pInfo.PricePerDayChild3;
			res.TimeArive = SdlCache.TimeArrive;
			res.TimeDepart = SdlCache.TimeDepart;
			res.CreatedBy = SdlCache.ActiveUser.DisplayName;
			// The same contact is attached to every reservation of this booking.
			res.addContact(mContact);
			return res;
		}

		/// <summary>
		/// The child column headers come from AppConfig.ActiveVenue, so an active venue has to be
		/// set before this form is built.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelArrival = new System.Windows.Forms.Label();
			this.dateTimePickerArrival = new System.Windows.Forms.DateTimePicker();
			this.labelDeparture = new System.Windows.Forms.Label();
			this.dateTimePickerDeparture = new System.Windows.Forms.DateTimePicker();
			this.labelRooms = new System.Windows.Forms.Label();
			this.dataGridViewRooms = new System.Windows.Forms.DataGridView();
			this.labelGuest = new System.Windows.Forms.Label();
			this.textBoxGuest = new System.Windows.Forms.TextBox();
			this.buttonGuest = new System.Windows.Forms.Button();
			this.labelRate = new System.Windows.Forms.Label();
			this.comboBoxRate = new System.Windows.Forms.ComboBox();
			this.labelStatus = new System.Windows.Forms.Label();
			this.comboBoxStatus = new System.Windows.Forms.ComboBox();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRooms)).BeginInit();
			this.SuspendLayout();
			// 
			// labelArrival
			// 
			this.labelArrival.AutoSize = true;
			this.labelArrival.Location = new System.Drawing.Point(12, 15);
			this.labelArrival.Name = "labelArrival";
			this.labelArrival.Text = "Arrival :";
			// 
			// dateTimePickerArrival
			// 
			this.dateTimePickerArrival.Location = new System.Drawing.Point(90, 12);
			this.dateTimePickerArrival.Name = "dateTimePickerArrival";
			this.dateTimePickerArrival.Size = new System.Drawing.Size(180, 20);
			this.dateTimePickerArrival.TabIndex = 0;
			this.dateTimePickerArrival.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// labelDeparture
			// 
			this.labelDeparture.AutoSize = true;
			this.labelDeparture.Location = new System.Drawing.Point(290, 15);
			this.labelDeparture.Name = "labelDeparture";
			this.labelDeparture.Text = "Departure :";
			// 
			// dateTimePickerDeparture
			// 
			this.dateTimePickerDeparture.Location = new System.Drawing.Point(368, 12);
			this.dateTimePickerDeparture.Name = "dateTimePickerDeparture";
			this.dateTimePickerDeparture.Size = new System.Drawing.Size(180, 20);
			this.dateTimePickerDeparture.TabIndex = 1;
			this.dateTimePickerDeparture.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// labelRooms
			// 
			this.labelRooms.AutoSize = true;
			this.labelRooms.Location = new System.Drawing.Point(12, 44);
			this.labelRooms.Name = "labelRooms";
			this.labelRooms.Text = "Free rooms: tick the rooms to book and enter their guests :";
			// 
			// dataGridViewRooms
			// 
			this.dataGridViewRooms.AllowUserToAddRows = false;
			this.dataGridViewRooms.AllowUserToDeleteRows = false;
			this.dataGridViewRooms.RowHeadersVisible = false;
			this.dataGridViewRooms.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Book", Width = 45 });
			this.dataGridViewRooms.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Room", Width = 200, ReadOnly = true });
			this.dataGridViewRooms.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Adults", Width = 70, ValueType = typeof(short) });
			this.dataGridViewRooms.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = AppConfig.ActiveVenue.Child1Text, Width = 70, ValueType = typeof(short) });
			this.dataGridViewRooms.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = AppConfig.ActiveVenue.Child2Text, Width = 70, ValueType = typeof(short) });
			this.dataGridViewRooms.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = AppConfig.ActiveVenue.Child3Text, Width = 70, ValueType = typeof(short) });
			this.dataGridViewRooms.Location = new System.Drawing.Point(12, 64);
			this.dataGridViewRooms.Name = "dataGridViewRooms";
			this.dataGridViewRooms.Size = new System.Drawing.Size(536, 200);
			this.dataGridViewRooms.TabIndex = 2;
			// 
			// labelGuest
			// 
			this.labelGuest.AutoSize = true;
			this.labelGuest.Location = new System.Drawing.Point(12, 279);
			this.labelGuest.Name = "labelGuest";
			this.labelGuest.Text = "Guest :";
			// 
			// textBoxGuest
			// 
			this.textBoxGuest.Location = new System.Drawing.Point(90, 276);
			this.textBoxGuest.Name = "textBoxGuest";
			this.textBoxGuest.ReadOnly = true;
			this.textBoxGuest.Size = new System.Drawing.Size(340, 20);
			this.textBoxGuest.TabStop = false;
			// 
			// buttonGuest
			// 
			this.buttonGuest.Location = new System.Drawing.Point(438, 274);
			this.buttonGuest.Name = "buttonGuest";
			this.buttonGuest.Size = new System.Drawing.Size(110, 25);
			this.buttonGuest.TabIndex = 3;
			this.buttonGuest.Text = "Choose Guest...";
			this.buttonGuest.Click += new System.EventHandler(this.buttonGuest_Click);
			// 
			// labelRate
			// 
			this.labelRate.AutoSize = true;
			this.labelRate.Location = new System.Drawing.Point(12, 311);
			this.labelRate.Name = "labelRate";
			this.labelRate.Text = "Rate :";
			// 
			// comboBoxRate
			// 
			this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRate.Location = new System.Drawing.Point(90, 308);
			this.comboBoxRate.Name = "comboBoxRate";
			this.comboBoxRate.Size = new System.Drawing.Size(200, 21);
			this.comboBoxRate.TabIndex = 4;
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(12, 341);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Text = "Status :";
			// 
			// comboBoxStatus
			// 
			this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStatus.Location = new System.Drawing.Point(90, 338);
			this.comboBoxStatus.Name = "comboBoxStatus";
			this.comboBoxStatus.Size = new System.Drawing.Size(200, 21);
			this.comboBoxStatus.TabIndex = 5;
			// 
			// buttonFinish
			// 
			this.buttonFinish.Location = new System.Drawing.Point(382, 376);
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(80, 25);
			this.buttonFinish.TabIndex = 6;
			this.buttonFinish.Text = "Finish";
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(468, 376);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			// 
			// SulNewReservationWizzard
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(560, 413);
			this.Controls.Add(this.labelArrival);
			this.Controls.Add(this.dateTimePickerArrival);
			this.Controls.Add(this.labelDeparture);
			this.Controls.Add(this.dateTimePickerDeparture);
			this.Controls.Add(this.labelRooms);
			this.Controls.Add(this.dataGridViewRooms);
			this.Controls.Add(this.labelGuest);
			this.Controls.Add(this.textBoxGuest);
			this.Controls.Add(this.buttonGuest);
			this.Controls.Add(this.labelRate);
			this.Controls.Add(this.comboBoxRate);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.comboBoxStatus);
			this.Controls.Add(this.buttonFinish);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulNewReservationWizzard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Reservation";
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRooms)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
