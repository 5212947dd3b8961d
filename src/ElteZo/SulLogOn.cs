/*
 * Lists the active venue's users, loaded from LITE2WEB, by display name. OK stores the chosen user
 * in SdlCache.ActiveUser and closes the form with OK; Cancel or Escape closes it without choosing
 * anyone.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// The log-on: the venue's users; OK makes the chosen one the active user.
	/// </summary>
	public class SulLogOn : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label UserLabel;
		private System.Windows.Forms.ComboBox UserCombo;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CancelDialogButton;
		/// <summary>
		/// This starts as an empty array, so a failed load leaves the combo empty rather than
		/// leaving the field null.
		/// </summary>
		private SdlUser[] mUsers = new SdlUser[0];

		public SulLogOn()
		{
			InitializeComponent();
			Text = "Log On - " + AppConfig.ActiveVenue.Name;
			byte[] dataBuffer = null;
			if (AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref dataBuffer))
				mUsers = DataConverter.Deserialize<SdlUser[]>(dataBuffer);
			foreach (SdlUser user in mUsers)
				UserCombo.Items.Add(user.DisplayName);
			if (UserCombo.Items.Count > 0)
				UserCombo.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.UserLabel = new System.Windows.Forms.Label();
			this.UserCombo = new System.Windows.Forms.ComboBox();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// UserLabel
			// 
			this.UserLabel.AutoSize = true;
			this.UserLabel.Location = new System.Drawing.Point(12, 15);
			this.UserLabel.Name = "UserLabel";
			this.UserLabel.Text = "User";
			// 
			// UserCombo
			// 
			this.UserCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.UserCombo.Location = new System.Drawing.Point(60, 12);
			this.UserCombo.Name = "UserCombo";
			this.UserCombo.Size = new System.Drawing.Size(200, 21);
			this.UserCombo.TabIndex = 0;
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(104, 48);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(185, 48);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 2;
			this.CancelDialogButton.Text = "Cancel";
			// 
			// SulLogOn
			// 
			this.AcceptButton = this.OkButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(274, 85);
			this.Controls.Add(this.UserLabel);
			this.Controls.Add(this.UserCombo);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulLogOn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// With no users loaded, nothing is selected and OK does nothing.
			if (UserCombo.SelectedIndex < 0)
				return;
			// The combo index maps straight into mUsers because both were filled in the same
			// order.
			SdlCache.ActiveUser = mUsers[UserCombo.SelectedIndex];
			DialogResult = DialogResult.OK;
		}
	}
}
