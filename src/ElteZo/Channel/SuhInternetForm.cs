/*
 * Lists the cached active rate names as check boxes, ticked where IsInternet is set, and on Save
 * uploads each one whose tick now differs, then reloads the rate name cache.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	/// Internet real-time: which of the venue's active rate names are offered on the internet (SdhRateName.IsInternet).
	/// </summary>
	public class SuhInternetForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox checkedListBoxRates;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private SdhRateName[] mRateNames;

		public SuhInternetForm()
		{
			InitializeComponent();
			// mRateNames keeps the same order as the list items, so index i in buttonSave_Click
			// matches row i; a null cache gives an empty list.
			mRateNames = Array.FindAll(SdlCache.RateNames ?? new SdhRateName[0], r => r.IsActive);
			foreach (SdhRateName rate in mRateNames)
				checkedListBoxRates.Items.Add(new AppConfig.ComboBoxItem { ID = rate.RateNameID, DisplayText = rate.Name }, rate.IsInternet);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.checkedListBoxRates = new System.Windows.Forms.CheckedListBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Rates offered on the internet in real time:";
			// 
			// checkedListBoxRates
			// 
			this.checkedListBoxRates.CheckOnClick = true;
			this.checkedListBoxRates.Location = new System.Drawing.Point(12, 34);
			this.checkedListBoxRates.Name = "checkedListBoxRates";
			this.checkedListBoxRates.Size = new System.Drawing.Size(306, 184);
			this.checkedListBoxRates.TabIndex = 0;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(162, 228);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 25);
			this.buttonSave.TabIndex = 1;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(243, 228);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// SuhInternetForm
			// 
			this.AcceptButton = this.buttonSave;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(330, 265);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkedListBoxRates);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SuhInternetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Internet Real - Time";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>Uploads the rate names whose internet offer changed.</summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < mRateNames.Length; i++)
			{
				if (mRateNames[i].IsInternet == checkedListBoxRates.GetItemChecked(i))
					continue;
				// Only names whose tick changed reach this point, so only they are flagged and
				// uploaded.
				mRateNames[i].IsInternet = !mRateNames[i].IsInternet;
				mRateNames[i].HasChanged = true;
				AppConfig.LITE2WEB.UploadRateName(DataConverter.Serialize(mRateNames[i]));
			}
			SdlCache.ReloadRateNames();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
