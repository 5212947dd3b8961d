namespace ElteZo
{
    partial class PackageWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageWizard));
            this.NextButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OptionGroupBox = new System.Windows.Forms.GroupBox();
            this.ChangeRadioButton = new System.Windows.Forms.RadioButton();
            this.AddRadioButton = new System.Windows.Forms.RadioButton();
            this.RateListView = new System.Windows.Forms.ListView();
            this.PeriodName = new System.Windows.Forms.ColumnHeader();
            this.PeriodDescription = new System.Windows.Forms.ColumnHeader();
            this.ProductListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ActivateButton = new System.Windows.Forms.Button();
            this.DeActivateButton = new System.Windows.Forms.Button();
            this.SelectedTextLabel = new System.Windows.Forms.Label();
            this.EditTextLabel = new System.Windows.Forms.Label();
            this.DeSelectButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.ViewDeletedCheckBox = new System.Windows.Forms.CheckBox();
            this.ReserDefaultRateButton = new System.Windows.Forms.Button();
            this.SulMonthRates = new SulMonthRates();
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
            // ActivateButton
            // 
            resources.ApplyResources(this.ActivateButton, "ActivateButton");
            this.ActivateButton.Name = "ActivateButton";
            this.ActivateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // DeActivateButton
            // 
            resources.ApplyResources(this.DeActivateButton, "DeActivateButton");
            this.DeActivateButton.Name = "DeActivateButton";
            this.DeActivateButton.Click += new System.EventHandler(this.DeActivateButton_Click);
            // 
            // SelectedTextLabel
            // 
            resources.ApplyResources(this.SelectedTextLabel, "SelectedTextLabel");
            this.SelectedTextLabel.Name = "SelectedTextLabel";
            // 
            // EditTextLabel
            // 
            resources.ApplyResources(this.EditTextLabel, "EditTextLabel");
            this.EditTextLabel.Name = "EditTextLabel";
            // 
            // DeSelectButton
            // 
            resources.ApplyResources(this.DeSelectButton, "DeSelectButton");
            this.DeSelectButton.Name = "DeSelectButton";
            this.DeSelectButton.Click += new System.EventHandler(this.DeSelectButton_Click);
            // 
            // SelectButton
            // 
            resources.ApplyResources(this.SelectButton, "SelectButton");
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // ViewDeletedCheckBox
            // 
            resources.ApplyResources(this.ViewDeletedCheckBox, "ViewDeletedCheckBox");
            this.ViewDeletedCheckBox.ForeColor = System.Drawing.Color.Red;
            this.ViewDeletedCheckBox.Name = "ViewDeletedCheckBox";
            this.ViewDeletedCheckBox.UseVisualStyleBackColor = true;
            this.ViewDeletedCheckBox.CheckedChanged += new System.EventHandler(this.ViewDeletedCheckBox_CheckedChanged);
            // 
            // ReserDefaultRateButton
            // 
            resources.ApplyResources(this.ReserDefaultRateButton, "ReserDefaultRateButton");
            this.ReserDefaultRateButton.Name = "ReserDefaultRateButton";
            this.ReserDefaultRateButton.Click += new System.EventHandler(this.ReserDefaultRateButton_Click);
            // 
            // SulMonthRates
            // 
            resources.ApplyResources(this.SulMonthRates, "SulMonthRates");
            this.SulMonthRates.MinimumSize = new System.Drawing.Size(690, 290);
            this.SulMonthRates.Name = "SulMonthRates";
            // 
            // PackageWizard
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ReserDefaultRateButton);
            this.Controls.Add(this.ViewDeletedCheckBox);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.EditTextLabel);
            this.Controls.Add(this.SelectedTextLabel);
            this.Controls.Add(this.ActivateButton);
            this.Controls.Add(this.DeActivateButton);
            this.Controls.Add(this.SulMonthRates);
            this.Controls.Add(this.RateListView);
            this.Controls.Add(this.OptionGroupBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.DeSelectButton);
            this.Controls.Add(this.ProductListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PackageWizard";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.OptionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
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
        private System.Windows.Forms.ListView ProductListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button ActivateButton;
        private System.Windows.Forms.Button DeActivateButton;
        private System.Windows.Forms.Label SelectedTextLabel;
        private System.Windows.Forms.Label EditTextLabel;
        private System.Windows.Forms.Button DeSelectButton;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.CheckBox ViewDeletedCheckBox;
        private System.Windows.Forms.Button ReserDefaultRateButton;
    }
}
