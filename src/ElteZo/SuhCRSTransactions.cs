/*
 * A Windows Forms dialog that builds an Excel report of transactions for a chosen date range and
 * venue. The constructor fills the venue combo from SdlCache. Generate writes the title and column
 * headers, then fetches rows from the LITE2WEB service, filtered by the SQL fragment from
 * getStatusWhereString, and writes one row per record. The date pickers' change handlers keep the
 * end date later than the start date. The shared fields mRow and mCol act as a moving write
 * cursor, so each block must set them before writing.
 */
namespace ElteZo
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using SdlDefault;
	using SPMS2CRS;
	using SuCRSReport;

	/// <summary>
	/// CRS Transactions report - All transactions (and optional payments and additional products) loaded by external channels
	/// </summary>
	public class SuhCRSTransactions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DateTimePicker StartdateTimePicker;
		private System.Windows.Forms.Label ReportNameLabel;
		private System.Windows.Forms.Label StartDateLabel;
		private System.Windows.Forms.Label EndDateLabel;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.CheckBox checkBoxPayments;
		private System.Windows.Forms.CheckBox checkBoxOther;
		private System.Windows.Forms.Button GenerateButton;
		private System.Windows.Forms.Button CloseButton;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBoxVenues;
		private System.Windows.Forms.Label labelVenue;
		/// <summary>
		/// One-based write cursor into the worksheet; Generate resets both to 1 at the start of
		/// each run.
		/// </summary>
		private int mCol = 1;
		private int mRow = 1;
		/// <summary>
		/// Replaced on each Generate: set to null before the fetch and left null if the fetch
		/// fails.
		/// </summary>
		private ArrayList tranData = new ArrayList();

		/// <summary>
		/// Combo item type; ToString supplies the text the combo shows, since no DisplayMember is
		/// set.
		/// </summary>
		private struct VenueInfo
		{
			public int VenuId;
			public string VenueName;
			public override string ToString()
			{
				return this.VenueName;
			}
		}
		/// <summary>
		/// Last venue taken from the combo; if the combo has no selection it keeps its previous
		/// value (VenuId 0 on first use).
		/// </summary>
		private VenueInfo venueItem;

		private DateTime mStartDate;
		private DateTime mEndDate;


		public SuhCRSTransactions()
		{
			InitializeComponent();

			this.loadVenues();
		}

		private void CRSTransactions_Load(object sender, System.EventArgs e)
		{
			// Initialise start and end date
			this.StartdateTimePicker.Value = DateTime.Now.Date;
			this.endDateTimePicker.Value = this.StartdateTimePicker.Value.AddDays(1);
		}

		public void loadVenues()
		{
			this.comboBoxVenues.BeginUpdate();
			// Items are only added when SdlCache.Venues is non-null, so a null cache leaves an
			// empty combo with no selection.
			this.comboBoxVenues.Items.Clear();

			if (SdlCache.Venues != null)
			{
				VenueInfo tempVenue;
				// -1 marks the "< ALL >" choice passed through to the report query as the venue
				// id.
				tempVenue.VenuId = -1;
				tempVenue.VenueName = "< ALL >";
				this.comboBoxVenues.Items.Add(tempVenue);
				this.comboBoxVenues.SelectedItem = tempVenue;

				// tempVenue is reused each loop pass; Add boxes a copy of the struct, so earlier
				// items are not overwritten.
				for (int v = 0; v < SdlCache.Venues.Length; v++)
				{
					tempVenue.VenuId = SdlCache.Venues[v].VenueID;
					tempVenue.VenueName = SdlCache.Venues[v].Name;
					this.comboBoxVenues.Items.Add(tempVenue);
				}
			}

			this.comboBoxVenues.EndUpdate();
		}

		private void GenerateButton_Click(object sender, System.EventArgs e)
		{
			byte[] reportData = null;

			this.mStartDate = this.StartdateTimePicker.Value.Date;
			// Covers the whole last day, e.g. an end pick of 5 Mar gives 5 Mar 23:59:59.
			this.mEndDate = this.endDateTimePicker.Value.Date.AddDays(1).AddSeconds(-1);

			if (this.comboBoxVenues.SelectedItem != null)
			{
				this.venueItem = (VenueInfo)this.comboBoxVenues.SelectedItem;
			}

			Cursor = Cursors.WaitCursor;
			SuCRSReport.SulExcelApplication report = new SulExcelApplication("CRS Transactions Report");

			// Start at the first row and column
			this.mRow = this.mCol = 1;
			report.setRowFontBold(this.mRow);
			report.setRowFontSize(this.mRow, 10);
			report.setCellValue(this.mRow, this.mCol, SdlDefault.AppConfig.ActiveVenue.Name);
			this.mRow++;

			// Report heading
			this.mCol = 1;
			report.setRowFontBold(this.mRow);
			report.setCellValue(this.mRow, this.mCol, "CRS Transactions Details For Period " + this.StartdateTimePicker.Value.Date.ToShortDateString() + " to " + this.endDateTimePicker.Value.Date.ToShortDateString());
			this.mRow++;
			report.setRowFontBold(this.mRow);
			report.setCellValue(this.mRow, this.mCol, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss"));
			this.mRow++;

			// Blank line 
			this.mRow++;

			// Dates within range
			this.mCol = 1;
			report.setRowFontBold(this.mRow);
			report.setRowFontSize(this.mRow, 10);
			report.setCellValue(this.mRow, this.mCol, "This report generates a list of all accomodation transactions for reservations created by external channels, where the effective date falls between the user specified period.");
			this.mRow++;
			report.setRowFontBold(this.mRow);
			report.setRowFontSize(this.mRow, 10);
			report.setCellValue(this.mRow, this.mCol, "The option is given to include payments and extras created by these channels.");
			this.mRow++;

			// Blank line 
			this.mRow++;

			// Column headers
			this.mCol = 1;
			report.setRowFontBold(this.mRow);
			report.setCellValue(this.mRow, this.mCol ++, "Venue Name");
			report.setCellValue(this.mRow, this.mCol ++, "CRS Folio");
			report.setCellValue(this.mRow, this.mCol ++, "Description");
			report.setCellValue(this.mRow, this.mCol ++, "Tax");
			report.setCellValue(this.mRow, this.mCol ++, "Amount");
			report.setCellValue(this.mRow, this.mCol ++, "Effective Date");
			report.setCellValue(this.mRow, this.mCol ++, "Bank Date");
			report.setCellValue(this.mRow, this.mCol ++, "Capture Date");
			this.mRow++;

			// Column widths
			this.mCol = 1;
			report.setPageOrientation(true);
			// "@" makes Excel treat the column as text; column 2 uses "0" so folio ids show as
			// whole numbers.
			report.setColFormat(this.mCol, "@");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 25);

			report.setColFormat(this.mCol, "0");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 16);

			report.setColFormat(this.mCol, "@");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 50);

			report.setColFormat(this.mCol, report.getCurrencyFormat());
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Right);
			report.setColWidth(this.mCol ++, 16);

			report.setColFormat(this.mCol, report.getCurrencyFormat());
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Right);
			report.setColWidth(this.mCol ++, 16);

			report.setColFormat(this.mCol, "dd/MM/yyyy");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 16);

			report.setColFormat(this.mCol, "dd/MM/yyyy");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 16);

			report.setColFormat(this.mCol, "dd/MM/yyyy");
			report.setColFontSize(this.mCol, 10);
			report.setColAlignment(this.mCol, HorizontalAlignment.Left);
			report.setColWidth(this.mCol ++, 16);

			this.tranData = null;
			// Returns false on failure, leaving tranData null so the sheet shows only headers. The
			// SQL fragment narrows which transaction kinds the query returns.
			if (SdlDefault.AppConfig.LITE2WEB.GetCRSTransReportData(this.StartdateTimePicker.Value.Date, this.endDateTimePicker.Value.Date, this.venueItem.VenuId, SdlDefault.AppConfig.ChannelID, this.getStatusWhereString(), ref reportData))
			{
				System.IO.MemoryStream stream = new System.IO.MemoryStream(reportData);
				// Type resolution during deserialization goes through ResponseDataBinder; the root
				// is cast to ArrayList.
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter() { Binder = new ResponseDataBinder() };
				this.tranData = (ArrayList) deserializer.Deserialize(stream);
			}

			if (this.tranData != null)
			{
				SdlTransaction.CRSreportInfo tempData;

				foreach (object obj in this.tranData)
				{
					// Each element must be a CRSreportInfo or the cast throws
					// InvalidCastException.
					tempData = (SdlTransaction.CRSreportInfo) obj;

					this.mCol = 1;
					// Incremented before writing, so after the header row (8) the cursor sits on 9
					// and the first record lands on row 10, leaving row 9 blank.
					this.mRow ++;
					report.setCellValue(this.mRow, this.mCol ++, SdlCache.GetVenueName(tempData.VenueID));
					report.setCellValue(this.mRow, this.mCol ++, tempData.mRow_ReservationID);
					report.setCellValue(this.mRow, this.mCol ++, tempData.mComments.ToString());
					report.setCellValue(this.mRow, this.mCol ++, tempData.mTax);
					report.setCellValue(this.mRow, this.mCol ++, tempData.mAmount);
					report.setCellValue(this.mRow, this.mCol ++, tempData.mDateEffective);
					report.setCellValue(this.mRow, this.mCol ++, tempData.mBankDate);
					report.setCellValue(this.mRow, this.mCol ++, tempData.mDateCreated);
				}
			}

			// The wait cursor is only restored after Excel is shown; an exception earlier leaves
			// it set.
			report.showExcel();
			Cursor = Cursors.Default;
		}

		private void StartdateTimePicker_ValueChanged_1(object sender, System.EventArgs e)
		{
			// Keeps end strictly after start: moving start to 10 Mar while end is 9 Mar sets end
			// to 11 Mar.
			if (this.endDateTimePicker.Value <= this.StartdateTimePicker.Value)
				this.endDateTimePicker.Value = this.StartdateTimePicker.Value.AddDays(1);
		}

		private void endDateTimePicker_ValueChanged_1(object sender, System.EventArgs e)
		{
			// Mirror rule: an end on or before start pulls start back one day, which leaves end
			// after start so the start handler makes no further change.
			if (this.endDateTimePicker.Value <= this.StartdateTimePicker.Value)
				this.StartdateTimePicker.Value = this.endDateTimePicker.Value.AddDays(-1);
		}

		private string getStatusWhereString()
		{
			// The fragment begins with AND so it can follow an existing WHERE. Each ticked option
			// widens the match with OR inside one group, e.g. with both ticked: " AND
			// (IsAccommodation=… OR PaymentTypeID is not null OR ProductID is not null)".
			string filter = " AND (SdTransactions.IsAccommodation=" + SdlDB.SQLBoolean(true);

			if (this.checkBoxPayments.Checked)
			{
				// Include payments as well
				filter += " OR SdTransactions.PaymentTypeID is not null";
			}

			if (this.checkBoxOther.Checked)
			{
				// Include transactions for additional products as well
				filter += " OR SdTransactions.ProductID is not null";
			}
			
			// The closing parenthesis keeps the ORs inside the group so they cannot bypass the
			// query's other AND conditions.
			return filter + ")";
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				// components is only created by the designer when needed, so it can be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.StartdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.ReportNameLabel = new System.Windows.Forms.Label();
			this.StartDateLabel = new System.Windows.Forms.Label();
			this.EndDateLabel = new System.Windows.Forms.Label();
			this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.checkBoxPayments = new System.Windows.Forms.CheckBox();
			this.checkBoxOther = new System.Windows.Forms.CheckBox();
			this.GenerateButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.comboBoxVenues = new System.Windows.Forms.ComboBox();
			this.labelVenue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// StartdateTimePicker
			// 
			this.StartdateTimePicker.Location = new System.Drawing.Point(118, 88);
			this.StartdateTimePicker.Name = "StartdateTimePicker";
			this.StartdateTimePicker.Size = new System.Drawing.Size(154, 20);
			this.StartdateTimePicker.TabIndex = 0;
			// 
			// ReportNameLabel
			// 
			this.ReportNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ReportNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.ReportNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ReportNameLabel.Location = new System.Drawing.Point(11, 9);
			this.ReportNameLabel.Name = "ReportNameLabel";
			this.ReportNameLabel.Size = new System.Drawing.Size(261, 40);
			this.ReportNameLabel.TabIndex = 24;
			this.ReportNameLabel.Text = "CRS Transactions";
			this.ReportNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// StartDateLabel
			// 
			this.StartDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.StartDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.StartDateLabel.Location = new System.Drawing.Point(42, 90);
			this.StartDateLabel.Name = "StartDateLabel";
			this.StartDateLabel.Size = new System.Drawing.Size(70, 20);
			this.StartDateLabel.TabIndex = 25;
			this.StartDateLabel.Text = "Start Date :";
			this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EndDateLabel
			// 
			this.EndDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.EndDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EndDateLabel.Location = new System.Drawing.Point(42, 116);
			this.EndDateLabel.Name = "EndDateLabel";
			this.EndDateLabel.Size = new System.Drawing.Size(70, 20);
			this.EndDateLabel.TabIndex = 27;
			this.EndDateLabel.Text = "End Date :";
			this.EndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.endDateTimePicker.Checked = false;
			this.endDateTimePicker.CustomFormat = "MMMM";
			this.endDateTimePicker.Location = new System.Drawing.Point(118, 114);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(154, 20);
			this.endDateTimePicker.TabIndex = 28;
			// 
			// checkBoxPayments
			// 
			this.checkBoxPayments.AutoSize = true;
			this.checkBoxPayments.Location = new System.Drawing.Point(162, 140);
			this.checkBoxPayments.Name = "checkBoxPayments";
			this.checkBoxPayments.Size = new System.Drawing.Size(110, 17);
			this.checkBoxPayments.TabIndex = 31;
			this.checkBoxPayments.Text = "Include Payments";
			this.checkBoxPayments.UseVisualStyleBackColor = true;
			// 
			// checkBoxOther
			// 
			this.checkBoxOther.AutoSize = true;
			this.checkBoxOther.Location = new System.Drawing.Point(162, 163);
			this.checkBoxOther.Name = "checkBoxOther";
			this.checkBoxOther.Size = new System.Drawing.Size(93, 17);
			this.checkBoxOther.TabIndex = 32;
			this.checkBoxOther.Text = "Include Extras";
			this.checkBoxOther.UseVisualStyleBackColor = true;
			// 
			// GenerateButton
			// 
			this.GenerateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.GenerateButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.GenerateButton.Location = new System.Drawing.Point(106, 191);
			this.GenerateButton.Name = "GenerateButton";
			this.GenerateButton.Size = new System.Drawing.Size(80, 25);
			this.GenerateButton.TabIndex = 33;
			this.GenerateButton.Text = "Generate";
			this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CloseButton.Location = new System.Drawing.Point(192, 191);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 25);
			this.CloseButton.TabIndex = 34;
			this.CloseButton.Text = "Close";
			// 
			// comboBoxVenues
			// 
			this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVenues.FormattingEnabled = true;
			this.comboBoxVenues.Location = new System.Drawing.Point(118, 61);
			this.comboBoxVenues.Name = "comboBoxVenues";
			this.comboBoxVenues.Size = new System.Drawing.Size(154, 21);
			this.comboBoxVenues.TabIndex = 280;
			// 
			// labelVenue
			// 
			this.labelVenue.AutoSize = true;
			this.labelVenue.Location = new System.Drawing.Point(68, 69);
			this.labelVenue.Name = "labelVenue";
			this.labelVenue.Size = new System.Drawing.Size(44, 13);
			this.labelVenue.TabIndex = 281;
			this.labelVenue.Text = "Venue :";
			// 
			// SuhCRSTransactions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 228);
			this.Controls.Add(this.labelVenue);
			this.Controls.Add(this.comboBoxVenues);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.GenerateButton);
			this.Controls.Add(this.checkBoxOther);
			this.Controls.Add(this.checkBoxPayments);
			this.Controls.Add(this.endDateTimePicker);
			this.Controls.Add(this.EndDateLabel);
			this.Controls.Add(this.StartDateLabel);
			this.Controls.Add(this.ReportNameLabel);
			this.Controls.Add(this.StartdateTimePicker);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SuhCRSTransactions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CRS Transactions Report";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
