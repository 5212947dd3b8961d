/*
 * Collects a type, dates, amount and description, builds one SdlTransaction and sends it to the
 * web service, closing with OK only if the save succeeds. The constructor calls the virtual
 * fillTypes and the OK handler calls the virtual setType. Subclasses can therefore change the type
 * list and how the type and sign are stored, while the rest of the flow stays shared.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Takes a payment for a reservation, on the guest's or the account's folio: saved as a transaction with a
    /// negative amount. OK when saved.
    /// </summary>
    public class SulPayment : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelType;
        protected System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        protected System.Windows.Forms.Label labelBankDate;
        protected System.Windows.Forms.DateTimePicker dateTimePickerBankDate;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.Label labelComments;
        private System.Windows.Forms.TextBox textBoxComments;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private int mResID;
        private bool mOnAccount;

        public SulPayment(int pResID, DateTime pDate, bool pOnAccount)
        {
            InitializeComponent();
            mResID = pResID;
            mOnAccount = pOnAccount;
            dateTimePickerDate.Value = pDate;
            // This virtual call runs from the constructor, so an override runs before the derived
            // class's constructor body and can rely only on the controls and on static data.
            fillTypes();
            if (comboBoxType.Items.Count > 0)
                comboBoxType.SelectedIndex = 0;
        }

        protected virtual void fillTypes()
        {
            for (int i = 1; i <= 4; i++)
                comboBoxType.Items.Add(new AppConfig.ComboBoxItem { ID = i, DisplayText = SdlTransaction.GetPaymentTypeText(i) });
        }

        /// <summary>Marks the transaction with the chosen type; a payment is money in, a negative amount.</summary>
        protected virtual void setType(SdlTransaction pTran, int pTypeID)
        {
            pTran.PaymentTypeID = pTypeID;
            // Entering 50 saves -50 in both Amount and UnitPrice; an override that sets only a
            // type ID keeps the sign as entered.
            pTran.Amount = pTran.UnitPrice = -pTran.Amount;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            decimal amount;
            // Zero and text that does not parse are refused; negative amounts pass.
            if (comboBoxType.SelectedItem == null || !decimal.TryParse(textBoxAmount.Text, out amount) || amount == 0)
            {
                MessageBox.Show(this, "Please choose the type and enter the amount.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SdlTransaction trans = new SdlTransaction();
            trans.ChannelID = AppConfig.ChannelID;
            trans.VenueID = AppConfig.ActiveVenueID;
            trans.Row_ReservationID = mResID;
            trans.UserID = SdlCache.ActiveUser.UserID;
            trans.OnAccount = mOnAccount;
            trans.DateEffective = dateTimePickerDate.Value.Date;
            // The bank date picker is read even when a subclass hides it.
            trans.BankDate = dateTimePickerBankDate.Value.Date;
            // A blank description takes the type's display text instead; non-blank text is kept
            // untrimmed.
            trans.Comments = textBoxComments.Text.Trim() == "" ? comboBoxType.Text : textBoxComments.Text;
            trans.Amount = trans.UnitPrice = amount;
            setType(trans, ((AppConfig.ComboBoxItem)comboBoxType.SelectedItem).ID);
            // The tax percentage is taken from the transaction after setType, so it sees the final
            // type and sign; if the save fails the dialog stays open.
            if (AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans), mResID, DataConverter.Serialize(trans)))
                DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.labelBankDate = new System.Windows.Forms.Label();
            this.dateTimePickerBankDate = new System.Windows.Forms.DateTimePicker();
            this.labelAmount = new System.Windows.Forms.Label();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 15);
            this.labelType.Name = "labelType";
            this.labelType.Text = "Type :";
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(100, 12);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(200, 21);
            this.comboBoxType.TabIndex = 0;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(12, 42);
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date :";
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new System.Drawing.Point(100, 39);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerDate.TabIndex = 1;
            // 
            // labelBankDate
            // 
            this.labelBankDate.AutoSize = true;
            this.labelBankDate.Location = new System.Drawing.Point(12, 69);
            this.labelBankDate.Name = "labelBankDate";
            this.labelBankDate.Text = "Bank date :";
            // 
            // dateTimePickerBankDate
            // 
            this.dateTimePickerBankDate.Location = new System.Drawing.Point(100, 66);
            this.dateTimePickerBankDate.Name = "dateTimePickerBankDate";
            this.dateTimePickerBankDate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerBankDate.TabIndex = 2;
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.Location = new System.Drawing.Point(12, 96);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Text = "Amount :";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Location = new System.Drawing.Point(100, 93);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(100, 20);
            this.textBoxAmount.TabIndex = 3;
            // 
            // labelComments
            // 
            this.labelComments.AutoSize = true;
            this.labelComments.Location = new System.Drawing.Point(12, 123);
            this.labelComments.Name = "labelComments";
            this.labelComments.Text = "Description :";
            // 
            // textBoxComments
            // 
            this.textBoxComments.Location = new System.Drawing.Point(100, 120);
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(200, 20);
            this.textBoxComments.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(144, 152);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(225, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SulPayment
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(314, 189);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payment";
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxComments);
            this.Controls.Add(this.labelComments);
            this.Controls.Add(this.textBoxAmount);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.dateTimePickerBankDate);
            this.Controls.Add(this.labelBankDate);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelType);
            this.Name = "SulPayment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
