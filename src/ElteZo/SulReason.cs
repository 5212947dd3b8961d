/*
 * Shows the caller's prompt above a multiline reason box of at most 250 characters. OK clears
 * mCancel in its click handler and also closes the dialog through its DialogResult. ReasonString
 * reads the box text directly, whichever button was used.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	/// Asks the reason for a reversal or a cancellation. Cancel stays true unless the user presses OK.
	/// </summary>
	public class SulReason : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label PromptLabel;
		private System.Windows.Forms.TextBox ReasonTextBox;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CancelDialogButton;
		private bool mCancel = true;

		public bool Cancel {get {return mCancel;}}
		public string ReasonString {get {return ReasonTextBox.Text;}}

		public SulReason(string pPrompt)
		{
			InitializeComponent();
			PromptLabel.Text = pPrompt;
		}

		private void InitializeComponent()
		{
			this.PromptLabel = new System.Windows.Forms.Label();
			this.ReasonTextBox = new System.Windows.Forms.TextBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PromptLabel
			// 
			this.PromptLabel.AutoSize = true;
			this.PromptLabel.Location = new System.Drawing.Point(12, 12);
			this.PromptLabel.Name = "PromptLabel";
			// 
			// ReasonTextBox
			// 
			this.ReasonTextBox.Location = new System.Drawing.Point(12, 36);
			this.ReasonTextBox.MaxLength = 250;
			this.ReasonTextBox.Multiline = true;
			this.ReasonTextBox.Name = "ReasonTextBox";
			this.ReasonTextBox.Size = new System.Drawing.Size(376, 60);
			this.ReasonTextBox.TabIndex = 0;
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(232, 106);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(313, 106);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 2;
			this.CancelDialogButton.Text = "Cancel";
			// 
			// SulReason
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(400, 143);
			this.Controls.Add(this.PromptLabel);
			this.Controls.Add(this.ReasonTextBox);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulReason";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reason";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			mCancel = false;
		}
	}
}
