/*
 * Lists a reservation's invoices fetched from the web service and lets the user open one or void
 * it. loadInvoices fills the list at construction and again after every void attempt, keeping each
 * invoice ID in its row's Tag. The handlers read that ID back through selectedInvoiceID.
 * mHasVoided is the only state kept for the caller, which reads it through HasVoided once the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// The reservation's invoices: view one as PDF, or void one (when the settings allow cancelling invoices), which
    /// frees its transactions; HasVoided then tells the reservation form to reload them.
    /// </summary>
    public class SuhInvoices : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewInvoices;
        private System.Windows.Forms.ColumnHeader columnHeaderInvoice;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderTo;
        private System.Windows.Forms.ColumnHeader columnHeaderAmount;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.Button buttonVoid;
        private System.Windows.Forms.Button buttonClose;
        private SdlReservation mRes;
        /// <summary>
        /// Combined with |= in the void handler, so once any void succeeds this stays true even if
        /// a later one fails.
        /// </summary>
        private bool mHasVoided = false;

        public bool HasVoided { get { return mHasVoided; } }

        public SuhInvoices(SdlReservation pRes)
        {
            InitializeComponent();
            mRes = pRes;
            loadInvoices();
        }

        private void loadInvoices()
        {
            byte[] data = null;
            listViewInvoices.Items.Clear();
            // If the load fails the list stays empty, because it was cleared first.
            if (!AppConfig.LITE2WEB.LoadResInvoices(mRes.Row_ReservationID, ref data))
                return;
            foreach (SdlInvoice invoice in DataConverter.Deserialize<SdlInvoice[]>(data))
            {
                // The invoice total is the sum of its transactions: for example 120.00 and -20.00
                // show as 100.00.
                decimal amount = 0;
                foreach (SdlTransaction t in invoice.Transactions)
                    amount += t.Amount;
                ListViewItem item = listViewInvoices.Items.Add(invoice.InvoiceID.ToString());
                item.SubItems.Add(invoice.DateCreated.ToString("dd MMM yyyy"));
                // A positive AccountID shows the booker's name; otherwise the reservation's main
                // contact is shown.
                item.SubItems.Add(invoice.AccountID > 0 ? mRes.BookedByName : mRes.GetMainContact().getDisplayName());
                item.SubItems.Add(amount.ToString("0.00"));
                item.Tag = invoice.InvoiceID;
            }
        }

        private int selectedInvoiceID()
        {
            // Returns -1 when nothing is selected; callers treat any value not above zero as no
            // selection.
            return listViewInvoices.SelectedItems.Count > 0 ? (int)listViewInvoices.SelectedItems[0].Tag : -1;
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            // Double-clicking the list is wired to this handler too.
            if (selectedInvoiceID() > 0)
                new SulPDFApplication(mRes, selectedInvoiceID());
        }

        private void buttonVoid_Click(object sender, EventArgs e)
        {
            if (selectedInvoiceID() <= 0)
                return;
            if (!SdlCache.AllowInvoiceCancel)
            {
                MessageBox.Show(this, "Invoices may not be cancelled (see the settings).", "Invoices", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show(this, "Void invoice " + selectedInvoiceID() + " ?\n\nIts transactions may then be changed and invoiced again.", "Invoices",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            mHasVoided |= AppConfig.LITE2WEB.VoidInvoice(selectedInvoiceID(), SdlCache.ActiveUser.UserID);
            // Reloads whether or not the void succeeded, so the list shows what the server now
            // holds.
            loadInvoices();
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
            this.listViewInvoices = new System.Windows.Forms.ListView();
            this.columnHeaderInvoice = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTo = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttonVoid = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewInvoices
            // 
            this.listViewInvoices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderInvoice,
            this.columnHeaderDate,
            this.columnHeaderTo,
            this.columnHeaderAmount});
            this.listViewInvoices.FullRowSelect = true;
            this.listViewInvoices.HideSelection = false;
            this.listViewInvoices.MultiSelect = false;
            this.listViewInvoices.UseCompatibleStateImageBehavior = false;
            this.listViewInvoices.View = System.Windows.Forms.View.Details;
            this.listViewInvoices.Location = new System.Drawing.Point(12, 12);
            this.listViewInvoices.Name = "listViewInvoices";
            this.listViewInvoices.Size = new System.Drawing.Size(460, 200);
            this.listViewInvoices.TabIndex = 0;
            this.listViewInvoices.DoubleClick += new System.EventHandler(this.buttonView_Click);
            // 
            // columnHeaderInvoice
            // 
            this.columnHeaderInvoice.Text = "Invoice";
            this.columnHeaderInvoice.Width = 80;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Date";
            this.columnHeaderDate.Width = 110;
            // 
            // columnHeaderTo
            // 
            this.columnHeaderTo.Text = "To";
            this.columnHeaderTo.Width = 170;
            // 
            // columnHeaderAmount
            // 
            this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderAmount.Text = "Amount";
            this.columnHeaderAmount.Width = 90;
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(12, 222);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(75, 25);
            this.buttonView.TabIndex = 1;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonVoid
            // 
            this.buttonVoid.Location = new System.Drawing.Point(93, 222);
            this.buttonVoid.Name = "buttonVoid";
            this.buttonVoid.Size = new System.Drawing.Size(75, 25);
            this.buttonVoid.TabIndex = 2;
            this.buttonVoid.Text = "Void";
            this.buttonVoid.UseVisualStyleBackColor = true;
            this.buttonVoid.Click += new System.EventHandler(this.buttonVoid_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(397, 222);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // SuhInvoices
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(484, 259);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoices";
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonVoid);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.listViewInvoices);
            this.Name = "SuhInvoices";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
