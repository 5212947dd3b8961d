/*
 * Lists the active venue's quotes and waitlist entries, with each row's Tag holding its
 * WaitlistID. The list always shows both kinds; mIsWaitlist only sets the title and the kind of
 * entry New creates. New, Open and the row double-click all run SuhQuote modally through open,
 * which then restores the venue and reloads the list.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>The venue's quotes and waitlist entries: New (a waitlist entry, or a quote), Open and Delete.</summary>
	public class SuhQuotes : System.Windows.Forms.Form
	{
		private bool mIsWaitlist;

		private System.Windows.Forms.ListView listViewQuotes;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;

		public SuhQuotes(bool pIsWaitlist)
		{
			InitializeComponent();
			mIsWaitlist = pIsWaitlist;
			Text = pIsWaitlist ? "Waitlist" : "Quotes";
			loadQuotes();
		}

		private void loadQuotes()
		{
			byte[] data = null;
			listViewQuotes.Items.Clear();
			if (!AppConfig.LITE2WEB.LoadQuotes(AppConfig.ActiveVenueID, ref data))
				return;
			// Each row's cells follow the eight columns built in InitializeComponent. Each row
			// makes two name lookups through the service, and a null AccProducts shows as "0".
			foreach (SdhWaitlist quote in DataConverter.Deserialize<SdhWaitlist[]>(data))
				listViewQuotes.Items.Add(new ListViewItem(new string[] { quote.WaitlistID.ToString(), quote.IsWaitlist ? "Waitlist" : "Quote",
					AppConfig.LITE2WEB.GetBookedByContactPersonDisplayName(quote.ContactID), AppConfig.LITE2WEB.GetAccountName(quote.OtherAccID), quote.GroupName,
					quote.DateArrival.ToString("dd MMM yyyy"), quote.DateDeparture.ToString("dd MMM yyyy"), quote.AccProducts == null ? "0" : quote.AccProducts.Count.ToString() }) { Tag = quote.WaitlistID });
		}

		private void open(SuhQuote pForm)
		{
			using (pForm)
				pForm.ShowDialog(this);
			// loadQuotes reads AppConfig.ActiveVenueID, so the active venue is switched back to
			// pForm.originalVenueID first. Only then does the list reload for that venue.
			if (AppConfig.ActiveVenueID != pForm.originalVenueID)
				SdlCache.SetActiveVenue(pForm.originalVenueID);
			loadQuotes();
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			open(new SuhQuote(mIsWaitlist));
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			if (listViewQuotes.SelectedItems.Count > 0)
				open(new SuhQuote((int)listViewQuotes.SelectedItems[0].Tag));
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// The prompt joins the lowercased kind and the number, for example "Delete quote 12
			// ?".
			if (listViewQuotes.SelectedItems.Count > 0 && MessageBox.Show(this, "Delete " + listViewQuotes.SelectedItems[0].SubItems[1].Text.ToLower() + " "
				+ listViewQuotes.SelectedItems[0].Text + " ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				AppConfig.LITE2WEB.DeleteQuote((int)listViewQuotes.SelectedItems[0].Tag);
				loadQuotes();
			}
		}

		private void InitializeComponent()
		{
			this.listViewQuotes = new System.Windows.Forms.ListView();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewQuotes
			// 
			foreach (string[] column in new string[][] { new[] { "No", "50" }, new[] { "Kind", "70" }, new[] { "Guest", "140" }, new[] { "Booked by", "120" },
				new[] { "Group", "110" }, new[] { "Arrival", "90" }, new[] { "Departure", "90" }, new[] { "Rooms", "50" } })
				this.listViewQuotes.Columns.Add(column[0], Convert.ToInt32(column[1]));
			this.listViewQuotes.FullRowSelect = true;
			this.listViewQuotes.GridLines = true;
			this.listViewQuotes.HideSelection = false;
			this.listViewQuotes.Location = new System.Drawing.Point(12, 12);
			this.listViewQuotes.MultiSelect = false;
			this.listViewQuotes.Name = "listViewQuotes";
			this.listViewQuotes.Size = new System.Drawing.Size(736, 340);
			this.listViewQuotes.TabIndex = 0;
			this.listViewQuotes.View = System.Windows.Forms.View.Details;
			this.listViewQuotes.DoubleClick += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(12, 362);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(80, 25);
			this.buttonNew.TabIndex = 1;
			this.buttonNew.Text = "New";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Location = new System.Drawing.Point(98, 362);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(80, 25);
			this.buttonOpen.TabIndex = 2;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(184, 362);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(80, 25);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(668, 362);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			// 
			// SuhQuotes
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(760, 399);
			this.Controls.Add(this.listViewQuotes);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SuhQuotes";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
