/*
 * A dialog that shows the channel's current allocations and lets the user add allocations for
 * rooms of a chosen venue or delete existing ones. The constructor loads the current list; Load
 * fills the duration combos and then the venue and company combos, and choosing a venue loads that
 * venue's rooms. Allocate builds one SdlAllocation per selected room, repeated weekly or monthly
 * if chosen. Each record that does not overlap a listed allocation for the same venue and room is
 * serialised and inserted. After an allocate or delete, the static callerRefreshFunc event is
 * raised and the current list is reloaded. Data moves to and from LITE2WEB as BinaryFormatter byte
 * arrays, with ResponseDataBinder used when reading.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;
using SdlDefault;


namespace ElteZo
{
	/// <summary>
	/// Summary description for SulAllocForm.
	/// </summary>
	public class SulAllocForm : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Scratch buffer shared by every service call: the load methods fill it through ref or
		/// out, and saveAlloc overwrites it before InsertAllocation, so its contents are only
		/// meaningful right after the call that set it.
		/// </summary>
		byte[] mDataBuffer = null;
		/// <summary>
		/// Rooms of the selected venue; null when no valid venue is selected or the room load
		/// fails, and NewAllocRefresh then shows an empty list.
		/// </summary>
		private SdlRoom[] mRooms = null;
		private System.Windows.Forms.Button Deletebutton;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
		private System.Windows.Forms.ListView NewAlloclistView;
		private System.Windows.Forms.ListView CurAlloclistView;
		private System.Windows.Forms.ColumnHeader NameColumnHeader;
		private System.Windows.Forms.ColumnHeader DateFromColumnHeader;
		private System.Windows.Forms.ColumnHeader DateToColumnHeader;
		private System.Windows.Forms.ColumnHeader NRmNamecolumnHeader;
		private System.Windows.Forms.ColumnHeader NRmDesccolumnHeader;
		private System.Windows.Forms.Label Startlabel;
		private System.Windows.Forms.GroupBox AllocsGroupBox;
		private System.Windows.Forms.Button Backbutton;
		private System.Windows.Forms.GroupBox ProductsGroupBox;
		private System.Windows.Forms.Button Allocatebutton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxVenues;
		private System.Windows.Forms.ColumnHeader ResetDaysColumnHeader;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxResetDays;
		private System.Windows.Forms.ComboBox comboBoxMonths;
		private System.Windows.Forms.ComboBox comboBoxWeeks;
		private System.Windows.Forms.RadioButton radioButtonEndDate;
		private System.Windows.Forms.ComboBox comboBoxDays;
		private System.Windows.Forms.RadioButton radioButtonWeeks;
		private System.Windows.Forms.RadioButton radioButtonMonths;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox comboBoxCompanies;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader CompanyColumnHeader;
		private System.Windows.Forms.ColumnHeader CommentColumnHeader;
		private System.Windows.Forms.ColumnHeader VenueColumnHeader;
		/// <summary>
		/// Each long operation creates a new wait dialog here and kills it when done, so the field
		/// only holds the most recent one.
		/// </summary>
		private SulWaitDiag splash;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region Events

		#region Refresh
		public delegate bool RefreshFunc();
		/// <summary>
		/// Static, so it is shared by every instance of the form; raised after deletes and inserts,
		/// and its return value is ignored.
		/// </summary>
		public static event RefreshFunc callerRefreshFunc = null;
		#endregion

		#endregion

		#region Constructor/Destructor
		public SulAllocForm()
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SulValidateText.initialise( textBoxComment, 500, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true );

			// Current allocations do not depend on the venue selection, so they are loaded here,
			// before Load runs.
			CurAllocRefresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulAllocForm));
			this.Startlabel = new System.Windows.Forms.Label();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
			this.Deletebutton = new System.Windows.Forms.Button();
			this.NewAlloclistView = new System.Windows.Forms.ListView();
			this.NRmNamecolumnHeader = new System.Windows.Forms.ColumnHeader();
			this.NRmDesccolumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CurAlloclistView = new System.Windows.Forms.ListView();
			this.NameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.VenueColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CompanyColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.CommentColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.DateFromColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.DateToColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.ResetDaysColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.AllocsGroupBox = new System.Windows.Forms.GroupBox();
			this.Backbutton = new System.Windows.Forms.Button();
			this.ProductsGroupBox = new System.Windows.Forms.GroupBox();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.comboBoxCompanies = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.radioButtonWeeks = new System.Windows.Forms.RadioButton();
			this.radioButtonMonths = new System.Windows.Forms.RadioButton();
			this.radioButtonEndDate = new System.Windows.Forms.RadioButton();
			this.comboBoxDays = new System.Windows.Forms.ComboBox();
			this.comboBoxWeeks = new System.Windows.Forms.ComboBox();
			this.comboBoxMonths = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxResetDays = new System.Windows.Forms.ComboBox();
			this.Allocatebutton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxVenues = new System.Windows.Forms.ComboBox();
			this.AllocsGroupBox.SuspendLayout();
			this.ProductsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// Startlabel
			// 
			resources.ApplyResources(this.Startlabel, "Startlabel");
			this.Startlabel.Name = "Startlabel";
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.Checked = false;
			resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.CloseUp += new System.EventHandler(this.StartdateTimePicker_CloseUp);
			this.dateTimePickerStart.Leave += new System.EventHandler(this.CheckArrDate_Leave);
			// 
			// dateTimePickerEnd
			// 
			resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.dateTimePickerEnd.CloseUp += new System.EventHandler(this.EnddateTimePicker_CloseUp);
			this.dateTimePickerEnd.Leave += new System.EventHandler(this.CheckArrDate_Leave);
			// 
			// Deletebutton
			// 
			resources.ApplyResources(this.Deletebutton, "Deletebutton");
			this.Deletebutton.Name = "Deletebutton";
			this.Deletebutton.Click += new System.EventHandler(this.Deletebutton_Click);
			this.Deletebutton.MouseEnter += new System.EventHandler(this.Deletebutton_MouseEnter);
			// 
			// NewAlloclistView
			// 
			this.NewAlloclistView.AllowColumnReorder = true;
			resources.ApplyResources(this.NewAlloclistView, "NewAlloclistView");
			this.NewAlloclistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NRmNamecolumnHeader,
            this.NRmDesccolumnHeader});
			this.NewAlloclistView.FullRowSelect = true;
			this.NewAlloclistView.GridLines = true;
			this.NewAlloclistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.NewAlloclistView.HideSelection = false;
			this.NewAlloclistView.Name = "NewAlloclistView";
			this.NewAlloclistView.UseCompatibleStateImageBehavior = false;
			this.NewAlloclistView.View = System.Windows.Forms.View.Details;
			this.NewAlloclistView.SelectedIndexChanged += new System.EventHandler(this.NewAlloclistView_SelectedIndexChanged);
			this.NewAlloclistView.MouseEnter += new System.EventHandler(this.NewAlloclistView_MouseEnter);
			// 
			// NRmNamecolumnHeader
			// 
			resources.ApplyResources(this.NRmNamecolumnHeader, "NRmNamecolumnHeader");
			// 
			// NRmDesccolumnHeader
			// 
			resources.ApplyResources(this.NRmDesccolumnHeader, "NRmDesccolumnHeader");
			// 
			// CurAlloclistView
			// 
			this.CurAlloclistView.AllowColumnReorder = true;
			resources.ApplyResources(this.CurAlloclistView, "CurAlloclistView");
			this.CurAlloclistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumnHeader,
            this.VenueColumnHeader,
            this.CompanyColumnHeader,
            this.CommentColumnHeader,
            this.DateFromColumnHeader,
            this.DateToColumnHeader,
            this.ResetDaysColumnHeader});
			this.CurAlloclistView.FullRowSelect = true;
			this.CurAlloclistView.GridLines = true;
			this.CurAlloclistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.CurAlloclistView.HideSelection = false;
			this.CurAlloclistView.Name = "CurAlloclistView";
			this.CurAlloclistView.UseCompatibleStateImageBehavior = false;
			this.CurAlloclistView.View = System.Windows.Forms.View.Details;
			this.CurAlloclistView.SelectedIndexChanged += new System.EventHandler(this.CurAlloclistView_SelectedIndexChanged);
			this.CurAlloclistView.MouseEnter += new System.EventHandler(this.CurAlloclistView_MouseEnter);
			// 
			// NameColumnHeader
			// 
			resources.ApplyResources(this.NameColumnHeader, "NameColumnHeader");
			// 
			// VenueColumnHeader
			// 
			resources.ApplyResources(this.VenueColumnHeader, "VenueColumnHeader");
			// 
			// CompanyColumnHeader
			// 
			resources.ApplyResources(this.CompanyColumnHeader, "CompanyColumnHeader");
			// 
			// CommentColumnHeader
			// 
			resources.ApplyResources(this.CommentColumnHeader, "CommentColumnHeader");
			// 
			// DateFromColumnHeader
			// 
			resources.ApplyResources(this.DateFromColumnHeader, "DateFromColumnHeader");
			// 
			// DateToColumnHeader
			// 
			resources.ApplyResources(this.DateToColumnHeader, "DateToColumnHeader");
			// 
			// ResetDaysColumnHeader
			// 
			resources.ApplyResources(this.ResetDaysColumnHeader, "ResetDaysColumnHeader");
			// 
			// AllocsGroupBox
			// 
			resources.ApplyResources(this.AllocsGroupBox, "AllocsGroupBox");
			this.AllocsGroupBox.Controls.Add(this.CurAlloclistView);
			this.AllocsGroupBox.Controls.Add(this.Backbutton);
			this.AllocsGroupBox.Controls.Add(this.Deletebutton);
			this.AllocsGroupBox.Name = "AllocsGroupBox";
			this.AllocsGroupBox.TabStop = false;
			// 
			// Backbutton
			// 
			resources.ApplyResources(this.Backbutton, "Backbutton");
			this.Backbutton.Name = "Backbutton";
			this.Backbutton.Click += new System.EventHandler(this.Backbutton_Click);
			// 
			// ProductsGroupBox
			// 
			resources.ApplyResources(this.ProductsGroupBox, "ProductsGroupBox");
            
            this.ProductsGroupBox.Controls.Add(this.textBoxComment);
            this.ProductsGroupBox.Controls.Add(this.label3);
            this.ProductsGroupBox.Controls.Add(this.label20);
            this.ProductsGroupBox.Controls.Add(this.comboBoxCompanies);
            this.ProductsGroupBox.Controls.Add(this.label2);
            this.ProductsGroupBox.Controls.Add(this.radioButtonWeeks);
            this.ProductsGroupBox.Controls.Add(this.radioButtonMonths);
            this.ProductsGroupBox.Controls.Add(this.radioButtonEndDate);
            this.ProductsGroupBox.Controls.Add(this.comboBoxDays);
            this.ProductsGroupBox.Controls.Add(this.comboBoxWeeks);
            this.ProductsGroupBox.Controls.Add(this.comboBoxMonths);
            this.ProductsGroupBox.Controls.Add(this.label1);
            this.ProductsGroupBox.Controls.Add(this.comboBoxResetDays);
			this.ProductsGroupBox.Controls.Add(this.dateTimePickerStart);
			this.ProductsGroupBox.Controls.Add(this.dateTimePickerEnd);
			this.ProductsGroupBox.Controls.Add(this.Allocatebutton);
			this.ProductsGroupBox.Controls.Add(this.NewAlloclistView);
			this.ProductsGroupBox.Controls.Add(this.Startlabel);
			this.ProductsGroupBox.Name = "ProductsGroupBox";
			this.ProductsGroupBox.TabStop = false;
			// 
			// textBoxComment
			// 
			resources.ApplyResources(this.textBoxComment, "textBoxComment");
			this.textBoxComment.Name = "textBoxComment";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// comboBoxCompanies
			// 
			this.comboBoxCompanies.BackColor = System.Drawing.Color.White;
			this.comboBoxCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxCompanies, "comboBoxCompanies");
			this.comboBoxCompanies.FormattingEnabled = true;
			this.comboBoxCompanies.Name = "comboBoxCompanies";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// radioButtonWeeks
			// 
			resources.ApplyResources(this.radioButtonWeeks, "radioButtonWeeks");
			this.radioButtonWeeks.Name = "radioButtonWeeks";
			this.radioButtonWeeks.UseVisualStyleBackColor = true;
			this.radioButtonWeeks.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
			// 
			// radioButtonMonths
			// 
			resources.ApplyResources(this.radioButtonMonths, "radioButtonMonths");
			this.radioButtonMonths.Name = "radioButtonMonths";
			this.radioButtonMonths.UseVisualStyleBackColor = true;
			this.radioButtonMonths.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
			// 
			// radioButtonEndDate
			// 
			resources.ApplyResources(this.radioButtonEndDate, "radioButtonEndDate");
			this.radioButtonEndDate.Checked = true;
			this.radioButtonEndDate.Name = "radioButtonEndDate";
			this.radioButtonEndDate.TabStop = true;
			this.radioButtonEndDate.UseVisualStyleBackColor = true;
			this.radioButtonEndDate.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
			// 
			// comboBoxDays
			// 
			this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxDays, "comboBoxDays");
			this.comboBoxDays.FormattingEnabled = true;
			this.comboBoxDays.Name = "comboBoxDays";
			// 
			// comboBoxWeeks
			// 
			this.comboBoxWeeks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxWeeks, "comboBoxWeeks");
			this.comboBoxWeeks.FormattingEnabled = true;
			this.comboBoxWeeks.Name = "comboBoxWeeks";
			// 
			// comboBoxMonths
			// 
			this.comboBoxMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxMonths, "comboBoxMonths");
			this.comboBoxMonths.FormattingEnabled = true;
			this.comboBoxMonths.Name = "comboBoxMonths";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBoxResetDays
			// 
			this.comboBoxResetDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxResetDays, "comboBoxResetDays");
			this.comboBoxResetDays.FormattingEnabled = true;
			this.comboBoxResetDays.Name = "comboBoxResetDays";
			// 
			// Allocatebutton
			// 
			resources.ApplyResources(this.Allocatebutton, "Allocatebutton");
			this.Allocatebutton.Name = "Allocatebutton";
			this.Allocatebutton.Click += new System.EventHandler(this.Allocatebutton_Click);
			this.Allocatebutton.MouseEnter += new System.EventHandler(this.Allocatebutton_MouseEnter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// comboBoxVenues
			// 
			this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxVenues, "comboBoxVenues");
			this.comboBoxVenues.FormattingEnabled = true;
			this.comboBoxVenues.Name = "comboBoxVenues";
			this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
			// 
			// SulAllocForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.AllocsGroupBox);
			this.Controls.Add(this.ProductsGroupBox);
			this.Controls.Add(this.comboBoxVenues);
			this.Controls.Add(this.label4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SulAllocForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.SuhAllocForm_Load);
			this.AllocsGroupBox.ResumeLayout(false);
			this.ProductsGroupBox.ResumeLayout(false);
			this.ProductsGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Refresh Displays

		#region NewAllocRefresh
		/// <summary>
		/// Rebuilds the room list from mRooms with one row per room: its name and its room type
		/// name. The ProductID goes in Tag, which Allocatebutton_Click casts back to int.
		/// </summary>
		private void NewAllocRefresh()
		{
			this.Cursor = Cursors.WaitCursor;

			NewAlloclistView.BeginUpdate();

			// Clear Listview
			NewAlloclistView.Items.Clear();

			if (mRooms != null)
			{
				getSelectedVenueID();

				//Loop through Products and add to Listview
				foreach(SdlRoom Room in mRooms) 
				{
					ListViewItem item = new ListViewItem(Room.ProductName);

					item.SubItems.Add(SdlCache.GetRoomTypeName(Room.ProductTypeID));
					item.Tag = Room.ProductID;
					NewAlloclistView.Items.Add(item);
				}
			}

			NewAlloclistView.EndUpdate();

			// The list was just cleared, so nothing is selected;
			// NewAlloclistView_SelectedIndexChanged enables the button again.
			Allocatebutton.Enabled = false;

			this.Cursor = Cursors.Default;
		}
		#endregion

		#region CurAllocRefresh
		/// <summary>
		/// The column order built here is relied on by checkConflicting, which reads subitem 0 as
		/// room info, 1 as venue name, 4 as start date and 5 as end date.
		/// </summary>
		private void CurAllocRefresh()
		{
			splash = new SulWaitDiag("Refreshing Current Allocations","Refreshing");

			this.Cursor = Cursors.WaitCursor;

			CurAlloclistView.BeginUpdate();

			// Clear Listview
			CurAlloclistView.Items.Clear();

			SdlAllocation[] theAllocs = null;
			// If the load fails, theAllocs stays null and the list is left empty.
			if (SdlDefault.AppConfig.LITE2WEB.LoadChannelAllocations(SdlDefault.AppConfig.ChannelID, ref mDataBuffer))
			{
				MemoryStream s = new MemoryStream(mDataBuffer);
				BinaryFormatter f = new BinaryFormatter() { Binder = new ResponseDataBinder() };
				theAllocs = (SdlAllocation[])(f.Deserialize(s));
				s.Close();
			}

			if (theAllocs != null) 
			{
				
				// Build the listview
				foreach(SdlAllocation Alloc in theAllocs) 
				{
					ListViewItem item = new ListViewItem(Alloc.RoomInfo);
					item.SubItems.Add(SdlCache.GetVenueName(Alloc.VenueID));
					item.SubItems.Add(string.IsNullOrEmpty(Alloc.Company) ? "< None >" : Alloc.Company);
					item.SubItems.Add(Alloc.Comment);
					item.SubItems.Add(Alloc.StartDate.ToShortDateString());
					item.SubItems.Add(Alloc.EndDate.ToShortDateString());
					// ResetDays is stored as a negative number and negated for display, e.g. -7
					// shows as "7 Days".
					item.SubItems.Add((Alloc.ResetDays * -1).ToString() + " Days");
					// Deletebutton_Click casts this AllocationID back to int.
					item.Tag = Alloc.AllocationID;
					CurAlloclistView.Items.Add(item);
				}
			}

			CurAlloclistView.EndUpdate();

			Deletebutton.Enabled = false;

			this.Cursor = Cursors.Default;

			splash.kill();
		}
		#endregion

		#endregion

		#region Functions
		#region checkDates
		/// <summary>
		/// Forces the end date to be at least one day after the start, comparing dates only; e.g.
		/// start and end both 10 March gives an end of 11 March.
		/// </summary>
		private void checkDates()
		{
			if (dateTimePickerStart.Value.Date >= dateTimePickerEnd.Value.Date)
			{
				dateTimePickerEnd.Value = dateTimePickerStart.Value.AddDays(1);
			}
		}
		#endregion

		#endregion New Subs

		#region Event Functions
		#region Checks - Controls

		private void CheckArrDate_Leave(object sender, System.EventArgs e)
		{			
			checkDates();
		}



		#endregion Checks - Controls

		/// <summary>
		/// Deletes each selected allocation by the AllocationID in its Tag. It then notifies
		/// listeners and reloads the list, which shows its own wait dialog after this one is
		/// killed.
		/// </summary>
		private void Deletebutton_Click(object sender, System.EventArgs e)
		{
			if (CurAlloclistView.SelectedItems.Count > 0) 
			{
				splash = new SulWaitDiag("Deleting Allocations","Deleting");

				this.Cursor = Cursors.WaitCursor;

				for (int Idx = 0; Idx < CurAlloclistView.SelectedItems.Count ; Idx++)
				{
					SdlDefault.AppConfig.LITE2WEB.DeleteAllocation((int)CurAlloclistView.SelectedItems[Idx].Tag);
				}

				if (callerRefreshFunc != null) callerRefreshFunc(); 

				splash.kill();

				CurAllocRefresh();

				this.Cursor = Cursors.Default;
			}
		}

		private void Backbutton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CurAlloclistView_MouseEnter(object sender, System.EventArgs e)
		{
			CurAlloclistView.Focus();
		}

		private void NewAlloclistView_MouseEnter(object sender, System.EventArgs e)
		{
			NewAlloclistView.Focus();
		}

		/// <summary>
		/// Hovering over the Allocate button moves focus to the room list its selection acts on.
		/// </summary>
		private void Allocatebutton_MouseEnter(object sender, System.EventArgs e)
		{
			NewAlloclistView.Focus();
		}

		/// <summary>
		/// Hovering over the Delete button moves focus to the allocation list it acts on.
		/// </summary>
		private void Deletebutton_MouseEnter(object sender, System.EventArgs e)
		{
			CurAlloclistView.Focus();
		}

		/// <summary>
		/// Any selection change enables the button, even one that leaves nothing selected; Allocate
		/// then loops over zero rooms.
		/// </summary>
		private void NewAlloclistView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Allocatebutton.Enabled = true;
		}

		private void CurAlloclistView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Deletebutton.Enabled = true;
		}

		/// <summary>
		/// Weeks get 1 to 52, months 1 to 12, and reset days "None" followed by 1 to 31. Each reset
		/// index therefore equals its number of days, which Allocatebutton_Click uses directly.
		/// </summary>
		private void SuhAllocForm_Load(object sender, System.EventArgs e)
		{
			// Set the Date values
            dateTimePickerEnd.Value = DateTime.Now.AddDays(1);
			dateTimePickerStart.Value = DateTime.Now;

			// Create Combo boxes
			comboBoxWeeks.BeginUpdate();
			comboBoxMonths.BeginUpdate();
			comboBoxResetDays.BeginUpdate();

			comboBoxWeeks.Items.Clear();
			comboBoxMonths.Items.Clear();
			comboBoxResetDays.Items.Clear();

			comboBoxResetDays.Items.Add("None");
			for (int i=1 ; i<=52 ; i++)
			{
				comboBoxWeeks.Items.Add(i);
				if (i <= 12) 
				{
					comboBoxMonths.Items.Add(i);
				}
				if (i <= 31)
				{
					// Produces entries such as "1 day " and "2 days ", with a trailing space.
					comboBoxResetDays.Items.Add(i + (i == 1 ? " day " : " days "));
				}
				
			}
			comboBoxWeeks.SelectedIndex = 0;
			comboBoxMonths.SelectedIndex = 0;
			// Index 7 is "7 days", because index 0 is "None".
			comboBoxResetDays.SelectedIndex = 7;
			
			comboBoxWeeks.EndUpdate();
			comboBoxMonths.EndUpdate();
			comboBoxResetDays.EndUpdate();

			// Run last: selecting the active venue raises comboBoxVenues_SelectedIndexChanged,
			// which loads that venue's rooms.
			loadComboBoxes();
		}

		private void StartdateTimePicker_CloseUp(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void EnddateTimePicker_CloseUp(object sender, System.EventArgs e)
		{
			checkDates();
		}

		#endregion Event Functions

		/// <summary>
		/// Does nothing without a valid venue. A single SdlAllocation object is reused for every
		/// room and repeat, so each field is set again on each pass before saving.
		/// </summary>
		private void Allocatebutton_Click(object sender, System.EventArgs e)
		{
			// Check Venue has been selected
			int iVenue = getSelectedVenueID();
			if (iVenue <= 0) {
				return;
			}

			splash = new SulWaitDiag("Allocating","Allocating");
	
			this.Cursor = Cursors.WaitCursor;

			// Get Company details
			string companyName = getSelectedCompany();

			// Create allocation record
			SdlAllocation alloc = new SdlAllocation();
			for (int i=0; i <NewAlloclistView.SelectedItems.Count ; i++)
			{
				// Each record is sent with AllocationID -1.
				alloc.AllocationID = -1;
				alloc.ProductID = (int)NewAlloclistView.SelectedItems[i].Tag;
				// Builds "name - type", the same text CurAllocRefresh shows in column 0 from
				// RoomInfo, which checkConflicting compares.
				alloc.RoomInfo = NewAlloclistView.SelectedItems[i].SubItems[0].Text + " - "  + NewAlloclistView.SelectedItems[i].SubItems[1].Text;
				alloc.VenueID = iVenue;
				alloc.StartDate = dateTimePickerStart.Value.Date;
				// E.g. "7 days" (index 7) stores -7; "None" stores 0.
				alloc.ResetDays = comboBoxResetDays.SelectedIndex * -1;
				alloc.Comment = textBoxComment.Text.Trim();
				alloc.Company = companyName;

				// Set EndDate for allocation
				if (radioButtonEndDate.Checked)
				{
					alloc.EndDate = dateTimePickerEnd.Value.Date;
					saveAlloc(alloc);
				}
				else
				{
					// comboBoxDays index 0 means one day, so start 1 March with item 3 (index 2)
					// gives an end of 4 March.
					alloc.EndDate = alloc.StartDate.AddDays(comboBoxDays.SelectedIndex + 1).Date;
					if (radioButtonWeeks.Checked)
					{
						// Set the end date and save the allocation
						for (int j=0 ; j <= comboBoxWeeks.SelectedIndex ; j++)
						{
							alloc.AllocationID = -1;
							if (j > 0) 
							{
								alloc.StartDate = alloc.StartDate.AddDays(7);
								alloc.EndDate = alloc.EndDate.AddDays(7);
							}
							saveAlloc(alloc);
						}
					}
					else if (radioButtonMonths.Checked)
					{
						// Set the end date and save the allocation
						for (int j=0 ; j <= comboBoxMonths.SelectedIndex ; j++)
						{
							alloc.AllocationID = -1;
							if (j > 0) 
							{
								// Each month is computed from the picker's start date, not the
								// previous record. AddMonths clamps to the month's end, so a start
								// of 31 January gives 28 or 29 February and then 31 March.
								alloc.StartDate = dateTimePickerStart.Value.Date.AddMonths(j);
								alloc.EndDate = alloc.StartDate.AddDays(comboBoxDays.SelectedIndex + 1).Date;
							}
							saveAlloc(alloc);
						}
					}
				}
			}

			if (callerRefreshFunc != null) callerRefreshFunc();

			splash.kill();

			CurAllocRefresh();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// This function check that the allocation can be created.
		/// </summary>
		private bool checkConflicting(SPMS2CRS.SdlAllocation pAlloc)
		{
			// Compares only against rows shown in CurAlloclistView; records inserted earlier in
			// the same click are not there yet, since CurAllocRefresh runs after the loop.
			if ((NewAlloclistView.SelectedItems.Count > 0) && (CurAlloclistView.Items != null))
			{
				string thisVenueName = SdlCache.GetVenueName(pAlloc.VenueID);
				foreach (ListViewItem viewItem in CurAlloclistView.Items)
				{
					if ((viewItem.SubItems[1].Text.Trim() == thisVenueName.Trim()) && (viewItem.SubItems[0].Text == pAlloc.RoomInfo) ){
						// Check bookings
						if ((Convert.ToDateTime(viewItem.SubItems[5].Text) > pAlloc.StartDate.Date) && (Convert.ToDateTime(viewItem.SubItems[4].Text)  < pAlloc.EndDate.Date))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		private void saveAlloc(SPMS2CRS.SdlAllocation pAlloc)
		{
			// A conflicting record is skipped without any message to the user.
			if ( checkConflicting(pAlloc) == true)
			{
				//bad date attempt, stop
				return;
			} 

			// save alloc
			// Create a memory stream to hold the Serialized Object
			MemoryStream s = new MemoryStream();

			// Create a new instance of the BinaryFormatter class
			BinaryFormatter f = new BinaryFormatter();

			// Save the alloc to the binary format
			f.Serialize(s, pAlloc);
			// The insert receives the serialised bytes through the shared buffer.
			mDataBuffer = s.ToArray();
			s.Close();

			SdlDefault.AppConfig.LITE2WEB.InsertAllocation(mDataBuffer);
		}

		/// <summary>
		/// Public. Venues come from SdlCache with the active venue preselected. Accounts are loaded
		/// for AppConfig.ActiveVenueID, not for the venue chosen in the combo.
		/// </summary>
		public void loadComboBoxes()
		{
			bool LiteChannel = SdlDefault.AppConfig.ActiveChannel.IsLiteChannel;

			this.Cursor = Cursors.WaitCursor;

			#region Load Venues combo box			
			comboBoxVenues.BeginUpdate();

			comboBoxVenues.Items.Clear();
			if (SdlCache.Venues != null)
			{
				for(int i = 0; i < SdlCache.Venues.Length; i++)
				{
					// ComboBoxItem is assigned field by field without new, so it is a struct. Each
					// Items.Add boxes a copy, which lets the same variable be reused below.
					SdlDefault.AppConfig.ComboBoxItem item;
					item.ID = SdlCache.Venues[i].VenueID;
					item.DisplayText = SdlCache.Venues[i].Name;

					comboBoxVenues.Items.Add(item);

					if(SdlCache.Venues[i].VenueID == SdlDefault.AppConfig.ActiveVenueID) 
					{
						// Selection works by value equality of the struct, which finds the copy
						// that was just added.
						comboBoxVenues.SelectedItem = item;
					}
				}
			}
			comboBoxVenues.EndUpdate();
			#endregion

			#region Load Accounts combo box
			SdlAccount[] theAccounts = null;
			// If the load fails, only the "< None >" entry is offered.
			if (SdlDefault.AppConfig.LITE2WEB.LoadAllAccounts( LiteChannel, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID, out mDataBuffer))
			{
				MemoryStream s = new MemoryStream(mDataBuffer);
				BinaryFormatter f = new BinaryFormatter() { Binder = new ResponseDataBinder() };
				theAccounts = (SdlAccount[])(f.Deserialize(s));
			}

			comboBoxCompanies.BeginUpdate();
			comboBoxCompanies.Items.Clear();

			SdlDefault.AppConfig.ComboBoxItem none;
			none.ID = -1;
			none.DisplayText = "< None >";
			comboBoxCompanies.Items.Add(none);
			comboBoxCompanies.SelectedItem = none;
			if (theAccounts != null)
			{
				foreach(SdlAccount acc in theAccounts)
				{
					// Reusing none is safe because each Add stored its own boxed copy.
					none.ID = acc.Row_AccountID;
					none.DisplayText = acc.CompanyName;
					comboBoxCompanies.Items.Add(none);
				}
			}
			comboBoxCompanies.EndUpdate();
			#endregion

			this.Cursor = Cursors.Default;
		}

		private int getSelectedVenueID()
		{
			if (comboBoxVenues.SelectedItem == null)
			{
				// Callers treat any value of 0 or less as no venue.
				return -1;
			}
			else
			{
				return ((SdlDefault.AppConfig.ComboBoxItem)(comboBoxVenues.SelectedItem)).ID;
			}
		}

		private string getSelectedVenueName()
		{
			if (comboBoxVenues.SelectedItem == null)
			{
				return "";
			}
			else
			{
				return ((SdlDefault.AppConfig.ComboBoxItem)(comboBoxVenues.SelectedItem)).DisplayText;
			}
		}

		private string getSelectedCompany()
		{
			if (comboBoxCompanies.SelectedItem == null)
			{
				return "";
			}
			else
			{
				// The "< None >" entry yields an empty company name; any name containing that text
				// would also lose it.
				return ((SdlDefault.AppConfig.ComboBoxItem)(comboBoxCompanies.SelectedItem)).DisplayText.Replace("< None >","");
			}
		}

		/// <summary>
		/// Disables both group boxes while the rooms load. With no valid venue it returns early and
		/// leaves them disabled.
		/// </summary>
		private void comboBoxVenues_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clear rooms
			mRooms = null;
			AllocsGroupBox.Enabled = ProductsGroupBox.Enabled = false;
			
			// Get Venue number
			int iVenue = getSelectedVenueID();

			// Exit if Venue not selected
			if (iVenue <= 0) return;

			// On failure mRooms stays null and the room list is emptied.
			if (SdlDefault.AppConfig.LITE2WEB.LoadRooms(iVenue, SdlDefault.AppConfig.ActiveChannel.ChannelID, ref mDataBuffer))
			{
				MemoryStream s = new MemoryStream(mDataBuffer);
				BinaryFormatter f = new BinaryFormatter() { Binder = new ResponseDataBinder() };
				mRooms = (SdlRoom[])(f.Deserialize(s));
				s.Close();
			}

			NewAllocRefresh();

			// Renable controls
			AllocsGroupBox.Enabled = ProductsGroupBox.Enabled = true;
		}

		/// <summary>
		/// Handles all three radio buttons, so it runs for both the unchecked and the checked
		/// button on each switch. Days offers 1 to 7 in weekly mode and 1 to 31 in monthly mode,
		/// reset to 1 each time. In end-date mode it is only disabled.
		/// </summary>
		private void radioButtonEnd_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePickerEnd.Enabled = radioButtonEndDate.Checked;
			comboBoxMonths.Enabled = radioButtonMonths.Checked;
			comboBoxWeeks.Enabled = radioButtonWeeks.Checked;
			comboBoxDays.Enabled = !radioButtonEndDate.Checked;

			if (radioButtonWeeks.Checked) 
			{
				comboBoxDays.BeginUpdate();
				comboBoxDays.Items.Clear();
				for (int i=1 ; i<=7 ; i++)
				{
					comboBoxDays.Items.Add(i);
				}
				comboBoxDays.SelectedIndex = 0;
				comboBoxDays.EndUpdate();
			}
			else if (radioButtonMonths.Checked) 
			{
				comboBoxDays.BeginUpdate();
				comboBoxDays.Items.Clear();
				for (int i=1 ; i<=31 ; i++)
				{
					comboBoxDays.Items.Add(i);
				}
				comboBoxDays.SelectedIndex = 0;
				comboBoxDays.EndUpdate();
			}
		}
	}
}
