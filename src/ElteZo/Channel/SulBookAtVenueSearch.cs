/*
 * Lists the free rooms of each cached venue for the chosen dates, querying
 * LITE2WEB.GetAvailableRooms one venue at a time; the constructor runs the first search for today
 * to tomorrow. Each row's Tag pairs the venue with its room, so Book can build one ReservationInfo
 * per ticked row without another query. Booking needs rooms at a single venue and a contact from
 * SulSearchContactForm, then runs the new reservation wizard through SulTempBook.atVenue with that
 * venue active, and searches again afterwards.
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
	/// Book at another venue: the free rooms of each of the channel's venues for the dates; rooms chosen at one venue are
	/// booked for a guest through the new reservation wizard.
	/// </summary>
	public class SulBookAtVenueSearch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelArrival;
		private System.Windows.Forms.DateTimePicker dateTimePickerArrival;
		private System.Windows.Forms.Label labelDeparture;
		private System.Windows.Forms.DateTimePicker dateTimePickerDeparture;
		private System.Windows.Forms.Label labelAdults;
		private System.Windows.Forms.NumericUpDown numericUpDownAdults;
		private System.Windows.Forms.Label labelChildren;
		private System.Windows.Forms.NumericUpDown numericUpDownChildren;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.ListView listViewRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderVenue;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.ColumnHeader columnHeaderRoomType;
		private System.Windows.Forms.Button buttonBook;
		private System.Windows.Forms.Button buttonClose;

		public SulBookAtVenueSearch()
		{
			InitializeComponent();
			dateTimePickerArrival.Value = DateTime.Today;
			dateTimePickerDeparture.Value = DateTime.Today.AddDays(1);
			search();
		}

		private void InitializeComponent()
		{
			this.labelArrival = new System.Windows.Forms.Label();
			this.dateTimePickerArrival = new System.Windows.Forms.DateTimePicker();
			this.labelDeparture = new System.Windows.Forms.Label();
			this.dateTimePickerDeparture = new System.Windows.Forms.DateTimePicker();
			this.labelAdults = new System.Windows.Forms.Label();
			this.numericUpDownAdults = new System.Windows.Forms.NumericUpDown();
			this.labelChildren = new System.Windows.Forms.Label();
			this.numericUpDownChildren = new System.Windows.Forms.NumericUpDown();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.listViewRooms = new System.Windows.Forms.ListView();
			this.columnHeaderVenue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoomType = new System.Windows.Forms.ColumnHeader();
			this.buttonBook = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownChildren)).BeginInit();
			this.SuspendLayout();
			// 
			// labelArrival
			// 
			this.labelArrival.AutoSize = true;
			this.labelArrival.Location = new System.Drawing.Point(12, 16);
			this.labelArrival.Name = "labelArrival";
			this.labelArrival.Text = "Arrival :";
			// 
			// dateTimePickerArrival
			// 
			this.dateTimePickerArrival.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerArrival.Location = new System.Drawing.Point(80, 12);
			this.dateTimePickerArrival.Name = "dateTimePickerArrival";
			this.dateTimePickerArrival.Size = new System.Drawing.Size(110, 20);
			this.dateTimePickerArrival.TabIndex = 0;
			// 
			// labelDeparture
			// 
			this.labelDeparture.AutoSize = true;
			this.labelDeparture.Location = new System.Drawing.Point(12, 44);
			this.labelDeparture.Name = "labelDeparture";
			this.labelDeparture.Text = "Departure :";
			// 
			// dateTimePickerDeparture
			// 
			this.dateTimePickerDeparture.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDeparture.Location = new System.Drawing.Point(80, 40);
			this.dateTimePickerDeparture.Name = "dateTimePickerDeparture";
			this.dateTimePickerDeparture.Size = new System.Drawing.Size(110, 20);
			this.dateTimePickerDeparture.TabIndex = 1;
			// 
			// labelAdults
			// 
			this.labelAdults.AutoSize = true;
			this.labelAdults.Location = new System.Drawing.Point(210, 16);
			this.labelAdults.Name = "labelAdults";
			this.labelAdults.Text = "Adults :";
			// 
			// numericUpDownAdults
			// 
			this.numericUpDownAdults.Location = new System.Drawing.Point(280, 12);
			this.numericUpDownAdults.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownAdults.Name = "numericUpDownAdults";
			this.numericUpDownAdults.Size = new System.Drawing.Size(50, 20);
			this.numericUpDownAdults.TabIndex = 2;
			this.numericUpDownAdults.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// labelChildren
			// 
			this.labelChildren.AutoSize = true;
			this.labelChildren.Location = new System.Drawing.Point(210, 44);
			this.labelChildren.Name = "labelChildren";
			this.labelChildren.Text = "Children :";
			// 
			// numericUpDownChildren
			// 
			this.numericUpDownChildren.Location = new System.Drawing.Point(280, 40);
			this.numericUpDownChildren.Name = "numericUpDownChildren";
			this.numericUpDownChildren.Size = new System.Drawing.Size(50, 20);
			this.numericUpDownChildren.TabIndex = 3;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(350, 38);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(90, 25);
			this.buttonSearch.TabIndex = 4;
			this.buttonSearch.Text = "Search";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// listViewRooms
			// 
			this.listViewRooms.CheckBoxes = true;
			this.listViewRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderVenue,
			this.columnHeaderRoom,
			this.columnHeaderRoomType});
			this.listViewRooms.FullRowSelect = true;
			this.listViewRooms.GridLines = true;
			this.listViewRooms.Location = new System.Drawing.Point(12, 74);
			this.listViewRooms.Name = "listViewRooms";
			this.listViewRooms.Size = new System.Drawing.Size(428, 250);
			this.listViewRooms.TabIndex = 5;
			this.listViewRooms.UseCompatibleStateImageBehavior = false;
			this.listViewRooms.View = System.Windows.Forms.View.Details;
			// 
			// columns
			// 
			this.columnHeaderVenue.Text = "Venue";
			this.columnHeaderVenue.Width = 180;
			this.columnHeaderRoom.Text = "Room";
			this.columnHeaderRoom.Width = 80;
			this.columnHeaderRoomType.Text = "Room Type";
			this.columnHeaderRoomType.Width = 140;
			// 
			// buttonBook
			// 
			this.buttonBook.Location = new System.Drawing.Point(252, 334);
			this.buttonBook.Name = "buttonBook";
			this.buttonBook.Size = new System.Drawing.Size(90, 25);
			this.buttonBook.TabIndex = 6;
			this.buttonBook.Text = "Book";
			this.buttonBook.Click += new System.EventHandler(this.buttonBook_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(350, 334);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 25);
			this.buttonClose.TabIndex = 7;
			this.buttonClose.Text = "Close";
			// 
			// SulBookAtVenueSearch
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(452, 371);
			this.Controls.Add(this.labelArrival);
			this.Controls.Add(this.dateTimePickerArrival);
			this.Controls.Add(this.labelDeparture);
			this.Controls.Add(this.dateTimePickerDeparture);
			this.Controls.Add(this.labelAdults);
			this.Controls.Add(this.numericUpDownAdults);
			this.Controls.Add(this.labelChildren);
			this.Controls.Add(this.numericUpDownChildren);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.listViewRooms);
			this.Controls.Add(this.buttonBook);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulBookAtVenueSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Book At Other Venue";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownChildren)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>Lists the free rooms of every venue of the channel for the dates.</summary>
		private void search()
		{
			listViewRooms.Items.Clear();
			foreach (SdlVenue venue in SdlCache.Venues ?? new SdlVenue[0])
			{
				byte[] data = null;
				// Only the date parts are sent, so the pickers' times of day have no effect; a
				// venue whose query fails is skipped and the other venues are still listed.
				if (!AppConfig.LITE2WEB.GetAvailableRooms(venue.VenueID, dateTimePickerArrival.Value.Date, dateTimePickerDeparture.Value.Date, ref data))
					continue;
				foreach (SdlVenues.availProd room in DataConverter.Deserialize<ArrayList>(data))
				{
					ListViewItem item = listViewRooms.Items.Add(venue.Name);
					item.SubItems.AddRange(new string[] { room.ProductName, room.ProductTypeName });
					item.Tag = new KeyValuePair<SdlVenue, SdlVenues.availProd>(venue, room);
				}
			}
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			// Equal dates are refused too, so every search spans at least one night.
			if (dateTimePickerDeparture.Value.Date <= dateTimePickerArrival.Value.Date)
			{
				MessageBox.Show(this, "The departure must be after the arrival !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			search();
		}

		/// <summary>Books the ticked rooms of one venue for a guest through the new reservation wizard.</summary>
		private void buttonBook_Click(object sender, EventArgs e)
		{
			ArrayList reservations = new ArrayList();
			int venueID = -1;
			foreach (ListViewItem item in listViewRooms.CheckedItems)
			{
				KeyValuePair<SdlVenue, SdlVenues.availProd> room = (KeyValuePair<SdlVenue, SdlVenues.availProd>)item.Tag;
				// venueID starts at -1, so the first ticked row sets it and any later row at
				// another venue stops the booking before anything is sent; for example, ticks at
				// venues 3, 3 and 5 stop on the third row.
				if (venueID > 0 && room.Key.VenueID != venueID)
				{
					MessageBox.Show(this, "Please choose rooms at one venue only !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				venueID = room.Key.VenueID;
				SulNewReservationWizzard.ReservationInfo res = new SulNewReservationWizzard.ReservationInfo();
				res.Initialise();
				res.VenueID = venueID;
				res.ProductID = room.Value.ProductID;
				res.ProductTypeID = room.Value.ProductTypeID;
				res.ProductTypeName = room.Value.ProductName + " - " + room.Value.ProductTypeName;
				res.DateArrival = dateTimePickerArrival.Value.Date;
				res.DateDeparture = dateTimePickerDeparture.Value.Date;
				// Every ticked room gets the same adult and child counts, with the children stored
				// in Child1.
				res.Adults = (short)numericUpDownAdults.Value;
				res.Child1 = (short)numericUpDownChildren.Value;
				res.RateNameID = room.Key.DefaultRateNameID;
				reservations.Add(res);
			}
			if (reservations.Count == 0)
			{
				MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			using (SulSearchContactForm contactForm = new SulSearchContactForm(-1, -1))
			{
				// A contact dialog that does not end with OK cancels the booking after the
				// warning.
				if (contactForm.ShowDialog(this) != DialogResult.OK)
				{
					MessageBox.Show(this, "A contact must be specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The chosen venue is active only while the wizard runs; atVenue restores the
				// previous venue afterwards, even if the wizard throws.
				SulTempBook.atVenue(venueID, () =>
				{
					using (SulNewReservationWizzard wizard = new SulNewReservationWizzard(reservations, dateTimePickerArrival.Value.Date,
						dateTimePickerDeparture.Value.Date, contactForm.Contact, true))
						wizard.ShowDialog(this);
				});
			}
			search();
		}
	}
}
