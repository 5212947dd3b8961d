/*
 * A modal dialog for choosing a month, a year and a link-days option. The constructor fills the
 * month list from the current culture and preselects today's month and year. Import copies the
 * choices into SelectedDate, sets mIsValid and closes with OK. Cancel closes without touching
 * SelectedDate, so mIsValid stays false.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	/// Asks for the month (and year) whose rates are imported into the month shown.
	/// </summary>
	public class SulMonthYear : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label MonthLabel;
		private System.Windows.Forms.ComboBox MonthCombo;
		private System.Windows.Forms.NumericUpDown YearUpDown;
		private System.Windows.Forms.CheckBox LinkDaysCheckBox;
		private System.Windows.Forms.Button ImportButton;
		private System.Windows.Forms.Button CancelDialogButton;
		private dateStruct mSelectedDate;
		public dateStruct SelectedDate {get {return mSelectedDate;}}
		public struct dateStruct
		{
			public int mMonth;
			public int mYear;
			public bool mIsValid;
			public bool mLinkDays;
		}

		public SulMonthYear()
		{
			InitializeComponent();
			MonthCombo.Items.AddRange(CultureInfo.CurrentCulture.DateTimeFormat.MonthNames);
			// MonthNames has 13 entries. Dropping the thirteenth leaves twelve, so the list index
			// plus one is the month number, which ImportButton_Click relies on.
			MonthCombo.Items.RemoveAt(12);
			MonthCombo.SelectedIndex = DateTime.Today.Month - 1;
			YearUpDown.Value = DateTime.Today.Year;
		}

		private void InitializeComponent()
		{
			this.MonthLabel = new System.Windows.Forms.Label();
			this.MonthCombo = new System.Windows.Forms.ComboBox();
			this.YearUpDown = new System.Windows.Forms.NumericUpDown();
			this.LinkDaysCheckBox = new System.Windows.Forms.CheckBox();
			this.ImportButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.YearUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// MonthLabel
			// 
			this.MonthLabel.AutoSize = true;
			this.MonthLabel.Location = new System.Drawing.Point(12, 15);
			this.MonthLabel.Name = "MonthLabel";
			this.MonthLabel.Text = "Import the rates of";
			// 
			// MonthCombo
			// 
			this.MonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MonthCombo.Location = new System.Drawing.Point(130, 12);
			this.MonthCombo.Name = "MonthCombo";
			this.MonthCombo.Size = new System.Drawing.Size(110, 21);
			this.MonthCombo.TabIndex = 0;
			// 
			// YearUpDown
			// 
			this.YearUpDown.Location = new System.Drawing.Point(246, 12);
			this.YearUpDown.Maximum = 2100;
			this.YearUpDown.Minimum = 2000;
			this.YearUpDown.Name = "YearUpDown";
			this.YearUpDown.Size = new System.Drawing.Size(60, 20);
			this.YearUpDown.TabIndex = 1;
			this.YearUpDown.Value = 2000;
			// 
			// LinkDaysCheckBox
			// 
			this.LinkDaysCheckBox.AutoSize = true;
			this.LinkDaysCheckBox.Location = new System.Drawing.Point(15, 45);
			this.LinkDaysCheckBox.Name = "LinkDaysCheckBox";
			this.LinkDaysCheckBox.TabIndex = 2;
			this.LinkDaysCheckBox.Text = "Link the days of the week";
			// 
			// ImportButton
			// 
			this.ImportButton.Location = new System.Drawing.Point(150, 80);
			this.ImportButton.Name = "ImportButton";
			this.ImportButton.Size = new System.Drawing.Size(75, 25);
			this.ImportButton.TabIndex = 3;
			this.ImportButton.Text = "Import";
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(231, 80);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 4;
			this.CancelDialogButton.Text = "Cancel";
			// 
			// SulMonthYear
			// 
			this.AcceptButton = this.ImportButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(320, 117);
			this.Controls.Add(this.MonthLabel);
			this.Controls.Add(this.MonthCombo);
			this.Controls.Add(this.YearUpDown);
			this.Controls.Add(this.LinkDaysCheckBox);
			this.Controls.Add(this.ImportButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulMonthYear";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Rates";
			((System.ComponentModel.ISupportInitialize)(this.YearUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ImportButton_Click(object sender, System.EventArgs e)
		{
			mSelectedDate.mMonth = MonthCombo.SelectedIndex + 1;
			mSelectedDate.mYear = (int)YearUpDown.Value;
			mSelectedDate.mLinkDays = LinkDaysCheckBox.Checked;
			mSelectedDate.mIsValid = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
