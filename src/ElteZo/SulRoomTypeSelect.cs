/*
 * Fills a drop-down with an entry of ID -1, then every listed ID except the source. Each entry is
 * named through SdlCache as a room type or a product, depending on isAccom, and the first entry is
 * preselected. Both buttons close the dialog through their DialogResult, and ID reads the chosen
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	/// Asks for the room type (or product) that a room type's rates are copied to; -1 means all of them.
	/// </summary>
	public class SulRoomTypeSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label TargetLabel;
		private System.Windows.Forms.ComboBox TargetCombo;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelDialogButton;

		public int ID
		{
			get { return ((AppConfig.ComboBoxItem)TargetCombo.SelectedItem).ID; }
		}

		public SulRoomTypeSelect(int sourceID, bool isAccom, List<int> ids)
		{
			InitializeComponent();
			// Fields are assigned without new, so ComboBoxItem is a struct. Each Add stores its
			// own copy, and reusing item in the loop leaves earlier entries unchanged.
			AppConfig.ComboBoxItem item;
			item.ID = -1;
			item.DisplayText = isAccom ? "All room types" : "All products";
			TargetCombo.Items.Add(item);
			foreach (int id in ids)
			{
				if (id == sourceID)
					continue;
				item.ID = id;
				item.DisplayText = isAccom ? SdlCache.GetRoomTypeName(id) : SdlCache.GetProductName(id);
				TargetCombo.Items.Add(item);
			}
			TargetCombo.SelectedIndex = 0;
			TargetLabel.Text = "Copy the rates of " + (isAccom ? SdlCache.GetRoomTypeName(sourceID) : SdlCache.GetProductName(sourceID)) + " to:";
		}

		private void InitializeComponent()
		{
			this.TargetLabel = new System.Windows.Forms.Label();
			this.TargetCombo = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TargetLabel
			// 
			this.TargetLabel.AutoSize = true;
			this.TargetLabel.Location = new System.Drawing.Point(12, 12);
			this.TargetLabel.Name = "TargetLabel";
			// 
			// TargetCombo
			// 
			this.TargetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TargetCombo.Location = new System.Drawing.Point(12, 36);
			this.TargetCombo.Name = "TargetCombo";
			this.TargetCombo.Size = new System.Drawing.Size(256, 21);
			this.TargetCombo.TabIndex = 0;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(112, 72);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// CancelDialogButton
			// 
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(193, 72);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 2;
			this.CancelDialogButton.Text = "Cancel";
			// 
			// SulRoomTypeSelect
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(280, 109);
			this.Controls.Add(this.TargetLabel);
			this.Controls.Add(this.TargetCombo);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulRoomTypeSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Rates";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
