/*
 * Shows the payment transactions passed in for one payer, totals them, and lets the user split
 * that total into a cancellation fee and a refund before confirming a cancellation. loadPayments
 * fills the list and seeds the pay total, total and refund boxes. Typing a fee amount or a fee
 * percentage recomputes the other value and the refund through doTotals, and two flags stop the
 * two TextChanged handlers from feeding each other. The cancel button is enabled only while the
 * total text equals the pay total text. The outcome is exposed through MayCancel, CanFeeAmount and
 * RefundAmount once the form closes.
 */
namespace ElteZo {
using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

public class SuhCancelReservation : System.Windows.Forms.Form {
    private bool mIsAccount;                // Did payments fall on account ?
    private bool mIgnorePerc;               // Ignore changes do to perc field
    private bool mIgnorePercAmnt;           // Ignore changes do to amount field
    /// <summary>
    /// Set true only after the user answers Yes in CancelResButton_Click, and CloseButton_Click
    /// sets it false. After a No answer the amount fields stay filled, so this flag is what marks
    /// them as confirmed.
    /// </summary>
    private bool mMayCancel;
    private decimal mCanFeeAmount;
    private decimal mRefundAmount;
    /// <summary>
    /// Only payments whose OnAccount matches mIsAccount are listed and summed from this array.
    /// </summary>
    private SPMS2CRS.SdlTransaction [] mTrans;
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ListView TranListView;
    private System.Windows.Forms.ColumnHeader EffDatecolumnHeader;
    private System.Windows.Forms.ColumnHeader ResponsibleColumnHeader;
    private System.Windows.Forms.ColumnHeader TaxcolumnHeader;
    private System.Windows.Forms.ColumnHeader AmntcolumnHeader;
    private System.Windows.Forms.Button CancelResButton;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox PayTotalTextBox;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox TotalTextBox;
    private System.Windows.Forms.TextBox CancelTextBox;
    private System.Windows.Forms.TextBox RefundTextBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox CancelPercTextBox;
    private System.Windows.Forms.Label label7;
    private System.ComponentModel.Container components = null;

    public bool MayCancel {
        get {
            return mMayCancel;
        }
    }

    public decimal CanFeeAmount {
        get {
            return mCanFeeAmount;
        }
    }

    public decimal RefundAmount {
        get {
            return mRefundAmount;
        }
    }

    private string mPaymentsBy = "";

    public SuhCancelReservation(SPMS2CRS.SdlTransaction [] pTrans, string pPaymentsBy, bool pIsAccount) {
        InitializeComponent();

        SdlDefault.SulValidateText.initialise(CancelTextBox, 12, "0-9,.", true);            // Numbers only
        SdlDefault.SulValidateText.initialise(CancelPercTextBox, 3, "0-9", true);           // Numbers only

        mTrans = pTrans;
        mIsAccount = pIsAccount;

        mPaymentsBy = pPaymentsBy;
        label1.Text = "Payments made by " + pPaymentsBy + " :";

        // loadPayments reads mTrans, mIsAccount and mPaymentsBy, so it must follow their
        // assignments. It sets the pay total and total boxes to the same text, and their
        // TextChanged handler then leaves the cancel button enabled.
        loadPayments();

        CancelTextBox.Focus();
        CancelTextBox.SelectAll();
    }

