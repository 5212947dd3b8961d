/*
 * Searches for the channel's reservations, or for its cancelled ones when built with pCancelled
 * true, and lists them so one can be opened or re-instated. Find sends the folio, the guest name
 * and an optional stay range to LITE2WEB.SearchReservations and fills the list from the returned
 * SdlReservation array, keeping each reservation in its item's Tag. Open and Re-instate read that
 * Tag, show a modal form, then click Find again so the list reflects what the dialog changed.
 * Before opening a reservation at a venue other than the active one, the static
 * callerChangeVenueFunc event is raised if anything has subscribed.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Finds the channel's reservations (or its cancelled ones) by folio, guest name or stay, and opens one; a cancelled one
	/// can be re-instated. A reservation at another venue first asks the calendar to change to that venue.
	/// </summary>
	public class SulSearchReservations : System.Windows.Forms.Form
	{
		public delegate void changeVenueFunc(int venueID);
		/// <summary>
		/// The event is static, so one subscriber serves every instance of this form; with no
		/// subscriber, a reservation at another venue opens without any venue change.
		/// </summary>
		public static event changeVenueFunc callerChangeVenueFunc;

		private bool mCancelled;

		private System.Windows.Forms.Label labelFolio;
		private System.Windows.Forms.TextBox textBoxFolio;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.CheckBox checkBoxDates;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.Label labelAnd;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Button buttonFind;
		private System.Windows.Forms.ListView listViewReservations;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonReInstate;
		private System.Windows.Forms.Button buttonClose;

		public SulSearchReservations(bool pCancelled)
		{
			InitializeComponent();
			mCancelled = pCancelled;
			Text = pCancelled ? "Cancelled Reservations" : "Search Reservations";
			// Column 6 is the last of the seven columns added in InitializeComponent, so that
			// method must run before this line.
			listViewReservations.Columns[6].Text = pCancelled ? "Cancelled" : "Status";
			buttonReInstate.Visible = pCancelled;
			SulValidateText.initialise(textBoxFolio, 9, "0-9", true);
		}

		private void buttonFind_Click(object sender, EventArgs e)
		{
			byte[] data = null;
			int folio;
			listViewReservations.Items.Clear();
			// Empty or non-numeric folio text is sent as -1, and with the date box unticked the
			// range is DateTime.MinValue to DateTime.MaxValue; a failed call returns and leaves
			// the list empty.
			if (!AppConfig.LITE2WEB.SearchReservations(AppConfig.ChannelID, int.TryParse(textBoxFolio.Text, out folio) ? folio : -1, textBoxName.Text,
				checkBoxDates.Checked ? dateTimePickerFrom.Value : DateTime.MinValue, checkBoxDates.Checked ? dateTimePickerTo.Value : DateTime.MaxValue, mCancelled, ref data))
				return;
			foreach (SdlReservation res in DataConverter.Deserialize<SdlReservation[]>(data))
				listViewReservations.Items.Add(new ListViewItem(new string[] { res.Row_ReservationID.ToString(), SdlCache.GetVenueName(res.VenueID),
					res.GetMainContact().getDisplayName(), res.ProductTypeName, res.DateArrival.ToString("dd MMM yyyy"), res.DateDeparture.ToString("dd MMM yyyy"),
					mCancelled ? res.CancelReason : SdlReservation.getStatusTextLong(res.ReservationStatusID) }) { Tag = res });
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			if (listViewReservations.SelectedItems.Count == 0)
				return;
			SdlReservation res = (SdlReservation)listViewReservations.SelectedItems[0].Tag;
			if (res.VenueID != AppConfig.ActiveVenueID && callerChangeVenueFunc != null)
				callerChangeVenueFunc(res.VenueID);
			using (SulReservationForm form = new SulReservationForm(res.Row_ReservationID, false))
				form.ShowDialog(this);
			buttonFind.PerformClick();
		}

		private void buttonReInstate_Click(object sender, EventArgs e)
		{
			if (listViewReservations.SelectedItems.Count == 0)
				return;
			using (SulMoveReservationForm form = new SulMoveReservationForm(((SdlReservation)listViewReservations.SelectedItems[0].Tag).Row_ReservationID,
				SulMoveReservationForm.FormType.ReInstateCancelled))
				if (form.DialogResult == DialogResult.OK)
					form.ShowDialog(this);
			buttonFind.PerformClick();
		}

		private void InitializeComponent()
		{
			this.labelFolio = new System.Windows.Forms.Label();
			this.textBoxFolio = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.checkBoxDates = new System.Windows.Forms.CheckBox();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.labelAnd = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.buttonFind = new System.Windows.Forms.Button();
			this.listViewReservations = new System.Windows.Forms.ListView();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonReInstate = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFolio
			// 
			this.labelFolio.AutoSize = true;
			this.labelFolio.Location = new System.Drawing.Point(12, 15);
			this.labelFolio.Name = "labelFolio";
			this.labelFolio.Text = "Folio :";
			// 
			// textBoxFolio
			// 
			this.textBoxFolio.Location = new System.Drawing.Point(60, 12);
			this.textBoxFolio.Name = "textBoxFolio";
			this.textBoxFolio.Size = new System.Drawing.Size(70, 20);
			this.textBoxFolio.TabIndex = 0;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(146, 15);
			this.labelName.Name = "labelName";
			this.labelName.Text = "Guest name :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(234, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(170, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// checkBoxDates
			// 
			this.checkBoxDates.AutoSize = true;
			this.checkBoxDates.Location = new System.Drawing.Point(12, 44);
			this.checkBoxDates.Name = "checkBoxDates";
			this.checkBoxDates.TabIndex = 2;
			this.checkBoxDates.Text = "Staying between";
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Location = new System.Drawing.Point(146, 42);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(220, 20);
			this.dateTimePickerFrom.TabIndex = 3;
			// 
			// labelAnd
			// 
			this.labelAnd.AutoSize = true;
			this.labelAnd.Location = new System.Drawing.Point(374, 45);
			this.labelAnd.Name = "labelAnd";
			this.labelAnd.Text = "and";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Location = new System.Drawing.Point(406, 42);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(220, 20);
			this.dateTimePickerTo.TabIndex = 4;
			// 
			// buttonFind
			// 
			this.buttonFind.Location = new System.Drawing.Point(668, 40);
			this.buttonFind.Name = "buttonFind";
			this.buttonFind.Size = new System.Drawing.Size(80, 25);
			this.buttonFind.TabIndex = 5;
			this.buttonFind.Text = "Find";
			this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
			// 
			// listViewReservations
			// 
			foreach (string[] column in new string[][] { new[] { "Folio", "60" }, new[] { "Venue", "130" }, new[] { "Guest", "140" }, new[] { "Room", "120" },
				new[] { "Arrival", "90" }, new[] { "Departure", "90" }, new[] { "Status", "100" } })
				this.listViewReservations.Columns.Add(column[0], Convert.ToInt32(column[1]));
			this.listViewReservations.FullRowSelect = true;
			this.listViewReservations.GridLines = true;
			this.listViewReservations.HideSelection = false;
			this.listViewReservations.Location = new System.Drawing.Point(12, 74);
			this.listViewReservations.MultiSelect = false;
			this.listViewReservations.Name = "listViewReservations";
			this.listViewReservations.Size = new System.Drawing.Size(736, 300);
			this.listViewReservations.TabIndex = 6;
			this.listViewReservations.View = System.Windows.Forms.View.Details;
			this.listViewReservations.DoubleClick += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(12, 384);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(80, 25);
			this.buttonOpen.TabIndex = 7;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonReInstate
			// 
			this.buttonReInstate.Location = new System.Drawing.Point(98, 384);
			this.buttonReInstate.Name = "buttonReInstate";
			this.buttonReInstate.Size = new System.Drawing.Size(80, 25);
			this.buttonReInstate.TabIndex = 8;
			this.buttonReInstate.Text = "Re-instate";
			this.buttonReInstate.Click += new System.EventHandler(this.buttonReInstate_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(668, 384);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 9;
			this.buttonClose.Text = "Close";
			// 
			// SulSearchReservations
			// 
			this.AcceptButton = this.buttonFind;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(760, 421);
			this.Controls.Add(this.labelFolio);
			this.Controls.Add(this.textBoxFolio);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.checkBoxDates);
			this.Controls.Add(this.dateTimePickerFrom);
			this.Controls.Add(this.labelAnd);
			this.Controls.Add(this.dateTimePickerTo);
			this.Controls.Add(this.buttonFind);
			this.Controls.Add(this.listViewReservations);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonReInstate);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulSearchReservations";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
