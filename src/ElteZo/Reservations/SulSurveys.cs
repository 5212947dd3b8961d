/*
 * Shows, in a read-only list, the reservations that the web service returns for the active venue
 * and the given contact. The constructor builds the controls and asks LITE2WEB.LoadSurveys for a
 * serialized reservation array. It then adds one row per reservation: its ID, main contact name,
 * arrival, departure and room name. The Close button carries DialogResult.Cancel and is the form's
 * CancelButton, so both it and Escape end a modal showing.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// The venue's stays surveyed by GuestRevu since the survey start (the settings reset it): those of one guest,
    /// or of all guests (contact ID -1).
    /// </summary>
    public class SulSurveys : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewSurveys;
        private System.Windows.Forms.ColumnHeader columnHeaderFolio;
        private System.Windows.Forms.ColumnHeader columnHeaderGuest;
        private System.Windows.Forms.ColumnHeader columnHeaderArrival;
        private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
        private System.Windows.Forms.ColumnHeader columnHeaderRoom;
        private System.Windows.Forms.Button buttonClose;
        public SulSurveys(int pContactID)
        {
            InitializeComponent();
            byte[] data = null;
            // On a failed load the constructor returns right after InitializeComponent, so the
            // form still opens, with an empty list and no message.
            if (!AppConfig.LITE2WEB.LoadSurveys(AppConfig.ActiveVenueID, pContactID, ref data))
                return;
            foreach (SdlReservation res in DataConverter.Deserialize<SdlReservation[]>(data))
            {
                // The sub-items must follow the column order set in InitializeComponent (Guest,
                // Arrival, Departure, Room); adding or reordering columns means changing these
                // lines too.
                ListViewItem item = listViewSurveys.Items.Add(res.Row_ReservationID.ToString());
                item.SubItems.Add(res.GetMainContact().getDisplayName());
                // The format gives a two-digit day, the current culture's abbreviated month name
                // and a four-digit year.
                item.SubItems.Add(res.DateArrival.ToString("dd MMM yyyy"));
                item.SubItems.Add(res.DateDeparture.ToString("dd MMM yyyy"));
                item.SubItems.Add(SdlCache.GetRoomName(res.ProductID));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listViewSurveys = new System.Windows.Forms.ListView();
            this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewSurveys
            // 
            this.listViewSurveys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFolio,
            this.columnHeaderGuest,
            this.columnHeaderArrival,
            this.columnHeaderDeparture,
            this.columnHeaderRoom});
            this.listViewSurveys.FullRowSelect = true;
            this.listViewSurveys.UseCompatibleStateImageBehavior = false;
            this.listViewSurveys.View = System.Windows.Forms.View.Details;
            this.listViewSurveys.Location = new System.Drawing.Point(12, 12);
            this.listViewSurveys.Name = "listViewSurveys";
            this.listViewSurveys.Size = new System.Drawing.Size(560, 260);
            this.listViewSurveys.TabIndex = 0;
            // 
            // columnHeaderFolio
            // 
            this.columnHeaderFolio.Text = "Folio";
            this.columnHeaderFolio.Width = 70;
            // 
            // columnHeaderGuest
            // 
            this.columnHeaderGuest.Text = "Guest";
            this.columnHeaderGuest.Width = 170;
            // 
            // columnHeaderArrival
            // 
            this.columnHeaderArrival.Text = "Arrival";
            this.columnHeaderArrival.Width = 100;
            // 
            // columnHeaderDeparture
            // 
            this.columnHeaderDeparture.Text = "Departure";
            this.columnHeaderDeparture.Width = 100;
            // 
            // columnHeaderRoom
            // 
            this.columnHeaderRoom.Text = "Room";
            this.columnHeaderRoom.Width = 110;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(497, 282);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // SulSurveys
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(584, 319);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Guest Surveys";
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listViewSurveys);
            this.Name = "SulSurveys";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