    protected override void Dispose(bool disposing) {
        if( disposing ) {
            if(components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhCancelReservation));
        this.CloseButton = new System.Windows.Forms.Button();
        this.CancelResButton = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.TranListView = new System.Windows.Forms.ListView();
        this.EffDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
        this.ResponsibleColumnHeader = new System.Windows.Forms.ColumnHeader();
        this.TaxcolumnHeader = new System.Windows.Forms.ColumnHeader();
        this.AmntcolumnHeader = new System.Windows.Forms.ColumnHeader();
        this.label3 = new System.Windows.Forms.Label();
        this.PayTotalTextBox = new System.Windows.Forms.TextBox();
        this.TotalTextBox = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.CancelTextBox = new System.Windows.Forms.TextBox();
        this.RefundTextBox = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.CancelPercTextBox = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // CloseButton
        // 
        resources.ApplyResources(this.CloseButton, "CloseButton");
        this.CloseButton.Name = "CloseButton";
        this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // CancelResButton
        // 
        resources.ApplyResources(this.CancelResButton, "CancelResButton");
        this.CancelResButton.Name = "CancelResButton";
        this.CancelResButton.Click += new System.EventHandler(this.CancelResButton_Click);
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        // 
        // TranListView
        // 
        this.TranListView.AllowColumnReorder = true;
        this.TranListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.EffDatecolumnHeader,
                this.ResponsibleColumnHeader,
                this.TaxcolumnHeader,
                this.AmntcolumnHeader});
        resources.ApplyResources(this.TranListView, "TranListView");
        this.TranListView.FullRowSelect = true;
        this.TranListView.GridLines = true;
        this.TranListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.TranListView.HideSelection = false;
        this.TranListView.Name = "TranListView";
        this.TranListView.TabStop = false;
        this.TranListView.UseCompatibleStateImageBehavior = false;
        this.TranListView.View = System.Windows.Forms.View.Details;
        // 
        // EffDatecolumnHeader
        // 
        resources.ApplyResources(this.EffDatecolumnHeader, "EffDatecolumnHeader");
        // 
        // ResponsibleColumnHeader
        // 
        resources.ApplyResources(this.ResponsibleColumnHeader, "ResponsibleColumnHeader");
        // 
        // TaxcolumnHeader
        // 
        resources.ApplyResources(this.TaxcolumnHeader, "TaxcolumnHeader");
        // 
        // AmntcolumnHeader
        // 
        resources.ApplyResources(this.AmntcolumnHeader, "AmntcolumnHeader");
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        // 
        // PayTotalTextBox
        // 
        resources.ApplyResources(this.PayTotalTextBox, "PayTotalTextBox");
        this.PayTotalTextBox.Name = "PayTotalTextBox";
        this.PayTotalTextBox.ReadOnly = true;
        this.PayTotalTextBox.TabStop = false;
        this.PayTotalTextBox.TextChanged += new System.EventHandler(this.PayTotalTextBox_TextChanged);
        // 
        // TotalTextBox
        // 
        resources.ApplyResources(this.TotalTextBox, "TotalTextBox");
        this.TotalTextBox.Name = "TotalTextBox";
        this.TotalTextBox.ReadOnly = true;
        this.TotalTextBox.TabStop = false;
        this.TotalTextBox.TextChanged += new System.EventHandler(this.PayTotalTextBox_TextChanged);
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // CancelTextBox
        // 
        resources.ApplyResources(this.CancelTextBox, "CancelTextBox");
        this.CancelTextBox.Name = "CancelTextBox";
        this.CancelTextBox.TextChanged += new System.EventHandler(this.CancelTextBox_TextChanged);
        // 
        // RefundTextBox
        // 
        resources.ApplyResources(this.RefundTextBox, "RefundTextBox");
        this.RefundTextBox.Name = "RefundTextBox";
        this.RefundTextBox.ReadOnly = true;
        this.RefundTextBox.TabStop = false;
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        // 
        // CancelPercTextBox
        // 
        resources.ApplyResources(this.CancelPercTextBox, "CancelPercTextBox");
        this.CancelPercTextBox.Name = "CancelPercTextBox";
        this.CancelPercTextBox.TextChanged += new System.EventHandler(this.CancelPercTextBox_TextChanged);
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.Name = "label7";
        // 
        // SuhCancelReservation
        // 
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.label7);
        this.Controls.Add(this.CancelPercTextBox);
        this.Controls.Add(this.RefundTextBox);
        this.Controls.Add(this.CancelTextBox);
        this.Controls.Add(this.TotalTextBox);
        this.Controls.Add(this.PayTotalTextBox);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.TranListView);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.CancelResButton);
        this.Controls.Add(this.CloseButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SuhCancelReservation";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// A row is added only for a transaction with PaymentTypeID above zero whose OnAccount equals
    /// mIsAccount. A null mTrans gives an empty list and totals of 0.00. For example, payments of
    /// -200.00 and -300.00 give a pay total of -500.00 and a starting refund of 500.00, which is a
    /// full refund with no fee.
    /// </summary>
    private void loadPayments()
    {
        decimal lPayTotal = 0;
        decimal lPayAmount = 0;
        
        // Clear all
        TranListView.BeginUpdate();
        // Items are cleared inside BeginUpdate/EndUpdate, so the list repaints once after
        // reloading.
        TranListView.Items.Clear();

        // Load selected tran
        if (mTrans != null) {
            ListViewItem lItem;

            for (int i=0; i<mTrans.Length; i++) {
                if (mTrans[i].PaymentTypeID > 0) {      // Is the tran a payment ?

                    if (mIsAccount && !mTrans[i].OnAccount)
                        continue;

                    if (!mIsAccount && mTrans[i].OnAccount)
                        continue;


                    lItem = new ListViewItem(mTrans[i].DateEffective.ToString("dd MMMM yyyy"));

                    // Add item
                    lItem.SubItems.Add(mPaymentsBy);
                    lPayAmount = mTrans[i].Amount;

                    lItem.SubItems.Add(mTrans[i].Tax.ToString("0.00"));
                    lItem.SubItems.Add(lPayAmount.ToString("0.00"));           // Amount

                    // Add to list
                    TranListView.Items.Add(lItem);

                    // Add totals
                    lPayTotal = lPayTotal +lPayAmount;
                }
            }
        }

        TranListView.EndUpdate();

        RefundTextBox.Text = (lPayTotal * -1).ToString("0.00");
        // Both boxes get the same text, so the balance check in doEnable and CancelResButton_Click
        // starts out satisfied.
        PayTotalTextBox.Text = TotalTextBox.Text = lPayTotal.ToString("0.00");
    }

    private struct ExpenseTypeStruct {
        public string mName;
        public string mDescription;
        public int mExpenseTypeID;

        public override string ToString() {
            return mName;
        }
    }

    private ExpenseTypeStruct initExpenseTypeStruct() {
        ExpenseTypeStruct lStore;

        lStore.mExpenseTypeID = -1;
        lStore.mName = String.Empty;
        lStore.mDescription = String.Empty;

        return lStore;
    }

    /// <summary>
    /// Resets every output, so a dialog dismissed here reports no fee, no refund and no
    /// cancellation.
    /// </summary>
    private void CloseButton_Click(object sender, System.EventArgs e) {
        mCanFeeAmount = 0;
        mRefundAmount = 0;
        mMayCancel = false;

        Close();
    }

    /// <summary>
    /// Wired to both PayTotalTextBox and TotalTextBox, so a change to either one re-evaluates the
    /// button.
    /// </summary>
    private void PayTotalTextBox_TextChanged(object sender, System.EventArgs e) {
        doEnable();
    }

    private void doEnable() {
        // Compares the formatted strings rather than the decimals, so both sides must be written
        // with the same "0.00" format.
        CancelResButton.Enabled = (TotalTextBox.Text == PayTotalTextBox.Text);
    }

    /// <summary>
    /// The refund is the absolute value of pay total plus fee, and the total is minus (refund plus
    /// fee). With a pay total of -500.00 and a fee of 100, the refund is 400.00 and the total is
    /// -500.00, which matches, so the button is enabled. A fee of 600 gives a refund of 100.00 and
    /// a total of -700.00, so the button is disabled. A fee that fails to parse counts as 0.
    /// </summary>
    private void doTotals() {
        decimal lCancel = 0;
        decimal lRefund = 0;

        if (CancelTextBox.Text != String.Empty && CancelTextBox.Text.Length > 0) {
            try {
                lCancel = Convert.ToDecimal(CancelTextBox.Text);
            } catch {
                lCancel = 0;
            }
        }

        try {
            // A pay total that fails to parse leaves the refund at 0.00.
            decimal lRef = Convert.ToDecimal(PayTotalTextBox.Text) + lCancel;

            if (lRef < 0)
                lRef = lRef * -1;

            RefundTextBox.Text = lRef.ToString("0.00");
        } catch {
            RefundTextBox.Text = "0.00";
        }

        if (RefundTextBox.Text != String.Empty && RefundTextBox.Text.Length > 0) {
            try {
                lRefund = Convert.ToDecimal(RefundTextBox.Text);
            } catch {
                lRefund = 0;
            }
        }

        TotalTextBox.Text = ((lRefund + lCancel) * -1).ToString("0.00");

        // Skipped while CancelPercTextBox_TextChanged writes the fee, so the percentage the user
        // is typing is not overwritten. The percentage is |fee × 100 / pay total|, so 100 against
        // -500.00 gives 20.0. An empty fee or a zero pay total throws here and shows 0.
        if (!mIgnorePerc) {
            try {
                decimal lPerc = Convert.ToDecimal(CancelTextBox.Text) * (100 / Convert.ToDecimal(PayTotalTextBox.Text));
                
                if (lPerc < 0)
                    lPerc = lPerc * -1;

                CancelPercTextBox.Text = (lPerc + 0.00001M).ToString("0.0");
            } catch {
                CancelPercTextBox.Text = "0";
            }
        }
    }
    
    /// <summary>
    /// Requires the fee and refund to parse and the total to equal the pay total, then stores both
    /// amounts and asks for confirmation. Each validation failure returns before anything is
    /// stored.
    /// </summary>
    private void CancelResButton_Click(object sender, System.EventArgs e) {
        decimal lCancel = 0;
        decimal lRefund = 0;
        string lMsg = "";

        // Validate cancel
        if (CancelTextBox.Text != String.Empty && CancelTextBox.Text.Length > 0) {
            try {
                lCancel = Convert.ToDecimal(CancelTextBox.Text);
            } catch {
                MessageBox.Show(this, "Enter a valid amount !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CancelTextBox.Focus();
                return;
            }
        } else {
            MessageBox.Show(this, "Enter a valid amount !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            CancelTextBox.Focus();
            return;
        }

        // Validate refund
        if (RefundTextBox.Text != String.Empty && RefundTextBox.Text.Length > 0) {
            try {
                lRefund = Convert.ToDecimal(RefundTextBox.Text);
            } catch {
                MessageBox.Show(this, "Enter a valid amount !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                RefundTextBox.Focus();
                return;
            }
        } else {
            MessageBox.Show(this, "Enter a valid amount !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            RefundTextBox.Focus();
            return;
        }

        // Validate correct amounts
        if (TotalTextBox.Text != PayTotalTextBox.Text) {
            MessageBox.Show(this, "The balance must be zero !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // The amounts are stored before the question, so a No answer leaves them set while
        // mMayCancel stays false.
        mCanFeeAmount = lCancel;
        mRefundAmount = lRefund;

        // Open confirm message
        lMsg = "";

        // When both the fee and the refund are positive, the message shows each as a percentage of
        // their sum: a fee of 100 and a refund of 400 give 20.0% and 80.0%. A fee with no refund
        // gets the full-fee wording, and a zero fee gets the full-refund wording.
        if (mCanFeeAmount > 0) {
            if (mRefundAmount > 0) {
                decimal lCanPerc;
                decimal lRefPerc;

                lCanPerc = mCanFeeAmount * (100 / (mRefundAmount + mCanFeeAmount));

                if (lCanPerc < 0){
                    lCanPerc = lCanPerc * -1;
                }

                lRefPerc = mRefundAmount * (100 / (mRefundAmount + mCanFeeAmount));

                if (lRefPerc < 0){
                    lRefPerc = lRefPerc * -1;
                }

                lMsg = "Are you sure you want to charge a cancellation fee of\n" 
                    + SdlCache.CurrencySymbol +" " + mCanFeeAmount.ToString("0.00") 
                    + " (" + (lCanPerc + 0.00001M).ToString("0.0") + "% of total amount)" 
                    + "\nand refund the client \n" 
                    + SdlCache.CurrencySymbol +" " + mRefundAmount.ToString("0.00") 
                    + " (" + (lRefPerc + 0.00001M).ToString("0.0") + "% of total amount) ?";

            } else {
                lMsg = "Are you sure you want to charge a cancellation fee for the full amount of " 
                    + SdlCache.CurrencySymbol +" " + mCanFeeAmount.ToString("0.00") + " to the client ?";
            }
        } else {
            lMsg = "Are you sure you want to refund the full amount of " 
                + SdlCache.CurrencySymbol + " " + mRefundAmount.ToString("0.00") + " to the client ?";
        }

        if (MessageBox.Show(this, lMsg, "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

        mMayCancel = true;

        Close();
    }

    /// <summary>
    /// The flag is held around doTotals so that its write to CancelPercTextBox does not run the
    /// percentage handler, which would rewrite this box and re-enter this handler.
    /// </summary>
    private void CancelTextBox_TextChanged(object sender, System.EventArgs e) {
        mIgnorePercAmnt = true;
        doTotals();
        mIgnorePercAmnt = false;
    }

    /// <summary>
    /// Turns a percentage into a fee of |pay total / 100 × percent|, so 20 against -500.00 gives
    /// 100.00. Empty or unparseable text gives 0.00. Writing CancelTextBox runs doTotals, which
    /// refreshes the refund and total while mIgnorePerc keeps the percentage box untouched.
    /// </summary>
    private void CancelPercTextBox_TextChanged(object sender, System.EventArgs e) {
        if (mIgnorePercAmnt)
            return;

        mIgnorePerc = true;
        try {
            decimal lAmnt = Convert.ToDecimal(CancelPercTextBox.Text);
            decimal lEff = Convert.ToDecimal(PayTotalTextBox.Text) / 100 * lAmnt;

            if (lEff < 0)
                lEff = lEff * -1;

            CancelTextBox.Text = lEff.ToString("0.00");
        } catch {
            CancelTextBox.Text = "0.00";
        }
        mIgnorePerc = false;
    }
}
}
