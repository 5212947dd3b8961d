/*
 * Shows the seven per-night prices of a QuickBook.RateVals in text boxes built in a loop. The
 * constructor, the label array and RateVals all use the same index order. OK and Cancel close the
 * dialog through the DialogResult set on each button.
 */
using System;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// A custom rate for the quick booking: the prices a night per guest kind, or per room (unit). OK gives them in RateVals;
	/// Cancel gives DialogResult.Cancel.
	/// </summary>
	public class EditRate : System.Windows.Forms.Form
	{
		private TextBox[] mPriceBoxes;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CancelDialogButton;

		public EditRate(QuickBook.RateVals pRate)
		{
			InitializeComponent();
			// This order must match the label names in InitializeComponent and the indexes read in
			// RateVals.
			decimal[] prices = { pRate.PricePerDaySingle, pRate.PricePerdaySharing, pRate.PricePerDayExtraAdult,
				pRate.PricePerDayChild1, pRate.PricePerDayChild2, pRate.PricePerDayChild3, pRate.PricePerDayUnit };
			for (int i = 0; i < prices.Length; i++)
				mPriceBoxes[i].Text = prices[i].ToString("0.00");
		}

		public QuickBook.RateVals RateVals
		{
			get
			{
				QuickBook.RateVals rate = new QuickBook.RateVals();
				rate.PricePerDaySingle = price(0);
				rate.PricePerdaySharing = price(1);
				rate.PricePerDayExtraAdult = price(2);
				rate.PricePerDayChild1 = price(3);
				rate.PricePerDayChild2 = price(4);
				rate.PricePerDayChild3 = price(5);
				rate.PricePerDayUnit = price(6);
				return rate;
			}
		}

		private decimal price(int pIndex)
		{
			decimal value;
			// Parses with the current culture. Empty, unparsable, zero or negative text gives 0,
			// for example "abc" and "-5" both give 0, while "85.5" gives 85.5.
			return decimal.TryParse(mPriceBoxes[pIndex].Text, out value) && value > 0 ? value : 0;
		}

		private void InitializeComponent()
		{
			string[] names = { "Single adult", "Sharing, per adult", "Extra adult", AppConfig.ActiveVenue.Child1Text,
				AppConfig.ActiveVenue.Child2Text, AppConfig.ActiveVenue.Child3Text, "Unit (per room)" };
			string[] boxNames = { "textBoxSingle", "textBoxSharing", "textBoxExtraAdult", "textBoxChild1", "textBoxChild2", "textBoxChild3", "textBoxUnit" };
			this.mPriceBoxes = new TextBox[names.Length];
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < names.Length; i++)
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new System.Drawing.Point(12, 15 + i * 28);
				label.Text = names[i] + " :";
				this.mPriceBoxes[i] = new TextBox();
				this.mPriceBoxes[i].Location = new System.Drawing.Point(140, 12 + i * 28);
				this.mPriceBoxes[i].Name = boxNames[i];
				this.mPriceBoxes[i].Size = new System.Drawing.Size(100, 20);
				this.mPriceBoxes[i].TabIndex = i;
				this.mPriceBoxes[i].TextAlign = HorizontalAlignment.Right;
				this.Controls.Add(label);
				this.Controls.Add(this.mPriceBoxes[i]);
			}
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(84, 212);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 7;
			this.OkButton.Text = "OK";
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(165, 212);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 8;
			this.CancelDialogButton.Text = "Cancel";
			// 
			// EditRate
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(254, 249);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditRate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Rate";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
