namespace ElteZo
{
    partial class SulAccountForm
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
            this.textBoxCompanyName = new System.Windows.Forms.TextBox();
            this.checkBoxDefaultDeductFromDeposit = new System.Windows.Forms.CheckBox();
            this.buttonSaveAndClose = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.checkBoxTaxRegistered = new System.Windows.Forms.CheckBox();
            this.textBoxTaxRegNo = new System.Windows.Forms.TextBox();
            this.buttonContacts = new System.Windows.Forms.Button();
            this.sulAddressPostal = new ElteZo.SulAddress();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCell = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxTell = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxFax = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonRatesComms = new System.Windows.Forms.Button();
            this.textBoxOwnWebSiteComms = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOwnWebSiteDeposit = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name :";
            // 
            // textBoxCompanyName
            // 
            this.textBoxCompanyName.Location = new System.Drawing.Point(107, 12);
            this.textBoxCompanyName.Name = "textBoxCompanyName";
            this.textBoxCompanyName.Size = new System.Drawing.Size(209, 20);
            this.textBoxCompanyName.TabIndex = 0;
            // 
            // checkBoxDefaultDeductFromDeposit
            // 
            this.checkBoxDefaultDeductFromDeposit.AutoSize = true;
            this.checkBoxDefaultDeductFromDeposit.Location = new System.Drawing.Point(153, 229);
            this.checkBoxDefaultDeductFromDeposit.Name = "checkBoxDefaultDeductFromDeposit";
            this.checkBoxDefaultDeductFromDeposit.Size = new System.Drawing.Size(178, 17);
            this.checkBoxDefaultDeductFromDeposit.TabIndex = 6;
            this.checkBoxDefaultDeductFromDeposit.Text = "Deduct commission from deposit";
            this.checkBoxDefaultDeductFromDeposit.UseVisualStyleBackColor = true;
            // 
            // buttonSaveAndClose
            // 
            this.buttonSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveAndClose.Location = new System.Drawing.Point(438, 255);
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            this.buttonSaveAndClose.Size = new System.Drawing.Size(80, 25);
            this.buttonSaveAndClose.TabIndex = 17;
            this.buttonSaveAndClose.Text = "Save && Close";
            this.buttonSaveAndClose.UseVisualStyleBackColor = true;
            this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonSaveAndClose_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(524, 255);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 18;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Type:";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(107, 39);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(208, 21);
            this.comboBoxType.TabIndex = 1;
            // 
            // checkBoxTaxRegistered
            // 
            this.checkBoxTaxRegistered.AutoSize = true;
            this.checkBoxTaxRegistered.Location = new System.Drawing.Point(15, 70);
            this.checkBoxTaxRegistered.Name = "checkBoxTaxRegistered";
            this.checkBoxTaxRegistered.Size = new System.Drawing.Size(87, 17);
            this.checkBoxTaxRegistered.TabIndex = 2;
            this.checkBoxTaxRegistered.Text = "Tax Reg No:";
            this.checkBoxTaxRegistered.UseVisualStyleBackColor = true;
            this.checkBoxTaxRegistered.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBoxTaxRegNo
            // 
            this.textBoxTaxRegNo.Location = new System.Drawing.Point(107, 68);
            this.textBoxTaxRegNo.Name = "textBoxTaxRegNo";
            this.textBoxTaxRegNo.ReadOnly = true;
            this.textBoxTaxRegNo.Size = new System.Drawing.Size(209, 20);
            this.textBoxTaxRegNo.TabIndex = 3;
            // 
            // buttonContacts
            // 
            this.buttonContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonContacts.Location = new System.Drawing.Point(107, 254);
            this.buttonContacts.Name = "buttonContacts";
            this.buttonContacts.Size = new System.Drawing.Size(80, 26);
            this.buttonContacts.TabIndex = 15;
            this.buttonContacts.Text = "Contacts";
            this.buttonContacts.UseVisualStyleBackColor = true;
            this.buttonContacts.Click += new System.EventHandler(this.buttonContacts_Click);
            // 
            // sulAddressPostal
            // 
            this.sulAddressPostal.Location = new System.Drawing.Point(321, 12);
            this.sulAddressPostal.MaximumSize = new System.Drawing.Size(283, 122);
            this.sulAddressPostal.MinimumSize = new System.Drawing.Size(283, 122);
            this.sulAddressPostal.Name = "sulAddressPostal";
            this.sulAddressPostal.Size = new System.Drawing.Size(283, 122);
            this.sulAddressPostal.TabIndex = 10;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(352, 255);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.TabIndex = 16;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Username :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Password :";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(107, 94);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(121, 20);
            this.textBoxUserName.TabIndex = 8;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(107, 120);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(121, 20);
            this.textBoxPassword.TabIndex = 9;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(399, 146);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmail.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(355, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Email :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCell
            // 
            this.textBoxCell.Location = new System.Drawing.Point(399, 175);
            this.textBoxCell.Name = "textBoxCell";
            this.textBoxCell.Size = new System.Drawing.Size(205, 20);
            this.textBoxCell.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(363, 178);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Cell :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTell
            // 
            this.textBoxTell.Location = new System.Drawing.Point(399, 201);
            this.textBoxTell.Name = "textBoxTell";
            this.textBoxTell.Size = new System.Drawing.Size(205, 20);
            this.textBoxTell.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(363, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Tell :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFax
            // 
            this.textBoxFax.Location = new System.Drawing.Point(399, 227);
            this.textBoxFax.Name = "textBoxFax";
            this.textBoxFax.Size = new System.Drawing.Size(205, 20);
            this.textBoxFax.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(363, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Fax :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonRatesComms
            // 
            this.buttonRatesComms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRatesComms.Location = new System.Drawing.Point(193, 254);
            this.buttonRatesComms.Name = "buttonRatesComms";
            this.buttonRatesComms.Size = new System.Drawing.Size(134, 26);
            this.buttonRatesComms.TabIndex = 36;
            this.buttonRatesComms.Text = "Rates and Commissions";
            this.buttonRatesComms.UseVisualStyleBackColor = true;
            this.buttonRatesComms.Click += new System.EventHandler(this.buttonRatesComms_Click);
            // 
            // textBoxOwnWebSiteComms
            // 
            this.textBoxOwnWebSiteComms.Location = new System.Drawing.Point(153, 201);
            this.textBoxOwnWebSiteComms.Name = "textBoxOwnWebSiteComms";
            this.textBoxOwnWebSiteComms.Size = new System.Drawing.Size(121, 20);
            this.textBoxOwnWebSiteComms.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Own Website Commission :";
            // 
            // textBoxOwnWebSiteDeposit
            // 
            this.textBoxOwnWebSiteDeposit.Location = new System.Drawing.Point(153, 175);
            this.textBoxOwnWebSiteDeposit.Name = "textBoxOwnWebSiteDeposit";
            this.textBoxOwnWebSiteDeposit.Size = new System.Drawing.Size(121, 20);
            this.textBoxOwnWebSiteDeposit.TabIndex = 39;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Own Website Deposit :";
            // 
            // SulAccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 292);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxOwnWebSiteDeposit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxOwnWebSiteComms);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonRatesComms);
            this.Controls.Add(this.textBoxFax);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxTell);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxCell);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxDefaultDeductFromDeposit);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.sulAddressPostal);
            this.Controls.Add(this.buttonContacts);
            this.Controls.Add(this.textBoxTaxRegNo);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSaveAndClose);
            this.Controls.Add(this.textBoxCompanyName);
            this.Controls.Add(this.checkBoxTaxRegistered);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SulAccountForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSaveAndClose;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.CheckBox checkBoxDefaultDeductFromDeposit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.CheckBox checkBoxTaxRegistered;
        private System.Windows.Forms.TextBox textBoxTaxRegNo;
        private System.Windows.Forms.Button buttonContacts;
        private SulAddress sulAddressPostal;
        private System.Windows.Forms.TextBox textBoxCompanyName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxCell;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxTell;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxFax;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonRatesComms;
        private System.Windows.Forms.TextBox textBoxOwnWebSiteComms;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxOwnWebSiteDeposit;
        private System.Windows.Forms.Label label10;
    }
}
