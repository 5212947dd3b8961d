/*
 * Lists the channel's reservations that have no room (ProductID IS NULL) from the reservation
 * report data, keeping each report row in its item's Tag. Allocate and Open both go through
 * withSelected, which reads the selected row, runs the move or reservation form for its folio
 * inside atVenue with that row's venue active, and then reloads the list. Other forms also use
 * atVenue to do work at another venue and then return to the venue that was active before.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Un-allocated reservations: the channel's reservations that have no room yet. A room is allocated through the move form.
	/// </summary>
	public class SulTempBook : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listViewReservations;
		private System.Windows.Forms.ColumnHeader columnHeaderFolio;
		private System.Windows.Forms.ColumnHeader columnHeaderVenue;
		private System.Windows.Forms.ColumnHeader columnHeaderGuest;
		private System.Windows.Forms.ColumnHeader columnHeaderRoomType;
		private System.Windows.Forms.ColumnHeader columnHeaderArrival;
		private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
		private System.Windows.Forms.Button buttonAllocate;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonClose;

		public SulTempBook()
		{
			InitializeComponent();
			loadReservations();
		}

		private void InitializeComponent()
		{
			this.listViewReservations = new System.Windows.Forms.ListView();
			this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVenue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoomType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
			this.buttonAllocate = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewReservations
			// 
			this.listViewReservations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderFolio,
			this.columnHeaderVenue,
			this.columnHeaderGuest,
			this.columnHeaderRoomType,
			this.columnHeaderArrival,
			this.columnHeaderDeparture});
			this.listViewReservations.FullRowSelect = true;
			this.listViewReservations.GridLines = true;
			this.listViewReservations.HideSelection = false;
			this.listViewReservations.Location = new System.Drawing.Point(12, 12);
			this.listViewReservations.MultiSelect = false;
			this.listViewReservations.Name = "listViewReservations";
			this.listViewReservations.Size = new System.Drawing.Size(616, 300);
			this.listViewReservations.TabIndex = 0;
			this.listViewReservations.UseCompatibleStateImageBehavior = false;
			this.listViewReservations.View = System.Windows.Forms.View.Details;
			this.listViewReservations.DoubleClick += new System.EventHandler(this.buttonOpen_Click);
			// 
			// columns
			// 
			this.columnHeaderFolio.Text = "Folio";
			this.columnHeaderFolio.Width = 50;
			this.columnHeaderVenue.Text = "Venue";
			this.columnHeaderVenue.Width = 140;
			this.columnHeaderGuest.Text = "Guest";
			this.columnHeaderGuest.Width = 150;
			this.columnHeaderRoomType.Text = "Room Type";
			this.columnHeaderRoomType.Width = 100;
			this.columnHeaderArrival.Text = "Arrival";
			this.columnHeaderArrival.Width = 80;
			this.columnHeaderDeparture.Text = "Departure";
			this.columnHeaderDeparture.Width = 80;
			// 
			// buttonAllocate
			// 
			this.buttonAllocate.Location = new System.Drawing.Point(332, 322);
			this.buttonAllocate.Name = "buttonAllocate";
			this.buttonAllocate.Size = new System.Drawing.Size(100, 25);
			this.buttonAllocate.TabIndex = 1;
			this.buttonAllocate.Text = "Allocate Room";
			this.buttonAllocate.Click += new System.EventHandler(this.buttonAllocate_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(440, 322);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(90, 25);
			this.buttonOpen.TabIndex = 2;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(538, 322);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 25);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			// 
			// SulTempBook
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(640, 359);
			this.Controls.Add(this.listViewReservations);
			this.Controls.Add(this.buttonAllocate);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulTempBook";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Un-allocated Reservations";
			this.ResumeLayout(false);
		}

		/// <summary>The channel's active reservations, at any venue and date, without a room.</summary>
		private void loadReservations()
		{
			byte[] data = null;
			listViewReservations.Items.Clear();
			// Dates run from DateTime.MinValue to DateTime.MaxValue, and the extra clause keeps
			// only rows whose ProductID is NULL; a failed call leaves the list empty.
			if (!AppConfig.LITE2WEB.GetReservationReportData(DateTime.MinValue, DateTime.MaxValue, -1, AppConfig.ChannelID, " AND ProductID IS NULL", ref data))
				return;
			foreach (SdlReservation.reportInfo res in DataConverter.Deserialize<ArrayList>(data))
			{
				ListViewItem item = listViewReservations.Items.Add(res.CRSFolio.ToString());
				item.SubItems.AddRange(new string[] { SdlCache.GetVenueName(res.VenueID), res.GuestName, res.RoomType,
					res.ArrivalDate.ToString("dd/MM/yyyy"), res.DepartureDate.ToString("dd/MM/yyyy") });
				item.Tag = res;
			}
		}

		/// <summary>Runs pWork with pVenueID the active venue (the move, reservation and wizard forms work on it), then changes back.</summary>
		internal static void atVenue(int pVenueID, Action pWork)
		{
			// The current venue is read before switching, and the finally block restores it even
			// when pWork throws, so a failing form does not leave the application at the other
			// venue.
			int active = AppConfig.ActiveVenueID;
			SdlCache.SetActiveVenue(pVenueID);
			try
			{
				pWork();
			}
			finally
			{
				SdlCache.SetActiveVenue(active);
			}
		}

		/// <summary>Works the selected reservation at its venue, then lists again.</summary>
		private void withSelected(Action<int> pWork)
		{
			if (listViewReservations.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, "Please select a reservation.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SdlReservation.reportInfo res = (SdlReservation.reportInfo)listViewReservations.SelectedItems[0].Tag;
			atVenue(res.VenueID, () => pWork(res.CRSFolio));
			// Reloading after the form closes drops any reservation that now has a room.
			loadReservations();
		}

		private void buttonAllocate_Click(object sender, EventArgs e)
		{
			withSelected(folio =>
			{
				using (SulMoveReservationForm form = new SulMoveReservationForm(folio, SulMoveReservationForm.FormType.Move))
					if (form.DialogResult == DialogResult.OK)
						form.ShowDialog(this);
			});
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			withSelected(folio =>
			{
				using (SulReservationForm form = new SulReservationForm(folio, false))
					form.ShowDialog(this);
			});
		}
	}
}
