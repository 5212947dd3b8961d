/*
 * A fixed tool-window form that edits the display settings of the SulCalndrControl passed to its
 * constructor. The constructor copies the control's current flags into the radio buttons and
 * checkbox, then sets mActive. Until then, the CheckedChanged handlers return early, so loading
 * the initial state neither writes back nor redraws. Each handler then writes the changed setting
 * straight into the caller's fields and asks the caller to redraw, reset or refresh. Cell size
 * steps by 1 within 8..64 and calendar size by 4 within 125..250, and the step buttons are
 * disabled at those limits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteZo
{
    internal class SulCalndrProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// False while the constructor fills in the controls; checked by the handlers so that the
        /// events raised during setup are ignored.
        /// </summary>
        private bool mActive;
        private SulCalndrControl caller;
        private System.Windows.Forms.GroupBox SuhCalndrProperties3DGroup;
        private System.Windows.Forms.GroupBox SuhCalndrPropertiesZmRetGroup;
        private System.Windows.Forms.RadioButton SuhCalndrProperties3DOn;
        private System.Windows.Forms.RadioButton SuhCalndrProperties3DOff;
        private System.Windows.Forms.Label SuhCalndrPropertiesZmRetBigger;
        private System.Windows.Forms.Label SuhCalndrPropertiesZmRetSmaller;
        private System.Windows.Forms.Button SulZoomReturnButton;
        private System.Windows.Forms.Button SuhCalndrPropertiesZmRetBiggerButt;
        private System.Windows.Forms.Button SuhCalndrPropertiesZmRetSmallerButt;
        private System.Windows.Forms.GroupBox SuhCalndrPropertiesCalSizeGroup;
        private System.Windows.Forms.Button LeftButton;
        private System.Windows.Forms.Button RightButton;
        private System.Windows.Forms.Label BigSmallLabel;
        private System.Windows.Forms.RadioButton ProductRadioButton;
        private System.Windows.Forms.RadioButton GuestRadioButton;
        private System.Windows.Forms.GroupBox DetailsGroupBox;
        private System.Windows.Forms.RadioButton NameRadioButton;
        private System.Windows.Forms.RadioButton SurnameRadioButton;
        private System.Windows.Forms.GroupBox DisplayGroupBox;
        private System.Windows.Forms.CheckBox GroupCheckBox;

        private System.ComponentModel.Container components = null;

        public SulCalndrProperties(SulCalndrControl caller)
        {
            InitializeComponent();
            this.caller = caller;
            // Opens the form at the caller's stored mPrevX/mPrevY position.
            this.Location = new Point(caller.mPrevX, caller.mPrevY);

            // set show 3d rooms – radio buttons
            SuhCalndrProperties3DOn.Checked = caller.LMdo3D;
            // Assigning Checked raises CheckedChanged, but mActive is still false, so the handlers
            // do nothing here.
            SuhCalndrProperties3DOff.Checked = !caller.LMdo3D;

            // set show guest/product details - radio buttons
            GuestRadioButton.Checked = caller.LMShowSurnames;
            ProductRadioButton.Checked = !caller.LMShowSurnames;
            NameRadioButton.Checked = caller.LMShowName;
            SurnameRadioButton.Checked = !caller.LMShowName;
            GroupCheckBox.Checked = caller.LMShowGroupNames;

            // Must stay last: set earlier, each assignment above would copy a half-loaded mix of
            // control states back into caller and trigger redraws.
            mActive = true;
        }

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulCalndrProperties));
            this.SuhCalndrProperties3DGroup = new System.Windows.Forms.GroupBox();
            this.SuhCalndrProperties3DOff = new System.Windows.Forms.RadioButton();
            this.SuhCalndrProperties3DOn = new System.Windows.Forms.RadioButton();
            this.DetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.GuestRadioButton = new System.Windows.Forms.RadioButton();
            this.ProductRadioButton = new System.Windows.Forms.RadioButton();
            this.DisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.GroupCheckBox = new System.Windows.Forms.CheckBox();
            this.SurnameRadioButton = new System.Windows.Forms.RadioButton();
            this.NameRadioButton = new System.Windows.Forms.RadioButton();
            this.SuhCalndrPropertiesZmRetGroup = new System.Windows.Forms.GroupBox();
            this.SuhCalndrPropertiesZmRetSmallerButt = new System.Windows.Forms.Button();
            this.SuhCalndrPropertiesZmRetBiggerButt = new System.Windows.Forms.Button();
            this.SulZoomReturnButton = new System.Windows.Forms.Button();
            this.SuhCalndrPropertiesZmRetSmaller = new System.Windows.Forms.Label();
            this.SuhCalndrPropertiesZmRetBigger = new System.Windows.Forms.Label();
            this.SuhCalndrPropertiesCalSizeGroup = new System.Windows.Forms.GroupBox();
            this.LeftButton = new System.Windows.Forms.Button();
            this.RightButton = new System.Windows.Forms.Button();
            this.BigSmallLabel = new System.Windows.Forms.Label();
            this.SuhCalndrProperties3DGroup.SuspendLayout();
            this.DetailsGroupBox.SuspendLayout();
            this.DisplayGroupBox.SuspendLayout();
            this.SuhCalndrPropertiesZmRetGroup.SuspendLayout();
            this.SuhCalndrPropertiesCalSizeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // SuhCalndrProperties3DGroup
            // 
            this.SuhCalndrProperties3DGroup.Controls.Add(this.SuhCalndrProperties3DOff);
            this.SuhCalndrProperties3DGroup.Controls.Add(this.SuhCalndrProperties3DOn);
            this.SuhCalndrProperties3DGroup.Controls.Add(this.DetailsGroupBox);
            this.SuhCalndrProperties3DGroup.Controls.Add(this.DisplayGroupBox);
            resources.ApplyResources(this.SuhCalndrProperties3DGroup, "SuhCalndrProperties3DGroup");
            this.SuhCalndrProperties3DGroup.Name = "SuhCalndrProperties3DGroup";
            this.SuhCalndrProperties3DGroup.TabStop = false;
            // 
            // SuhCalndrProperties3DOff
            // 
            resources.ApplyResources(this.SuhCalndrProperties3DOff, "SuhCalndrProperties3DOff");
            this.SuhCalndrProperties3DOff.Name = "SuhCalndrProperties3DOff";
            // 
            // SuhCalndrProperties3DOn
            // 
            this.SuhCalndrProperties3DOn.Checked = true;
            resources.ApplyResources(this.SuhCalndrProperties3DOn, "SuhCalndrProperties3DOn");
            this.SuhCalndrProperties3DOn.Name = "SuhCalndrProperties3DOn";
            this.SuhCalndrProperties3DOn.TabStop = true;
            this.SuhCalndrProperties3DOn.CheckedChanged += new System.EventHandler(this.SuhCalndrProperties3DOn_CheckedChanged);
            // 
            // DetailsGroupBox
            // 
            this.DetailsGroupBox.Controls.Add(this.GuestRadioButton);
            this.DetailsGroupBox.Controls.Add(this.ProductRadioButton);
            resources.ApplyResources(this.DetailsGroupBox, "DetailsGroupBox");
            this.DetailsGroupBox.Name = "DetailsGroupBox";
            this.DetailsGroupBox.TabStop = false;
            // 
            // GuestRadioButton
            // 
            resources.ApplyResources(this.GuestRadioButton, "GuestRadioButton");
            this.GuestRadioButton.Name = "GuestRadioButton";
            // 
            // ProductRadioButton
            // 
            this.ProductRadioButton.Checked = true;
            resources.ApplyResources(this.ProductRadioButton, "ProductRadioButton");
            this.ProductRadioButton.Name = "ProductRadioButton";
            this.ProductRadioButton.TabStop = true;
            this.ProductRadioButton.CheckedChanged += new System.EventHandler(this.ProductRadioButton_CheckedChanged);
            // 
            // DisplayGroupBox
            // 
            this.DisplayGroupBox.Controls.Add(this.GroupCheckBox);
            this.DisplayGroupBox.Controls.Add(this.SurnameRadioButton);
            this.DisplayGroupBox.Controls.Add(this.NameRadioButton);
            resources.ApplyResources(this.DisplayGroupBox, "DisplayGroupBox");
            this.DisplayGroupBox.Name = "DisplayGroupBox";
            this.DisplayGroupBox.TabStop = false;
            // 
            // GroupCheckBox
            // 
            resources.ApplyResources(this.GroupCheckBox, "GroupCheckBox");
            this.GroupCheckBox.Name = "GroupCheckBox";
            this.GroupCheckBox.CheckedChanged += new System.EventHandler(this.GroupCheckBox_CheckedChanged);
            // 
            // SurnameRadioButton
            // 
            resources.ApplyResources(this.SurnameRadioButton, "SurnameRadioButton");
            this.SurnameRadioButton.Name = "SurnameRadioButton";
            // 
            // NameRadioButton
            // 
            this.NameRadioButton.Checked = true;
            resources.ApplyResources(this.NameRadioButton, "NameRadioButton");
            this.NameRadioButton.Name = "NameRadioButton";
            this.NameRadioButton.TabStop = true;
            this.NameRadioButton.CheckedChanged += new System.EventHandler(this.NameRadioButton_CheckedChanged);
            // 
            // SuhCalndrPropertiesZmRetGroup
            // 
            this.SuhCalndrPropertiesZmRetGroup.Controls.Add(this.SuhCalndrPropertiesZmRetSmallerButt);
            this.SuhCalndrPropertiesZmRetGroup.Controls.Add(this.SuhCalndrPropertiesZmRetBiggerButt);
            this.SuhCalndrPropertiesZmRetGroup.Controls.Add(this.SulZoomReturnButton);
            this.SuhCalndrPropertiesZmRetGroup.Controls.Add(this.SuhCalndrPropertiesZmRetSmaller);
            this.SuhCalndrPropertiesZmRetGroup.Controls.Add(this.SuhCalndrPropertiesZmRetBigger);
            resources.ApplyResources(this.SuhCalndrPropertiesZmRetGroup, "SuhCalndrPropertiesZmRetGroup");
            this.SuhCalndrPropertiesZmRetGroup.Name = "SuhCalndrPropertiesZmRetGroup";
            this.SuhCalndrPropertiesZmRetGroup.TabStop = false;
            // 
            // SuhCalndrPropertiesZmRetSmallerButt
            // 
            resources.ApplyResources(this.SuhCalndrPropertiesZmRetSmallerButt, "SuhCalndrPropertiesZmRetSmallerButt");
            this.SuhCalndrPropertiesZmRetSmallerButt.Name = "SuhCalndrPropertiesZmRetSmallerButt";
            this.SuhCalndrPropertiesZmRetSmallerButt.Click += new System.EventHandler(this.SuhCalndrPropertiesZmRetSmaller_Click);
            // 
            // SuhCalndrPropertiesZmRetBiggerButt
            // 
            resources.ApplyResources(this.SuhCalndrPropertiesZmRetBiggerButt, "SuhCalndrPropertiesZmRetBiggerButt");
            this.SuhCalndrPropertiesZmRetBiggerButt.Name = "SuhCalndrPropertiesZmRetBiggerButt";
            this.SuhCalndrPropertiesZmRetBiggerButt.Click += new System.EventHandler(this.SuhCalndrPropertiesZmRetBigger_Click);
            // 
            // SulZoomReturnButton
            // 
            this.SulZoomReturnButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.SulZoomReturnButton, "SulZoomReturnButton");
            this.SulZoomReturnButton.Name = "SulZoomReturnButton";
            this.SulZoomReturnButton.UseVisualStyleBackColor = false;
            this.SulZoomReturnButton.Click += new System.EventHandler(this.SulPropZoomReturnButton_Click);
            // 
            // SuhCalndrPropertiesZmRetSmaller
            // 
            resources.ApplyResources(this.SuhCalndrPropertiesZmRetSmaller, "SuhCalndrPropertiesZmRetSmaller");
            this.SuhCalndrPropertiesZmRetSmaller.Name = "SuhCalndrPropertiesZmRetSmaller";
            this.SuhCalndrPropertiesZmRetSmaller.Click += new System.EventHandler(this.SuhCalndrPropertiesZmRetSmaller_Click);
            // 
            // SuhCalndrPropertiesZmRetBigger
            // 
            resources.ApplyResources(this.SuhCalndrPropertiesZmRetBigger, "SuhCalndrPropertiesZmRetBigger");
            this.SuhCalndrPropertiesZmRetBigger.Name = "SuhCalndrPropertiesZmRetBigger";
            this.SuhCalndrPropertiesZmRetBigger.Click += new System.EventHandler(this.SuhCalndrPropertiesZmRetBigger_Click);
            // 
            // SuhCalndrPropertiesCalSizeGroup
            // 
            this.SuhCalndrPropertiesCalSizeGroup.Controls.Add(this.LeftButton);
            this.SuhCalndrPropertiesCalSizeGroup.Controls.Add(this.RightButton);
            this.SuhCalndrPropertiesCalSizeGroup.Controls.Add(this.BigSmallLabel);
            resources.ApplyResources(this.SuhCalndrPropertiesCalSizeGroup, "SuhCalndrPropertiesCalSizeGroup");
            this.SuhCalndrPropertiesCalSizeGroup.Name = "SuhCalndrPropertiesCalSizeGroup";
            this.SuhCalndrPropertiesCalSizeGroup.TabStop = false;
            // 
            // LeftButton
            // 
            resources.ApplyResources(this.LeftButton, "LeftButton");
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Click += new System.EventHandler(this.LeftButton_Click);
            // 
            // RightButton
            // 
            resources.ApplyResources(this.RightButton, "RightButton");
            this.RightButton.Name = "RightButton";
            this.RightButton.Click += new System.EventHandler(this.RightButton_Click);
            // 
            // BigSmallLabel
            // 
            resources.ApplyResources(this.BigSmallLabel, "BigSmallLabel");
            this.BigSmallLabel.Name = "BigSmallLabel";
            // 
            // SulCalndrProperties
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.SuhCalndrPropertiesCalSizeGroup);
            this.Controls.Add(this.SuhCalndrPropertiesZmRetGroup);
            this.Controls.Add(this.SuhCalndrProperties3DGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulCalndrProperties";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SuhCalndrProperties3DGroup.ResumeLayout(false);
            this.DetailsGroupBox.ResumeLayout(false);
            this.DisplayGroupBox.ResumeLayout(false);
            this.SuhCalndrPropertiesZmRetGroup.ResumeLayout(false);
            this.SuhCalndrPropertiesCalSizeGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #region Event handlers
      
        private void SulPropZoomReturnButton_Click(object sender, System.EventArgs e)
        {
            caller.SulZoomReturnButton_Click(sender, e);
        }

        private void SuhCalndrProperties3DOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mActive)
                return;
            
            if (SuhCalndrProperties3DOn.Checked)
                caller.LMdo3D = true;
            else
                caller.LMdo3D = false;

            // The size handlers pass true here; the 3D toggle passes false.
            caller.SulCalndr_PropRedraw(false);
        }
    
        /// <summary>
        /// Wired to both the Smaller button and its label. Worked example: at a cell size of 9, one
        /// click gives 8 and disables the Smaller button; at 8, nothing changes.
        /// </summary>
        private void SuhCalndrPropertiesZmRetSmaller_Click(object sender, System.EventArgs e)
        {
            if (caller.LMCellSize > 8)
            {
                caller.LMCellSize -= 1;
                // The size change is applied even when mActive is false; only the redraw is
                // skipped.
                if (mActive)
                    caller.SulCalndr_PropRedraw(true);
                SuhCalndrPropertiesZmRetBiggerButt.Enabled = true;
            }
            if (caller.LMCellSize <= 8)
                SuhCalndrPropertiesZmRetSmallerButt.Enabled = false;
        }
    
        /// <summary>
        /// Mirror of the Smaller handler with a ceiling of 64. Worked example: at 63, a click gives
        /// 64 and disables the Bigger button.
        /// </summary>
        private void SuhCalndrPropertiesZmRetBigger_Click(object sender, System.EventArgs e)
        {
            if (caller.LMCellSize < 64)
            {
                caller.LMCellSize += 1;
                if (mActive)
                    caller.SulCalndr_PropRedraw(true);
                SuhCalndrPropertiesZmRetSmallerButt.Enabled = true;
            }
            if (caller.LMCellSize >= 64)
                SuhCalndrPropertiesZmRetBiggerButt.Enabled = false;
        }

        /// <summary>
        /// Steps the calendar size down by 4 with a floor of 125. Worked example: at 127 the step
        /// gives 123, which the block below clamps back to 125 and disables the Left button.
        /// </summary>
        private void LeftButton_Click(object sender, System.EventArgs e)
        {
            int minSize = 125;

            if (caller.LMCalSize > minSize)
            {
                caller.LMCalSize -= 4;

                if (mActive)
                    caller.ShCalndrResetDLL();
                LeftButton.Enabled = true;
            }

            if (caller.LMCalSize <= minSize)
            {
                LeftButton.Enabled = false;
                caller.LMCalSize = minSize;
            }

            // Any step down leaves room to grow, so the Right button is re-enabled.
            RightButton.Enabled = true;
          
        }

        /// <summary>
        /// Steps the calendar size up by 4. Worked example: at 246 the step gives 250, which
        /// disables the Right button.
        /// </summary>
        private void RightButton_Click(object sender, System.EventArgs e)
        {
            if (caller.LMCalSize < 250)
            {
                caller.LMCalSize += 4;

                if (mActive)
                    caller.ShCalndrResetDLL();
                RightButton.Enabled = true;
            }

            if (caller.LMCalSize >= 250)
                RightButton.Enabled = false;

            LeftButton.Enabled = true;
        }

        private void ProductRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mActive)
                return;

            // Only this button of the pair is wired, and CheckedChanged fires on uncheck as well
            // as check, so it covers switching in both directions. The name options are shown only
            // in guest mode.
            DisplayGroupBox.Visible = GuestRadioButton.Checked;
            caller.LMShowGroupNames = GroupCheckBox.Checked;
            caller.LMShowSurnames = GuestRadioButton.Checked;
            caller.LMShowName = NameRadioButton.Checked;
            caller.SulCalndr_UploadBooksDisplay();
        }

        /// <summary>
        /// Covers the Surname button too, for the same reason as the Product/Guest pair.
        /// </summary>
        private void NameRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mActive)
                return;

            caller.LMShowGroupNames = GroupCheckBox.Checked;
            caller.LMShowSurnames = GuestRadioButton.Checked;
            caller.LMShowName = NameRadioButton.Checked;
            caller.SulCalndr_UploadBooksDisplay();
        }

        /// <summary>
        /// All three display handlers push every flag, so the caller gets a consistent set
        /// whichever control changed.
        /// </summary>
        private void GroupCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mActive)
                return;

            caller.LMShowGroupNames = GroupCheckBox.Checked;
            caller.LMShowSurnames = GuestRadioButton.Checked;
            caller.LMShowName = NameRadioButton.Checked;
            caller.SulCalndr_UploadBooksDisplay();
        }

        #endregion
    }
}
