/*
 * Lists the available reports in a two-column list and opens the matching report dialog when a row
 * is double-clicked. The constructor fills the list, tagging each row with a Reports value. It
 * adds three more rows only when the active channel is not the lite channel, then sorts the rows
 * by name, so the on-screen order follows the text rather than the insertion order. The
 * double-click handler reads the tag back and switches on it: values 1 to 15 build a
 * SulReportGenerate with that value, and 16 to 18 build their own dialog types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
    /// <summary>
    /// Picker form that centres on its parent, has a fixed border and no minimise or maximise box,
    /// and stays out of the taskbar, as set in InitializeComponent.
    /// </summary>
    public class SulReportsForm : Form
    {
        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Details view with Name and Description columns; each item's Tag holds the Reports value
        /// that the double-click handler switches on.
        /// </summary>
        private ListView ReportsListView;
        private ColumnHeader NameColumn;
        private ColumnHeader DescriptionColumn;
        private Button CloseButton;

        /// <summary>
        /// The values are fixed and run from 1 to 18. The list and the switch both match on the
        /// member, not on row position, so a new report needs a new member, a list row with that
        /// Tag and a case in ReportsListView_DoubleClick.
        /// </summary>
        public enum Reports
        {
            ArrivalsDepartures = 1,   // 1
            BusinessSource = 2,       // 2
            Cancelled = 3,            // 3
            CashFlow = 4,             // 4
            CommissionsDue = 5,       // 5
            CompanyIncome = 6,        // 6
            OutstandingBalances = 7,  // 7
            PaymentReceived = 8,      // 8
            ReservationsIncome = 9,   // 9
            Invoices = 10,            // 10
            Reservations = 11,        // 11
            ReservationsAnalysis = 12,// 12 
            ReservationsByStatus = 13,// 13 
            CommissionsPaid = 14,     // 14
            DepositsDue = 15,         // 15
            CRSReservations = 16,     // 16 
            CRSTransactions = 17,     // 17 
            CRSBookedByPerVenue = 18  // 18 
        }

        // Methods

        public SulReportsForm()
        {
            // Creates the list view and columns; ReportsListView is null until this runs, so it
            // must come before the fill below.
            InitializeComponent();

            // BeginUpdate and EndUpdate bracket the adding and sorting of the rows, 15 without the
            // lite-channel exclusion or 18 with it, so the list repaints once instead of per item.
            this.ReportsListView.BeginUpdate();
            this.ReportsListView.Items.Clear();

            // For each row the constructor text is the Name column, the single SubItem is the
            // Description column, and Tag carries the Reports value used on double-click.
            ListViewItem item = new ListViewItem("Arrivals and Departures for a specific day");
            item.SubItems.Add("Lists all arrivals, stay-overs or departures on a specific date");
            item.Tag = Reports.ArrivalsDepartures;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Business Source");
            item.SubItems.Add("Summary of income by business source within a period");
            item.Tag = Reports.BusinessSource;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Cancelled");
            item.SubItems.Add("Lists all cancelled reservations including refunds");
            item.Tag = Reports.Cancelled;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Cash Flow Analysis");
            item.SubItems.Add("Monthly analysis of cash flow position including deposits received and applied");
            item.Tag = Reports.CashFlow;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Commissions Due");
            item.SubItems.Add("List of reservations where commissions need to be paid");
            item.Tag = Reports.CommissionsDue;
            this.ReportsListView.Items.Add(item);

            // Commissions Paid (14) sits between 5 and 6 here; insertion order has no effect on
            // display because the list is sorted by name below.
            item = new ListViewItem("Commissions Paid");
            item.SubItems.Add("List of reservations of commissions that were paid within a period");
            item.Tag = Reports.CommissionsPaid;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Company Income");
            item.SubItems.Add("Summary of income by company within a period");
            item.Tag = Reports.CompanyIncome;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Outstanding Balances");
            item.SubItems.Add("Lists all departed reservations with outstanding  balances");
            item.Tag = Reports.OutstandingBalances;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Payment Received");
            item.SubItems.Add("Lists all payments taken and those that need to be applied");
            item.Tag = Reports.PaymentReceived;
            this.ReportsListView.Items.Add(item);

            // Reports 9 and 12 share the same description text and differ only in the taxes
            // wording of their names.
            item = new ListViewItem("Reservations detail analysis report – Including taxes");
            item.SubItems.Add("List all reservations where any part of the reservation falls within the period selected (both dates inclusive)");
            item.Tag = Reports.ReservationsIncome;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Invoices");
            item.SubItems.Add("Lists all invoices within a period");
            item.Tag = Reports.Invoices;
            this.ReportsListView.Items.Add(item);

            // The period version of arrivals and departures is tagged Reports.Reservations (11),
            // not ArrivalsDepartures, and the switch routes it by that tag.
            item = new ListViewItem("Arrivals and Departures for a period");
            item.SubItems.Add("Lists all arrivals, stay-overs or departures within a period");
            item.Tag = Reports.Reservations;
            this.ReportsListView.Items.Add(item);

            // 12
            item = new ListViewItem("Reservations detail analysis report – Excluding taxes");
            item.SubItems.Add("List all reservations where any part of the reservation falls within the period selected (both dates inclusive)");
            item.Tag = Reports.ReservationsAnalysis;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Reservations by Status");
            item.SubItems.Add("List all reservations with a specified status");
            item.Tag = Reports.ReservationsByStatus;
            this.ReportsListView.Items.Add(item);

            item = new ListViewItem("Deposits Due");
            item.SubItems.Add("List all provisional reservations that has a deposit amount outstanding");
            item.Tag = Reports.DepositsDue;
            this.ReportsListView.Items.Add(item);

            // Reports 16, 17 & 18 are only available outside the lite channel.
            if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
            {
                // These three rows carry tags 16 to 18, which the switch sends to dedicated dialog
                // types rather than SulReportGenerate.
                item = new ListViewItem("Reservation Report");
                item.SubItems.Add("Lists all reservation for the selected venue with the specified status(es) within the selected period");
                item.Tag = Reports.CRSReservations;
                this.ReportsListView.Items.Add(item);

                item = new ListViewItem("CRS Transactions Report");
                item.SubItems.Add("Lists all accommodation transactions for reservations created by external channels (effective date within selected period)");
                item.Tag = Reports.CRSTransactions;
                this.ReportsListView.Items.Add(item);

                item = new ListViewItem("CRS Booked By Per Venue Report");
                item.SubItems.Add("Booked by Statistics per Venue. This report selects all sales (charges) transactions where the effective date falls within the period selected (both dates inclusive), No show transactions are included.");
                item.Tag = Reports.CRSBookedByPerVenue;
                this.ReportsListView.Items.Add(item);
            }

            // Sort listview by first column
            SdlDefault.SulListViewSorterClass.SortListView(this.ReportsListView);

            // Called after the sort so the list paints once, already in name order.
            this.ReportsListView.EndUpdate();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nothing opens when no row is selected or when several are, since MultiSelect keeps its
        /// default in InitializeComponent.
        /// </summary>
        private void ReportsListView_DoubleClick(object sender, EventArgs e)
        {
            // Only if one item is selected.
            if (this.ReportsListView.SelectedItems.Count == 1)
            {
                // Unboxes the Tag back to Reports; every row the constructor adds sets a Reports
                // tag, so the cast holds for each row in this list.
                switch ((Reports)this.ReportsListView.SelectedItems[0].Tag)
                {
                    case Reports.ArrivalsDepartures:     // 1
                        // Shown modally with this form as owner, so the report list is blocked
                        // until the report dialog closes.
                        SulReportGenerate reportArrivalDepartures = new SulReportGenerate(Reports.ArrivalsDepartures);
                        reportArrivalDepartures.ShowDialog(this);
                        break;

                    case Reports.BusinessSource:       // 2
                        SulReportGenerate reportBusinessSource = new SulReportGenerate(Reports.BusinessSource);
                        reportBusinessSource.ShowDialog(this);
                        break;

                    case Reports.Cancelled:            // 3
                        SulReportGenerate reportCancelled = new SulReportGenerate(Reports.Cancelled);
                        reportCancelled.ShowDialog(this);
                        break;

                    case Reports.CashFlow:             // 4
                        SulReportGenerate reportCashFlow = new SulReportGenerate(Reports.CashFlow);
                        reportCashFlow.ShowDialog(this);
                        break;

                    case Reports.CommissionsDue:       // 5
                        SulReportGenerate reportCommissionsDue = new SulReportGenerate(Reports.CommissionsDue);
                        break;

                    case Reports.CommissionsPaid:      // 14
                        SulReportGenerate reportCommissionsPaid = new SulReportGenerate(Reports.CommissionsPaid);
                        reportCommissionsPaid.ShowDialog(this);
                        break;

                    case Reports.CompanyIncome:        // 6
                        SulReportGenerate reportCompanyIncome = new SulReportGenerate(Reports.CompanyIncome);
                        reportCompanyIncome.ShowDialog(this);
                        break;

                    case Reports.OutstandingBalances:  // 7
                        SulReportGenerate reportOutstandingBalances = new SulReportGenerate(Reports.OutstandingBalances);
                        break;

                    case Reports.PaymentReceived:      // 8
                        SulReportGenerate reportPaymentReceived = new SulReportGenerate(Reports.PaymentReceived);
                        reportPaymentReceived.ShowDialog(this);
                        break;

                    case Reports.ReservationsIncome:   // 9
                        SulReportGenerate reportReservationsIncome = new SulReportGenerate(Reports.ReservationsIncome);
                        reportReservationsIncome.ShowDialog(this);
                        break;

                    case Reports.Invoices:             // 10
                        SulReportGenerate reportInvoices = new SulReportGenerate(Reports.Invoices);
                        reportInvoices.ShowDialog(this);
                        break;

                    case Reports.Reservations:         // 11
                        SulReportGenerate reportReservations = new SulReportGenerate(Reports.Reservations);
                        reportReservations.ShowDialog(this);
                        break;

                    case Reports.ReservationsAnalysis: // 12
                        SulReportGenerate reportReservationsAnalysis = new SulReportGenerate(Reports.ReservationsAnalysis);
                        reportReservationsAnalysis.ShowDialog(this);
                        break;

                    case Reports.ReservationsByStatus: // 13
                        SulReportGenerate reportReservationByStatus = new SulReportGenerate(Reports.ReservationsByStatus);
                        reportReservationByStatus.ShowDialog(this);
                        break;

                    case Reports.DepositsDue:           // 15
                        SulReportGenerate reportDepositsDue = new SulReportGenerate(Reports.DepositsDue);
                        reportDepositsDue.ShowDialog(this);
                        break;

                    // These three cases use form types with parameterless constructors and are
                    // reachable only when the constructor added rows 16 to 18.
                    case Reports.CRSReservations:       // 16
                        SulReservationReport reservationReport = new SulReservationReport();
                        reservationReport.ShowDialog(this);
                        break;

                    case Reports.CRSTransactions:       // 17 
                        SuhCRSTransactions cRSTransactionsReport = new SuhCRSTransactions();
                        cRSTransactionsReport.ShowDialog(this);
                        break;

                    case Reports.CRSBookedByPerVenue:    // 18
                        CRSBookedBy cRSBookedBy = new CRSBookedBy();
                        cRSBookedBy.ShowDialog(this);
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column widths 253 + 583 = 836 fit inside the 840-pixel list. The Close button is
        /// anchored bottom-right at 768,276 below the list, which ends at y 262.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportsListView = new ListView();
            this.NameColumn = new ColumnHeader();
            this.DescriptionColumn = new ColumnHeader();
            this.CloseButton = new Button();
            this.SuspendLayout();
            //
            // ReportsListView
            //
            this.ReportsListView.Columns.AddRange(new ColumnHeader[] {
                this.NameColumn,
                this.DescriptionColumn});
            this.ReportsListView.FullRowSelect = true;
            this.ReportsListView.GridLines = true;
            this.ReportsListView.Location = new System.Drawing.Point(10, 12);
            this.ReportsListView.Name = "ReportsListView";
            this.ReportsListView.Size = new System.Drawing.Size(840, 250);
            this.ReportsListView.TabIndex = 0;
            this.ReportsListView.UseCompatibleStateImageBehavior = false;
            this.ReportsListView.View = View.Details;
            this.ReportsListView.DoubleClick += new EventHandler(this.ReportsListView_DoubleClick);
            //
            // NameColumn
            //
            this.NameColumn.Text = "Name";
            this.NameColumn.Width = 253;
            //
            // DescriptionColumn
            //
            this.DescriptionColumn.Text = "Description";
            this.DescriptionColumn.Width = 583;
            //
            // CloseButton
            //
            this.CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.CloseButton.ImeMode = ImeMode.NoControl;
            this.CloseButton.Location = new System.Drawing.Point(768, 276);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(80, 25);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            //
            // SulReportsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 313);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ReportsListView);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulReportsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reports";
            this.ResumeLayout(false);
        }
    }
}
