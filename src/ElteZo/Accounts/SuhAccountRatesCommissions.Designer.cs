namespace ElteZo
{
    partial class SuhAccountRatesCommissions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxRates = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxDefault = new System.Windows.Forms.ComboBox();
            this.buttonSaveAndClose = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Rates the account may book :";
            // 
            // checkedListBoxRates
            // 
            this.checkedListBoxRates.CheckOnClick = true;
            this.checkedListBoxRates.FormattingEnabled = true;
            this.checkedListBoxRates.Location = new System.Drawing.Point(12, 28);
            this.checkedListBoxRates.Name = "checkedListBoxRates";
            this.checkedListBoxRates.Size = new System.Drawing.Size(316, 154);
            this.checkedListBoxRates.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 195);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Default rate :";
            // 
            // comboBoxDefault
            // 
            this.comboBoxDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDefault.FormattingEnabled = true;
            this.comboBoxDefault.Location = new System.Drawing.Point(107, 192);
            this.comboBoxDefault.Name = "comboBoxDefault";
            this.comboBoxDefault.Size = new System.Drawing.Size(221, 21);
            this.comboBoxDefault.TabIndex = 3;
            // 
            // buttonSaveAndClose
            // 
            this.buttonSaveAndClose.Location = new System.Drawing.Point(162, 225);
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            this.buttonSaveAndClose.Size = new System.Drawing.Size(80, 25);
            this.buttonSaveAndClose.TabIndex = 4;
            this.buttonSaveAndClose.Text = "Save && Close";
            this.buttonSaveAndClose.UseVisualStyleBackColor = true;
            this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonSaveAndClose_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(248, 225);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // SuhAccountRatesCommissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 262);
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSaveAndClose);
            this.Controls.Add(this.comboBoxDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkedListBoxRates);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SuhAccountRatesCommissions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rates and Commissions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxRates;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxDefault;
        private System.Windows.Forms.Button buttonSaveAndClose;
        private System.Windows.Forms.Button buttonClose;
    }
}
