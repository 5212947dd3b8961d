/*
 * Finds the taken room among the cached rooms and asks the service for rooms free over the same
 * dates. It lists only the free rooms of the taken room's product type, with each row's Tag
 * holding its ProductID. Use Room returns OK with the chosen ID in ProductID. Waitlist, Drop Room
 * and Cancel close through their DialogResult and leave ProductID as passed in.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// A room of a quote is taken for its stay: OK books a free room of its type instead (ProductID), Yes keeps the room
	/// on a waitlist of its own, No drops it from the quote, Cancel stops the booking.
	/// </summary>
	public class SulQuoteChooseRoom : System.Windows.Forms.Form
	{
		private int mProductID;

		private System.Windows.Forms.Label labelTaken;
		private System.Windows.Forms.ListView listViewRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.Button buttonUse;
		private System.Windows.Forms.Button buttonWaitlist;
		private System.Windows.Forms.Button buttonDrop;
		private System.Windows.Forms.Button buttonCancel;

		public int ProductID
		{
			get { return mProductID; }
		}

		public SulQuoteChooseRoom(int pProductID, DateTime pArrive, DateTime pDepart, bool pIsWaitlist)
		{
			InitializeComponent();
			mProductID = pProductID;
			Text = (pIsWaitlist ? "Waitlist" : "Quote") + " - Room Taken";
			// Array.Find gives null when the room is not cached; the type filter below then lets
			// every free room through.
			SdlRoom taken = Array.Find(SdlCache.Rooms, r => r.ProductID == pProductID);
			labelTaken.Text = "Room " + SdlCache.GetRoomName(pProductID) + " is taken from " + pArrive.ToString("dd MMM yyyy") + " to "
				+ pDepart.ToString("dd MMM yyyy") + ".\nChoose a free room of its type, keep it on a waitlist or drop it.";
			byte[] data = null;
			if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, pArrive, pDepart, ref data))
				foreach (SdlVenues.availProd room in DataConverter.Deserialize<ArrayList>(data))
					if (taken == null || room.ProductTypeID == taken.ProductTypeID)
						listViewRooms.Items.Add(new ListViewItem(room.ProductName + " - " + room.ProductTypeName) { Tag = room.ProductID });
		}

		private void buttonUse_Click(object sender, EventArgs e)
		{
			if (listViewRooms.SelectedItems.Count == 0)
			{
				// With nothing selected, a message is shown and the dialog stays open.
				MessageBox.Show(this, "Please select a room.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// This is the only place ProductID changes, so it differs from pProductID only after
			// OK.
			mProductID = (int)listViewRooms.SelectedItems[0].Tag;
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.labelTaken = new System.Windows.Forms.Label();
			this.listViewRooms = new System.Windows.Forms.ListView();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.buttonUse = new System.Windows.Forms.Button();
			this.buttonWaitlist = new System.Windows.Forms.Button();
			this.buttonDrop = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTaken
			// 
			this.labelTaken.AutoSize = true;
			this.labelTaken.Location = new System.Drawing.Point(12, 12);
			this.labelTaken.Name = "labelTaken";
			// 
			// listViewRooms
			// 
			this.listViewRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderRoom });
			this.listViewRooms.FullRowSelect = true;
			this.listViewRooms.HideSelection = false;
			this.listViewRooms.Location = new System.Drawing.Point(12, 48);
			this.listViewRooms.MultiSelect = false;
			this.listViewRooms.Name = "listViewRooms";
			this.listViewRooms.Size = new System.Drawing.Size(376, 180);
			this.listViewRooms.TabIndex = 0;
			this.listViewRooms.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderRoom
			// 
			this.columnHeaderRoom.Text = "Free rooms";
			this.columnHeaderRoom.Width = 350;
			// 
			// buttonUse
			// 
			this.buttonUse.Location = new System.Drawing.Point(12, 238);
			this.buttonUse.Name = "buttonUse";
			this.buttonUse.Size = new System.Drawing.Size(88, 25);
			this.buttonUse.TabIndex = 1;
			this.buttonUse.Text = "Use Room";
			this.buttonUse.Click += new System.EventHandler(this.buttonUse_Click);
			// 
			// buttonWaitlist
			// 
			this.buttonWaitlist.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonWaitlist.Location = new System.Drawing.Point(108, 238);
			this.buttonWaitlist.Name = "buttonWaitlist";
			this.buttonWaitlist.Size = new System.Drawing.Size(88, 25);
			this.buttonWaitlist.TabIndex = 2;
			this.buttonWaitlist.Text = "Waitlist";
			// 
			// buttonDrop
			// 
			this.buttonDrop.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonDrop.Location = new System.Drawing.Point(204, 238);
			this.buttonDrop.Name = "buttonDrop";
			this.buttonDrop.Size = new System.Drawing.Size(88, 25);
			this.buttonDrop.TabIndex = 3;
			this.buttonDrop.Text = "Drop Room";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(300, 238);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// SulQuoteChooseRoom
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 275);
			this.Controls.Add(this.labelTaken);
			this.Controls.Add(this.listViewRooms);
			this.Controls.Add(this.buttonUse);
			this.Controls.Add(this.buttonWaitlist);
			this.Controls.Add(this.buttonDrop);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulQuoteChooseRoom";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
