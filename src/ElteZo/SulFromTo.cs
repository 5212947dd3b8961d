/*
 * Dialog that picks one month or an inclusive range of months and leaves the choice in
 * SelectedDate for the caller to read after it closes. Any change to a month or year combo runs
 * checkDates, which pulls the To month up to the From month when it would fall earlier;
 * mIgnoreEvents keeps programmatic combo changes from re-entering that check. Select computes the
 * first day of the From month and the number of months through the To month and marks the result
 * valid; Close records only the link-days choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace ElteZo
{
	public class SulFromTo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.ComboBox FromYearCombo;
		private System.Windows.Forms.ComboBox FromMonthCombo;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem CopyRightMenuItem;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.ComboBox ToYearCombo;
		private System.Windows.Forms.ComboBox ToMonthCombo;
		private System.Windows.Forms.Label FromLabel;
		private System.Windows.Forms.Label ToLabel;
		private CheckBox LinkDaysCheckBox;
		private RadioButton SingleRadioButton;
		private RadioButton RangeRadioButton;
		/// <summary>
		/// Set while code changes the combos itself, so the SelectedIndexChanged handlers skip
		/// checkDates.
		/// </summary>
		private bool mIgnoreEvents;
		private dateStruct mSelectedDate;
		public dateStruct SelectedDate {get {return mSelectedDate;}}
		/// <summary>
		/// mDate is the first day of the From month, mMonths the inclusive month count, and
		/// mIsValid becomes true only through Select.
		/// </summary>
		public struct dateStruct
		{
			public int mMonths;
			public bool mIsValid;
			public bool mLinkDays;
			public DateTime mDate;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SulFromTo(int pMonth, int pYear, string pSelectedYear, int pSelectedMonth)
		{
			InitializeComponent();
			mIgnoreEvents = true;

			DateTime tMonth = new DateTime(pYear, pMonth, 1);
			// The radio texts are format strings whose placeholder receives the month given by
			// pMonth and pYear.
			this.SingleRadioButton.Text = string.Format(this.SingleRadioButton.Text, tMonth.ToString("MMMM yyyy"));
			this.RangeRadioButton.Text = string.Format(this.RangeRadioButton.Text, tMonth.ToString("MMMM yyyy"));
			
			FromYearCombo.Text =pSelectedYear;
			// pSelectedMonth is a zero-based index (0 is January), while the To month defaults to
			// the current month.
			FromMonthCombo.SelectedIndex =pSelectedMonth;
			ToYearCombo.Text = DateTime.Today.Year.ToString();
			ToMonthCombo.SelectedIndex =DateTime.Today.Month -1;
			mSelectedDate.mDate = new DateTime(System.Convert.ToInt32(FromYearCombo.Text), FromMonthCombo.SelectedIndex+1,1);
			mSelectedDate.mMonths = 0;
			mSelectedDate.mIsValid = false;
			mSelectedDate.mLinkDays = false;
			mIgnoreEvents = false;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulFromTo));
			this.CloseButton = new System.Windows.Forms.Button();
			this.FromYearCombo = new System.Windows.Forms.ComboBox();
			this.FromMonthCombo = new System.Windows.Forms.ComboBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.CopyRightMenuItem = new System.Windows.Forms.MenuItem();
			this.SelectButton = new System.Windows.Forms.Button();
			this.ToYearCombo = new System.Windows.Forms.ComboBox();
			this.ToMonthCombo = new System.Windows.Forms.ComboBox();
			this.FromLabel = new System.Windows.Forms.Label();
			this.ToLabel = new System.Windows.Forms.Label();
			this.LinkDaysCheckBox = new System.Windows.Forms.CheckBox();
			this.SingleRadioButton = new System.Windows.Forms.RadioButton();
			this.RangeRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// CloseButton
			// 
			resources.ApplyResources(this.CloseButton, "CloseButton");
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// FromYearCombo
			// 
			this.FromYearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.FromYearCombo, "FromYearCombo");
			this.FromYearCombo.Items.AddRange(new object[] {
															   resources.GetString("FromYearCombo.Items"),
															   resources.GetString("FromYearCombo.Items1"),
															   resources.GetString("FromYearCombo.Items2"),
															   resources.GetString("FromYearCombo.Items3"),
															   resources.GetString("FromYearCombo.Items4"),
															   resources.GetString("FromYearCombo.Items5"),
															   resources.GetString("FromYearCombo.Items6"),
															   resources.GetString("FromYearCombo.Items7"),
															   resources.GetString("FromYearCombo.Items8"),
															   resources.GetString("FromYearCombo.Items9"),
															   resources.GetString("FromYearCombo.Items10"),
															   resources.GetString("FromYearCombo.Items11"),
															   resources.GetString("FromYearCombo.Items12"),
															   resources.GetString("FromYearCombo.Items13"),
															   resources.GetString("FromYearCombo.Items14"),
															   resources.GetString("FromYearCombo.Items15"),
															   resources.GetString("FromYearCombo.Items16"),
															   resources.GetString("FromYearCombo.Items17"),
															   resources.GetString("FromYearCombo.Items18"),
															   resources.GetString("FromYearCombo.Items19"),
															   resources.GetString("FromYearCombo.Items20")});
			this.FromYearCombo.Name = "FromYearCombo";
			this.FromYearCombo.SelectedIndexChanged += new System.EventHandler(this.FromYearCombo_SelectedIndexChanged);
			// 
			// FromMonthCombo
			// 
			this.FromMonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.FromMonthCombo, "FromMonthCombo");
			this.FromMonthCombo.Items.AddRange(new object[] {
																resources.GetString("FromMonthCombo.Items"),
																resources.GetString("FromMonthCombo.Items1"),
																resources.GetString("FromMonthCombo.Items2"),
																resources.GetString("FromMonthCombo.Items3"),
																resources.GetString("FromMonthCombo.Items4"),
																resources.GetString("FromMonthCombo.Items5"),
																resources.GetString("FromMonthCombo.Items6"),
																resources.GetString("FromMonthCombo.Items7"),
																resources.GetString("FromMonthCombo.Items8"),
																resources.GetString("FromMonthCombo.Items9"),
																resources.GetString("FromMonthCombo.Items10"),
																resources.GetString("FromMonthCombo.Items11")});
			this.FromMonthCombo.Name = "FromMonthCombo";
			this.FromMonthCombo.SelectedIndexChanged += new System.EventHandler(this.FromMonthCombo_SelectedIndexChanged);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.CopyRightMenuItem});
			// 
			// CopyRightMenuItem
			// 
			this.CopyRightMenuItem.Index = 0;
			resources.ApplyResources(this.CopyRightMenuItem, "CopyRightMenuItem");
			// 
			// SelectButton
			// 
			resources.ApplyResources(this.SelectButton, "SelectButton");
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// ToYearCombo
			// 
			this.ToYearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ToYearCombo, "ToYearCombo");
			this.ToYearCombo.Items.AddRange(new object[] {
															 resources.GetString("ToYearCombo.Items"),
															 resources.GetString("ToYearCombo.Items1"),
															 resources.GetString("ToYearCombo.Items2"),
															 resources.GetString("ToYearCombo.Items3"),
															 resources.GetString("ToYearCombo.Items4"),
															 resources.GetString("ToYearCombo.Items5"),
															 resources.GetString("ToYearCombo.Items6"),
															 resources.GetString("ToYearCombo.Items7"),
															 resources.GetString("ToYearCombo.Items8"),
															 resources.GetString("ToYearCombo.Items9"),
															 resources.GetString("ToYearCombo.Items10"),
															 resources.GetString("ToYearCombo.Items11"),
															 resources.GetString("ToYearCombo.Items12"),
															 resources.GetString("ToYearCombo.Items13"),
															 resources.GetString("ToYearCombo.Items14"),
															 resources.GetString("ToYearCombo.Items15"),
															 resources.GetString("ToYearCombo.Items16"),
															 resources.GetString("ToYearCombo.Items17"),
															 resources.GetString("ToYearCombo.Items18"),
															 resources.GetString("ToYearCombo.Items19"),
															 resources.GetString("ToYearCombo.Items20")});
			this.ToYearCombo.Name = "ToYearCombo";
			this.ToYearCombo.SelectedIndexChanged += new System.EventHandler(this.ToYearCombo_SelectedIndexChanged);
			// 
			// ToMonthCombo
			// 
			this.ToMonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ToMonthCombo, "ToMonthCombo");
			this.ToMonthCombo.Items.AddRange(new object[] {
															  resources.GetString("ToMonthCombo.Items"),
															  resources.GetString("ToMonthCombo.Items1"),
															  resources.GetString("ToMonthCombo.Items2"),
															  resources.GetString("ToMonthCombo.Items3"),
															  resources.GetString("ToMonthCombo.Items4"),
															  resources.GetString("ToMonthCombo.Items5"),
															  resources.GetString("ToMonthCombo.Items6"),
															  resources.GetString("ToMonthCombo.Items7"),
															  resources.GetString("ToMonthCombo.Items8"),
															  resources.GetString("ToMonthCombo.Items9"),
															  resources.GetString("ToMonthCombo.Items10"),
															  resources.GetString("ToMonthCombo.Items11")});
			this.ToMonthCombo.Name = "ToMonthCombo";
			this.ToMonthCombo.SelectedIndexChanged += new System.EventHandler(this.ToMonthCombo_SelectedIndexChanged);
			// 
			// FromLabel
			// 
			resources.ApplyResources(this.FromLabel, "FromLabel");
			this.FromLabel.Name = "FromLabel";
			// 
			// ToLabel
			// 
			resources.ApplyResources(this.ToLabel, "ToLabel");
			this.ToLabel.Name = "ToLabel";
			// 
			// LinkDaysCheckBox
			// 
			resources.ApplyResources(this.LinkDaysCheckBox, "LinkDaysCheckBox");
			this.LinkDaysCheckBox.Name = "LinkDaysCheckBox";
			// 
			// SingleRadioButton
			// 
			resources.ApplyResources(this.SingleRadioButton, "SingleRadioButton");
			this.SingleRadioButton.Name = "SingleRadioButton";
			this.SingleRadioButton.UseVisualStyleBackColor = true;
			// 
			// RangeRadioButton
			// 
			this.RangeRadioButton.Checked = true;
			resources.ApplyResources(this.RangeRadioButton, "RangeRadioButton");
			this.RangeRadioButton.Name = "RangeRadioButton";
			this.RangeRadioButton.TabStop = true;
			this.RangeRadioButton.UseVisualStyleBackColor = true;
			this.RangeRadioButton.CheckedChanged += new System.EventHandler(this.RangeRadioButton_CheckedChanged);
			// 
			// SulFromTo
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.RangeRadioButton);
			this.Controls.Add(this.SingleRadioButton);
			this.Controls.Add(this.LinkDaysCheckBox);
			this.Controls.Add(this.ToLabel);
			this.Controls.Add(this.FromLabel);
			this.Controls.Add(this.ToYearCombo);
			this.Controls.Add(this.ToMonthCombo);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.FromYearCombo);
			this.Controls.Add(this.FromMonthCombo);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulFromTo";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
		}
		#endregion
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			mSelectedDate.mLinkDays = this.LinkDaysCheckBox.Checked;
			this.Close();
		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			if(this.SingleRadioButton.Checked == true)
			{
				mIgnoreEvents = true;
				// Copies the To selection into From by index, which assumes both year lists hold
				// the same entries in the same order.
				this.FromYearCombo.SelectedIndex = this.ToYearCombo.SelectedIndex;
				this.FromMonthCombo.SelectedIndex = this.ToMonthCombo.SelectedIndex;
				mIgnoreEvents = false;
			}
			// tFromDate holds the To month.
			DateTime tFromDate = new DateTime(System.Convert.ToInt32(ToYearCombo.Text), ToMonthCombo.SelectedIndex+1,1);
			mSelectedDate.mMonths = 0;
			mSelectedDate.mIsValid = true;
			mSelectedDate.mDate = new DateTime(Convert.ToInt32(FromYearCombo.Text),FromMonthCombo.SelectedIndex+1,1);
			// Counts months inclusively, e.g. January to March gives 3 and a single month gives 1.
			for (DateTime tDate = mSelectedDate.mDate; tDate <= tFromDate; tDate = tDate.AddMonths(1))
			{
				mSelectedDate.mMonths++;
			}
			mSelectedDate.mLinkDays = this.LinkDaysCheckBox.Checked;
			this.Close();
		}

		private void FromMonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void ToMonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void FromYearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}

		private void ToYearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			checkDates();
		}
		private void checkDates()
		{
			if (mIgnoreEvents)
			{
				return;
			}
			mIgnoreEvents = true;
			DateTime tFromDate = new DateTime(Convert.ToInt32(FromYearCombo.Text), FromMonthCombo.SelectedIndex + 1, 1);
			DateTime tToDate = new DateTime(Convert.ToInt32(ToYearCombo.Text), ToMonthCombo.SelectedIndex + 1, 1);
			// Example: From June and To March of the same year moves To up to June.
			if (tToDate < tFromDate)
			{
				ToYearCombo.Text = tFromDate.Year.ToString();
				ToMonthCombo.SelectedIndex = tFromDate.Month - 1;
			}
			mIgnoreEvents = false;
		}

		private void RangeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// From combos are usable only in range mode; in single mode Select copies To into
			// them.
			this.FromMonthCombo.Enabled = this.RangeRadioButton.Checked;
			this.FromYearCombo.Enabled = this.RangeRadioButton.Checked;
		}


	}
	
}
