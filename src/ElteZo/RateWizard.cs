/*
 * Runs a wizard that either adds a new month rate or picks an existing one, then edits its monthly
 * values in the SulMonthRates control and saves them. doStep drives the flow. mStep counts from 0:
 * step 1 picks Add or Change, step 2 lists rates and is skipped in Add mode, and step 3 shows the
 * editor. Stepping past step 3 calls doFinish, which saves. From the step-2 list the user can also
 * activate or deactivate a rate, make it the venue default, or clear the default. Each such action
 * updates SdlCache, pushes the change through AppConfig.LITE2WEB, and then rebuilds the list with
 * loadRates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SPMS2CRS;
using Elegant.Ui;
using SdlDefault;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace ElteZo
{
	public class RateWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tells doStep whether to add or subtract one from mStep.
		/// </summary>
		private enum StepDirection {Back, Forward}
		/// <summary>
		/// mStep is 0 until initialise moves to step 1. mPrevStep lets steps 2 and 3 see which step
		/// the user came from.
		/// </summary>
		private int mStep = 0, mPrevStep = 0;
		/// <summary>
		/// Reaching this step number saves the rate instead of showing a page.
		/// </summary>
		private readonly int mLastStep = 4;
		private System.Windows.Forms.Button NextButton;
		private System.Windows.Forms.Button BackButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.GroupBox OptionGroupBox;
		private System.Windows.Forms.RadioButton ChangeRadioButton;
		private System.Windows.Forms.RadioButton AddRadioButton;
		private System.Windows.Forms.ListView RateListView;
		private System.Windows.Forms.ColumnHeader PeriodName;
		private System.Windows.Forms.ColumnHeader PeriodDescription;
        private SulMonthRates SulMonthRates;
		private System.Windows.Forms.ListView ProductTypeListView;
		private System.Windows.Forms.ColumnHeader ProdName;
		private System.Windows.Forms.ColumnHeader ProdDescription;
		private System.Windows.Forms.ListView ProductListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button DeActivateButton;
        private System.Windows.Forms.Button DefaultRateButton;
		private System.Windows.Forms.Button ActivateButton;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.Button DeSelectButton;
        private System.Windows.Forms.CheckBox ViewDeletedCheckBox;
        private System.Windows.Forms.CheckBox CustomRateDefaultCheckBox;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true, step 3 adds every cached room type to the editor and loads its data.
        /// </summary>
        private bool mIsAccom = true;

		public RateWizard()
		{
			InitializeComponent();
		}

		public RateWizard(bool pIsAccom)
		{
			InitializeComponent();
            mIsAccom = pIsAccom;
		}

        private void RateWizard_Load(object sender, System.EventArgs e)
        {
            // With no room types there is nothing to rate, so the form reports the error and
            // closes before initialise runs.
            if (SdlCache.RoomTypes == null || SdlCache.RoomTypes.Length == 0)
            {
                MessageBox.Show(this, "No Room Types found !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            initialise();
        }

		public void initialise()
		{
			// The size is set first because getLeft and getTop measure against the form's current
			// Width and Height.
			this.Size = new Size(705, 600);
			RateListView.Location = new Point(getLeft(RateListView.Width), getTop(RateListView.Height));
            OptionGroupBox.Location = new Point(getLeft(OptionGroupBox.Width), getTop(OptionGroupBox.Height));
			// Both product lists take RateListView's size for centring, so all three lists share
			// one position.
			ProductTypeListView.Location = new Point(getLeft(RateListView.Width), getTop(RateListView.Height));
			ProductListView.Location = new Point(getLeft(RateListView.Width), getTop(RateListView.Height));

			// This overrides the designer's default of AddRadioButton checked, so the wizard opens
			// in Change mode.
			ChangeRadioButton.Checked = true;

			// Moves from step 0 to step 1.
			doStep(StepDirection.Forward);
		}

		private int getLeft(int pWidth)
		{
			// Centres horizontally; for example, a form Width of 705 and pWidth of 400 give 352 -
			// 200 = 152.
			return (this.Width / 2) - (pWidth / 2);
		}

		private int getTop(int pHeight)
		{
            // The expression reduces to CloseButton.Top / 2 - pHeight / 2, which centres the
            // control in the space above the Close button; for example, Top 520 and height 300
            // give 260 - 150 = 110.
            return ((this.Height - (this.Height - CloseButton.Top)) / 2) - (pHeight / 2);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateWizard));
            this.NextButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OptionGroupBox = new System.Windows.Forms.GroupBox();
            this.ChangeRadioButton = new System.Windows.Forms.RadioButton();
            this.AddRadioButton = new System.Windows.Forms.RadioButton();
            this.RateListView = new System.Windows.Forms.ListView();
            this.PeriodName = new System.Windows.Forms.ColumnHeader();
            this.PeriodDescription = new System.Windows.Forms.ColumnHeader();
            this.ProductTypeListView = new System.Windows.Forms.ListView();
            this.ProdName = new System.Windows.Forms.ColumnHeader();
            this.ProdDescription = new System.Windows.Forms.ColumnHeader();
            this.ProductListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.DeActivateButton = new System.Windows.Forms.Button();
            this.DefaultRateButton = new System.Windows.Forms.Button();
            this.ActivateButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.DeSelectButton = new System.Windows.Forms.Button();
            this.ViewDeletedCheckBox = new System.Windows.Forms.CheckBox();
            this.SulMonthRates = new ElteZo.SulMonthRates();
            this.CustomRateDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.OptionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // NextButton
            // 
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.Name = "NextButton";
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.Name = "BackButton";
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OptionGroupBox
            // 
            this.OptionGroupBox.Controls.Add(this.ChangeRadioButton);
            this.OptionGroupBox.Controls.Add(this.AddRadioButton);
            resources.ApplyResources(this.OptionGroupBox, "OptionGroupBox");
            this.OptionGroupBox.Name = "OptionGroupBox";
            this.OptionGroupBox.TabStop = false;
            // 
            // ChangeRadioButton
            // 
            resources.ApplyResources(this.ChangeRadioButton, "ChangeRadioButton");
            this.ChangeRadioButton.Name = "ChangeRadioButton";
            // 
            // AddRadioButton
            // 
            this.AddRadioButton.Checked = true;
            resources.ApplyResources(this.AddRadioButton, "AddRadioButton");
            this.AddRadioButton.Name = "AddRadioButton";
            this.AddRadioButton.TabStop = true;
            // 
            // RateListView
            // 
            this.RateListView.AllowColumnReorder = true;
            this.RateListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PeriodName,
            this.PeriodDescription});
            this.RateListView.FullRowSelect = true;
            this.RateListView.GridLines = true;
            this.RateListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.RateListView.HideSelection = false;
            resources.ApplyResources(this.RateListView, "RateListView");
            this.RateListView.MultiSelect = false;
            this.RateListView.Name = "RateListView";
            this.RateListView.UseCompatibleStateImageBehavior = false;
            this.RateListView.View = System.Windows.Forms.View.Details;
            this.RateListView.SelectedIndexChanged += new System.EventHandler(this.RateListView_SelectedIndexChanged);
            // 
            // PeriodName
            // 
            resources.ApplyResources(this.PeriodName, "PeriodName");
            // 
            // PeriodDescription
            // 
            resources.ApplyResources(this.PeriodDescription, "PeriodDescription");
            // 
            // ProductTypeListView
            // 
            this.ProductTypeListView.AllowColumnReorder = true;
            this.ProductTypeListView.CheckBoxes = true;
            this.ProductTypeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProdName,
            this.ProdDescription});
            this.ProductTypeListView.FullRowSelect = true;
            this.ProductTypeListView.GridLines = true;
            this.ProductTypeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ProductTypeListView.HideSelection = false;
            resources.ApplyResources(this.ProductTypeListView, "ProductTypeListView");
            this.ProductTypeListView.Name = "ProductTypeListView";
            this.ProductTypeListView.UseCompatibleStateImageBehavior = false;
            this.ProductTypeListView.View = System.Windows.Forms.View.Details;
            // 
            // ProdName
            // 
            resources.ApplyResources(this.ProdName, "ProdName");
            // 
            // ProdDescription
            // 
            resources.ApplyResources(this.ProdDescription, "ProdDescription");
            // 
            // ProductListView
            // 
            this.ProductListView.AllowColumnReorder = true;
            this.ProductListView.CheckBoxes = true;
            this.ProductListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ProductListView.FullRowSelect = true;
            this.ProductListView.GridLines = true;
            this.ProductListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ProductListView.HideSelection = false;
            resources.ApplyResources(this.ProductListView, "ProductListView");
            this.ProductListView.Name = "ProductListView";
            this.ProductListView.UseCompatibleStateImageBehavior = false;
            this.ProductListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // DeActivateButton
            // 
            resources.ApplyResources(this.DeActivateButton, "DeActivateButton");
            this.DeActivateButton.Name = "DeActivateButton";
            this.DeActivateButton.Click += new System.EventHandler(this.DeActivateButton_Click);
            // 
            // DefaultRateButton
            // 
            resources.ApplyResources(this.DefaultRateButton, "DefaultRateButton");
            this.DefaultRateButton.Name = "DefaultRateButton";
            this.DefaultRateButton.Click += new System.EventHandler(this.ReserDefaultRateButton_Click);
            // 
            // ActivateButton
            // 
            resources.ApplyResources(this.ActivateButton, "ActivateButton");
            this.ActivateButton.Name = "ActivateButton";
            this.ActivateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // SelectButton
            // 
            resources.ApplyResources(this.SelectButton, "SelectButton");
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // DeSelectButton
            // 
            resources.ApplyResources(this.DeSelectButton, "DeSelectButton");
            this.DeSelectButton.Name = "DeSelectButton";
            this.DeSelectButton.Click += new System.EventHandler(this.DeSelectButton_Click);
            // 
            // ViewDeletedCheckBox
            // 
            resources.ApplyResources(this.ViewDeletedCheckBox, "ViewDeletedCheckBox");
            this.ViewDeletedCheckBox.ForeColor = System.Drawing.Color.Red;
            this.ViewDeletedCheckBox.Name = "ViewDeletedCheckBox";
            this.ViewDeletedCheckBox.UseVisualStyleBackColor = true;
            this.ViewDeletedCheckBox.CheckedChanged += new System.EventHandler(this.ViewDeletedCheckBox_CheckedChanged);
            // 
            // SulMonthRates
            // 
            resources.ApplyResources(this.SulMonthRates, "SulMonthRates");
            this.SulMonthRates.Name = "SulMonthRates";
            // 
            // CustomRateDefaultCheckBox
            // 
            resources.ApplyResources(this.CustomRateDefaultCheckBox, "CustomRateDefaultCheckBox");
            this.CustomRateDefaultCheckBox.Name = "CustomRateDefaultCheckBox";
            this.CustomRateDefaultCheckBox.UseVisualStyleBackColor = true;
            this.CustomRateDefaultCheckBox.CheckedChanged += new System.EventHandler(this.CustomRateDefaultCheckBox_CheckedChanged);
            // 
            // RateWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CustomRateDefaultCheckBox);
            this.Controls.Add(this.ViewDeletedCheckBox);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.ActivateButton);
            this.Controls.Add(this.DefaultRateButton);
            this.Controls.Add(this.DeActivateButton);
            this.Controls.Add(this.RateListView);
            this.Controls.Add(this.OptionGroupBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.DeSelectButton);
            this.Controls.Add(this.SulMonthRates);
            this.Controls.Add(this.ProductTypeListView);
            this.Controls.Add(this.ProductListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RateWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.RateWizard_Load);
            this.OptionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// Confirmation is asked only from step 3 (mLastStep - 1) onwards, where unsaved edits
			// can exist; earlier steps close at once.
			if (mStep >= mLastStep - 1)
			{
				if (MessageBox.Show(this, "Do you wish to quit the wizard now ?\n\nYour changes won't be saved if you do", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			doStep(StepDirection.Back);
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			doStep(StepDirection.Forward);
		}

		private void doStep(StepDirection stepDirection)
		{
			mPrevStep = mStep;

			if (stepDirection == StepDirection.Forward)
			{
				mStep = mStep + 1;
			}
			else
			{
				mStep = mStep - 1;
			}

			// If the save fails, mStep stays at 4 and the step-3 page stays shown. Next then calls
			// doFinish again, and Back returns to step 3 without reinitialising, because mPrevStep
			// is 4.
			if (mStep >= mLastStep)
			{
				doFinish();
				return;
			}

			// Every control is hidden or disabled first, so each case below only has to turn on
			// what its step needs.
			NextButton.Text = "Next >";
			BackButton.Enabled = false;
			NextButton.Enabled = false;
			OptionGroupBox.Visible = false;
			RateListView.Visible = false;
            SulMonthRates.Visible = false;
            ProductListView.Visible = false;
			ProductTypeListView.Visible = false;
			SelectButton.Visible = false;
			DeSelectButton.Visible = false;
			DeActivateButton.Visible = false;
			ActivateButton.Visible = false;
			ViewDeletedCheckBox.Visible = false;
            DefaultRateButton.Visible = false;
			ActivateButton.Enabled = false;
            DefaultRateButton.Enabled = false;
            CustomRateDefaultCheckBox.Visible = false;

			switch(mStep)
			{
				case 1:
					NextButton.Enabled = true;
					OptionGroupBox.Visible = true;
					break;

				case 2:
					// Add mode has no rate to pick, so step 2 recurses onward in the direction of
					// travel: from 1 it goes on to 3, and from 3 it returns to 1.
					if (AddRadioButton.Checked)
					{
						if (mPrevStep == 3)
						{
							doStep(StepDirection.Back);
						}
						else
						{
							doStep(StepDirection.Forward);
						}
					}
					else
					{
						loadRates();
						RateListView.Visible = true;
                        DefaultRateButton.Visible = true;
                        CustomRateDefaultCheckBox.Visible = true;
                        ViewDeletedCheckBox.Visible = true;
						ViewDeletedCheckBox.Checked = false;
						DeActivateButton.Visible = true;
						NextButton.Enabled = true;
						BackButton.Enabled = true;
					}
					break;

				case 3:
					// Change mode needs a chosen rate. Stepping back rebuilds the step-2 list
					// before the error is shown.
					if (ChangeRadioButton.Checked && getRateNameID() <= 0)
					{
						doStep(StepDirection.Back);
						MessageBox.Show(this, "Please highlight a Rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}
                    // Refresh the sulrates list with new rate in db (so we don't remove vals if we back, then next again)
					if (mPrevStep < 3)
                        SulMonthRates.initialise(getRateNameID(), false);
					// In Add mode getRateNameID returned -1 above, so the editor was initialised
					// with -1. Room types are added with the argument 2 and an empty list of
					// selected values before loadData.
					if (mIsAccom)
					{
						for (int i = 0; i < SdlCache.RoomTypes.Length; i++)
							SulMonthRates.addProductType(SdlCache.RoomTypes[i].ProductTypeID, 2);
                        SulMonthRates.UpdateSelectedRateVals(new List<int>());
						SulMonthRates.loadData();
					}
                    SulMonthRates.Visible = true;
					NextButton.Text = "Finish";
					NextButton.Enabled = true;
					BackButton.Enabled = true;
					break;
			}
		}

		private bool doFinish()
		{
            // The wait cursor covers only the Save call and is cleared before either message box
            // appears.
            Application.UseWaitCursor = true;
            bool lRet = SulMonthRates.Save();
            Application.UseWaitCursor = false;
			if (lRet)
			{
				MessageBox.Show(this, "Rate saved successfully !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// The form closes only on success; on failure it stays open so the user can retry.
				this.Close();
			}
			else
			{
				MessageBox.Show(this, "Rate could not be saved !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return lRet;
		}
		
		/// <summary>
		/// Returns -1 in Add mode. Otherwise it returns the selected row's Tag, or the only row's
		/// Tag when the list holds exactly one item even if that item is unselected, and -1 when
		/// neither applies.
		/// </summary>
		private int getRateNameID()
		{
			int lRateNameID = -1;

			if (AddRadioButton.Checked)
				return lRateNameID;

			if (RateListView.SelectedItems.Count == 1)
				lRateNameID = (int)RateListView.SelectedItems[0].Tag;
			else if (RateListView.Items.Count == 1)
				lRateNameID = (int)RateListView.Items[0].Tag;

			return lRateNameID;
		}

		private void loadRates()
		{
			RateListView.BeginUpdate();
			RateListView.Items.Clear();

			if (SdlCache.RateNames != null)
			{

				foreach(SdhRateName rn in SdlCache.RateNames)
				{
					if (rn.IsMonthRate && !rn.IsPackage)
					{
						// Shows active rates normally and only inactive ones when
						// ViewDeletedCheckBox is ticked; that is, a rate is kept when its IsActive
						// differs from the box's Checked state.
						if ( (ViewDeletedCheckBox.Checked && !rn.IsActive) || (!ViewDeletedCheckBox.Checked && rn.IsActive))
						{
							ListViewItem lRateNameItem = new ListViewItem(rn.Name);
							lRateNameItem.SubItems.Add(rn.Description);
							lRateNameItem.Tag = rn.RateNameID;
                            DefaultRateButton.Enabled = false;
                            // The venue default rate is marked with a suffix and a salmon bold
                            // style, and inactive rates are shown in red.
                            if (rn.RateNameID == SdlCache.DefaultRateNameID)
							{
								lRateNameItem.Text = lRateNameItem.Text + " (Venue Default)" ;
								lRateNameItem.BackColor = Color.LightSalmon;
								lRateNameItem.ForeColor = Color.White;
                                lRateNameItem.Font = new Font(FontFamily.GenericSansSerif, 8.0f, FontStyle.Bold);
							}
							else if (!rn.IsActive)
								lRateNameItem.ForeColor = Color.Red;

							RateListView.Items.Add(lRateNameItem);
						}
					}
				}
			}
			RateListView.EndUpdate();

            // This can raise CustomRateDefaultCheckBox_CheckedChanged. Because the ID is already
            // -1 at that point, the handler only re-enables the box and posts nothing.
            CustomRateDefaultCheckBox.Checked = (SdlCache.DefaultRateNameID == -1);
            // The rebuilt list has no selected items, so in practice this disables the button
            // until the user picks a row.
            DefaultRateButton.Enabled = (RateListView.SelectedItems.Count > 0);
			ActivateButton.Enabled = DeActivateButton.Enabled = false;
		}

		private void DeActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate(false);
		}

		private void ActivateButton_Click(object sender, System.EventArgs e)
		{
			changeRate(true);
		}

		/// <summary>
		/// Finds the highlighted rate in the cache and sets its IsActive flag. It then serialises
		/// that one object with BinaryFormatter, uploads the bytes, reloads the cache and rebuilds
		/// the list.
		/// </summary>
		private void changeRate(bool pIsActive)
		{
			int lRateNameID = getRateNameID();

			if (lRateNameID <= 0)
			{
				MessageBox.Show(this, "Please highlight a Rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (SdlCache.RateNames != null)
			{
				for (int i = 0; i < SdlCache.RateNames.Length; i++)
				{
					if (SdlCache.RateNames[i].RateNameID == lRateNameID)
					{
                        // Deactivating the venue default is refused before any state changes;
                        // activating it is allowed.
                        if (SdlCache.DefaultRateNameID == lRateNameID && !pIsActive)
                        {
                            MessageBox.Show(this, "Cannot deactivate the default rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        SdlCache.RateNames[i].IsActive = pIsActive;

                        // Save new values to DB, and Accomm
                        MemoryStream memStream = new MemoryStream();
                        BinaryFormatter binFormatter = new BinaryFormatter();
                        binFormatter.Serialize(memStream, SdlCache.RateNames[i]);
                        // MemoryStream.ToArray still returns the written bytes after Close, so
                        // closing first does not lose the data.
                        memStream.Close();
                        AppConfig.LITE2WEB.UploadRateName(memStream.ToArray());

						break;
					}
				}
                // The cache is reloaded even when no cached rate matched the ID.
                SdlCache.ReloadRateNames();
			}
			loadRates();
		}

		private void RateListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// All three buttons are disabled first, then re-enabled only for a month rate that is
			// not the current default and is one of exactly one selected row. A sole unselected
			// row therefore leaves them disabled.
			ActivateButton.Enabled = DeActivateButton.Enabled = DefaultRateButton.Enabled = false;
			int lRateNameID = getRateNameID();
			if (lRateNameID > 0 && SdlCache.RateNames != null)
			{
				foreach(SdhRateName rn in SdlCache.RateNames)
				{
					if (rn.IsMonthRate && rn.RateNameID == lRateNameID && SdlCache.DefaultRateNameID != lRateNameID)
						DefaultRateButton.Enabled = ActivateButton.Enabled = DeActivateButton.Enabled = (RateListView.SelectedItems.Count == 1);
				}
			}
		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			doSelection(true);
		}

		private void DeSelectButton_Click(object sender, System.EventArgs e)
		{
			doSelection(false);
		}

		private void doSelection(bool check)
		{
			if (ProductListView.Visible)
			{
				for (int i = 0; i < ProductListView.Items.Count; i++)
				{
					ProductListView.Items[i].Checked = check;
				}
			}
			else if (ProductTypeListView.Visible)
			{
				for (int i = 0; i < ProductTypeListView.Items.Count; i++)
				{
					ProductTypeListView.Items[i].Checked = check;
				}
			}
		}

		private void ViewDeletedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Viewing inactive rates offers Activate, and viewing active ones offers Deactivate;
			// the list is then rebuilt for the new filter.
			if (ViewDeletedCheckBox.Checked)
			{
				ActivateButton.Visible = true;
				DeActivateButton.Visible = false;
			}
			else
			{
				ActivateButton.Visible = false;
				DeActivateButton.Visible = true;
			}
			loadRates();
		}

        private void ReserDefaultRateButton_Click(object sender, System.EventArgs e)
        {
            int lRateNameID = getRateNameID();
            if (lRateNameID <= 0)
            {
                MessageBox.Show(this, "Please highlight a Rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Unchecking the box first fires its handler's else branch, which re-enables the box
            // after an earlier clear had disabled it.
            CustomRateDefaultCheckBox.Checked = false;
            SdlCache.DefaultRateNameID = lRateNameID;
            AppConfig.LITE2WEB.UpdateDefaultRatenameID(AppConfig.ActiveVenue.VenueID, lRateNameID);
            loadRates();
        }

        private void CustomRateDefaultCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box clears the venue default to -1 and disables the box, so it cannot be
            // unticked directly. It becomes enabled again when DefaultRateButton sets a rate.
            if (CustomRateDefaultCheckBox.Checked && SdlCache.DefaultRateNameID != -1)
            {
                CustomRateDefaultCheckBox.Enabled = false;
                SdlCache.DefaultRateNameID = -1;
                AppConfig.LITE2WEB.UpdateDefaultRatenameID(AppConfig.ActiveVenue.VenueID, -1);
                loadRates();
            }
            else
                CustomRateDefaultCheckBox.Enabled = true;
        }

	}
}
