/*
 * Shows the clicked room and the booking details in a dialog. Open, or Enter, closes it with OK;
 * Close, or Escape, closes it with Abort, and the caller acts on that result.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	/// The booking clicked on the calendar: its room and details. Open opens the reservation; Close (Abort) does not.
	/// </summary>
	public class SulCalndrBook : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label DetailsLabel;
		private System.Windows.Forms.Button OpenButton;
		private System.Windows.Forms.Button CloseDialogButton;

		public SulCalndrBook(SuhWhere pWhere)
		{
			InitializeComponent();
			// Each " - " in mDesc starts a new line, and an empty room description drops the
			// brackets.
			DetailsLabel.Text = "Room " + pWhere.mRmName + (String.IsNullOrEmpty(pWhere.mRmDesc) ? "" : " (" + pWhere.mRmDesc + ")")
				+ "\n" + (pWhere.mDesc ?? "").Replace(" - ", "\n");
		}

		private void InitializeComponent()
		{
			this.DetailsLabel = new System.Windows.Forms.Label();
			this.OpenButton = new System.Windows.Forms.Button();
			this.CloseDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// DetailsLabel
			// 
			this.DetailsLabel.AutoSize = true;
			this.DetailsLabel.Location = new System.Drawing.Point(12, 12);
			this.DetailsLabel.Name = "DetailsLabel";
			// 
			// OpenButton
			// 
			this.OpenButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OpenButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OpenButton.Location = new System.Drawing.Point(116, 136);
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.Size = new System.Drawing.Size(75, 23);
			this.OpenButton.TabIndex = 0;
			this.OpenButton.Text = "&Open";
			// 
			// CloseDialogButton
			// 
			this.CloseDialogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseDialogButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.CloseDialogButton.Location = new System.Drawing.Point(197, 136);
			this.CloseDialogButton.Name = "CloseDialogButton";
			this.CloseDialogButton.Size = new System.Drawing.Size(75, 23);
			this.CloseDialogButton.TabIndex = 1;
			this.CloseDialogButton.Text = "&Close";
			// 
			// SulCalndrBook
			// 
			this.AcceptButton = this.OpenButton;
			this.CancelButton = this.CloseDialogButton;
			this.ClientSize = new System.Drawing.Size(284, 171);
			this.Controls.Add(this.DetailsLabel);
			this.Controls.Add(this.OpenButton);
			this.Controls.Add(this.CloseDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SulCalndrBook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reservation";
			this.ControlBox = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
