/*
 * Builds report sheets from one dialog. The static kinds table maps each report to a title, the
 * input it asks for, its columns and a row function. The constructor picks the entry and shows
 * only the controls that input needs. generate then builds the subtitle, calls the virtual scope,
 * columns and rows, and passes the full row list to writeSheet. Row functions fetch data through
 * reservations or details and filter it with From and To, which are read from the pickers at call
 * time. The CRS Booked By Per Venue entry has no columns or rows, and its subclass supplies them
 * by overriding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using SuCRSReport;

namespace ElteZo
{
    /// <summary>A report of the reports list (1-15): its day, period or status, and Generate, which writes its sheet.</summary>
    public class SulReportGenerate : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private DateTimePicker dateTimePickerStartDate;
        private DateTimePicker dateTimePickerEndDate;
        private ComboBox comboBoxStatus;
        private Button buttonGenerate;
        private Button buttonClose;

        /// <summary>
        /// Decides which controls are visible and what the subtitle shows: None writes the sheet at
        /// once, Day uses one date, Period uses a start and an end, and Status uses a status
        /// choice.
        /// </summary>
        private enum Input { None, Day, Period, Status }

        /// <summary>A report: its title, what it asks, its columns and its rows (one value a column).</summary>
        private class Kind
        {
            public string Title;
            public Input Input;
            public string[] Columns;
            /// <summary>
            /// Takes the form as its argument, so each report reads From, To and status as they are
            /// when Generate runs, not when the table is built.
            /// </summary>
            public Func<SulReportGenerate, IEnumerable<object[]>> Rows;
        }

        /// <summary>
        /// Expense type ids matched against transactions. Accrued commission is summed as stored.
        /// Paid commission is negated for display, so a paid amount stored as negative shows as
        /// positive.
        /// </summary>
        private const int CommissionAccrued = (int)ExpenseType.TaxID.CommissionVat, CommissionPaid = 6;

        /// <summary>
        /// Shared by the two arrivals/departures reports; movements builds its ten values in
        /// exactly this order.
        /// </summary>
        private static readonly string[] movementColumns = { "Movement", "Folio", "Room", "Room Type", "Guest Name", "Booked By", "Arrival", "Departure", "Status", "Balance" };
        /// <summary>
        /// Shared by both analysis reports; folio's three cells plus the ten that analysis adds
        /// make these thirteen.
        /// </summary>
        private static readonly string[] analysisColumns = { "Folio", "Guest Name", "Booked By", "Arrival", "Departure", "Nights", "Status", "Accommodation", "Extras", "Total", "Tax", "Paid", "Balance" };

        /// <summary>
        /// Each row function must return arrays in column order and at least as long as the
        /// columns, because writeSheet reads pRows[0][col] for every column index. Outstanding
        /// Balances fetches every arrival up to today and keeps stays that have departed by today
        /// with a non-zero balance. Reservations by Status passes the chosen status id as an extra
        /// condition on the query.
        /// </summary>
        private static readonly Dictionary<SulReportsForm.Reports, Kind> kinds = new Dictionary<SulReportsForm.Reports, Kind>
        {
            { SulReportsForm.Reports.ArrivalsDepartures, new Kind { Title = "Arrivals and Departures for a specific day", Input = Input.Day,
                Columns = movementColumns, Rows = f => f.movements() } },
            { SulReportsForm.Reports.Reservations, new Kind { Title = "Arrivals and Departures for a period", Input = Input.Period,
                Columns = movementColumns, Rows = f => f.movements() } },
            { SulReportsForm.Reports.BusinessSource, new Kind { Title = "Business Source", Input = Input.Period,
                Columns = new[] { "Business Source", "Reservations", "Accommodation", "Extras", "Tax", "Total Income" }, Rows = f => f.businessSources() } },
            { SulReportsForm.Reports.Cancelled, new Kind { Title = "Cancelled", Input = Input.Period,
                Columns = new[] { "Folio", "Guest Name", "Booked By", "Arrival", "Departure", "Cancelled On", "Cancelled By", "Reason", "Paid", "Cancellation Fee", "Refunds" },
                Rows = f => f.cancelled() } },
            { SulReportsForm.Reports.CashFlow, new Kind { Title = "Cash Flow Analysis", Input = Input.Period,
                Columns = new[] { "Month", "Payments Received", "Deposits Received", "Deposits Applied", "Refunds Paid", "Net Cash Flow" }, Rows = f => f.cashFlow() } },
            { SulReportsForm.Reports.CommissionsDue, new Kind { Title = "Commissions Due", Input = Input.None,
                Columns = new[] { "Folio", "Guest Name", "Booked By", "Arrival", "Departure", "Commission", "Paid", "Due" }, Rows = f => f.commissionsDue() } },
            { SulReportsForm.Reports.CommissionsPaid, new Kind { Title = "Commissions Paid", Input = Input.Period,
                Columns = new[] { "Folio", "Guest Name", "Booked By", "Paid On", "Description", "Amount" }, Rows = f => f.commissionsPaid() } },
            { SulReportsForm.Reports.CompanyIncome, new Kind { Title = "Company Income", Input = Input.Period,
                Columns = new[] { "Company", "Reservations", "Accommodation", "Extras", "Total Income", "Paid", "Balance" }, Rows = f => f.companyIncome() } },
            { SulReportsForm.Reports.OutstandingBalances, new Kind { Title = "Outstanding Balances", Input = Input.None,
                Columns = new[] { "Folio", "Guest Name", "Booked By", "Pay By", "Arrival", "Departure", "Status", "Charges", "Paid", "Balance" },
                Rows = f => f.reservations(DateTime.MinValue, DateTime.Today, "").Where(r => r.DepartureDate.Date <= DateTime.Today && r.Balance != 0)
                    .Select(r => new object[] { r.CRSFolio.ToString(), r.GuestName, bookedBy(r.BookedBy), bookedBy(r.PaymentResponsibility), r.ArrivalDate, r.DepartureDate,
                        r.Status, r.AccomInclVAT + r.Extras, r.Payment1 + r.Payment2, r.Balance }) } },
            { SulReportsForm.Reports.PaymentReceived, new Kind { Title = "Payment Received", Input = Input.Period,
                Columns = new[] { "Folio", "Guest Name", "Payment Type", "Date", "Bank Date", "Description", "Amount", "To Apply" }, Rows = f => f.payments() } },
            { SulReportsForm.Reports.ReservationsIncome, new Kind { Title = "Reservations detail analysis report – Including taxes", Input = Input.Period,
                Columns = analysisColumns, Rows = f => f.analysis(true) } },
            { SulReportsForm.Reports.ReservationsAnalysis, new Kind { Title = "Reservations detail analysis report – Excluding taxes", Input = Input.Period,
                Columns = analysisColumns, Rows = f => f.analysis(false) } },
            { SulReportsForm.Reports.Invoices, new Kind { Title = "Invoices", Input = Input.Period,
                Columns = new[] { "Invoice", "Date", "Folio", "Billed To", "Total", "Tax", "Paid", "Balance" }, Rows = f => f.invoices() } },
            { SulReportsForm.Reports.ReservationsByStatus, new Kind { Title = "Reservations by Status", Input = Input.Status,
                Columns = new[] { "Folio", "Room", "Room Type", "Guest Name", "Booked By", "Arrival", "Departure", "Charges", "Paid", "Balance" },
                Rows = f => f.reservations(DateTime.MinValue, DateTime.MaxValue, " AND SdReservations.ReservationStatusID = " + f.status.ID)
                    .Select(r => new object[] { r.CRSFolio.ToString(), r.Room, r.RoomType, r.GuestName, bookedBy(r.BookedBy), r.ArrivalDate, r.DepartureDate,
                        r.AccomInclVAT + r.Extras, r.Payment1 + r.Payment2, r.Balance }) } },
            { SulReportsForm.Reports.DepositsDue, new Kind { Title = "Deposits Due", Input = Input.Day,
                Columns = new[] { "Folio", "Guest Name", "Booked By", "Arrival", "Created On", "Due On", "Charges", "Deposit %", "Deposit", "Paid", "Outstanding" },
                Rows = f => f.depositsDue() } },
            { SulReportsForm.Reports.CRSBookedByPerVenue, new Kind { Title = "CRS Booked By Per Venue Report", Input = Input.Period } },
        };

        /// <summary>
        /// Set once in the constructor. A report that is missing from kinds makes the dictionary
        /// lookup throw KeyNotFoundException.
        /// </summary>
        private readonly Kind mKind;

        public SulReportGenerate(SulReportsForm.Reports pReport)
        {
            InitializeComponent();
            mKind = kinds[pReport];
            this.Text = mKind.Title;
            // Deposits Due is a Day report whose date is the due-by limit, so it gets its own
            // label.
            label1.Text = mKind.Input == Input.Period ? "Start Date :" : mKind.Input == Input.Status ? "Status :"
                : pReport == SulReportsForm.Reports.DepositsDue ? "Due By :" : "Date :";
            label1.Visible = mKind.Input != Input.None;
            // The status combo and the start picker sit at the same spot, and at most one of them
            // is visible.
            dateTimePickerStartDate.Visible = mKind.Input == Input.Day || mKind.Input == Input.Period;
            label2.Visible = dateTimePickerEndDate.Visible = mKind.Input == Input.Period;
            comboBoxStatus.Visible = mKind.Input == Input.Status;
            // The status list is fixed to these five statuses in this order.
            foreach (int status in new[] { ReservationStatus.Provisional, ReservationStatus.Confirmed, ReservationStatus.InHouse, ReservationStatus.ActiveOut, ReservationStatus.CheckedOut })
                comboBoxStatus.Items.Add(new AppConfig.ComboBoxItem { ID = status, DisplayText = SdlReservation.getStatusTextLong(status) });
            // Selects Provisional so that status is never null when a Status report is generated.
            comboBoxStatus.SelectedIndex = 0;
            // The end picker is set first, then the start. Both pickers then hold today, so the
            // ValueChanged handlers change nothing.
            dateTimePickerStartDate.Value = dateTimePickerEndDate.Value = DateTime.Today;
            // Reports that ask nothing are written at once (the reports list never shows them).
            if (mKind.Input == Input.None)
                generate();
        }

        /// <summary>
        /// Uses only the date part, so a time of day never shifts the range.
        /// </summary>
        protected DateTime From
        {
            get { return dateTimePickerStartDate.Value.Date; }
        }

        protected DateTime To
        {
            // Outside Period reports the range is the single day From. For example, a Day report
            // on 10 May filters 10 May to 10 May.
            get { return mKind.Input == Input.Period ? dateTimePickerEndDate.Value.Date : From; }
        }

        private AppConfig.ComboBoxItem status
        {
            get { return (AppConfig.ComboBoxItem)comboBoxStatus.SelectedItem; }
        }

        /// <summary>
        /// Both ends are inclusive and only dates are compared. With From 1 Mar and To 31 Mar, a
        /// transaction at 31 Mar 23:00 counts.
        /// </summary>
        private bool inPeriod(DateTime pDate)
        {
            return pDate.Date >= From && pDate.Date <= To;
        }

        /// <summary>
        /// A null or empty name shows as "&lt;Guest&gt;". companyIncome excludes the same text in
        /// its query condition.
        /// </summary>
        protected static string bookedBy(string pName)
        {
            return string.IsNullOrEmpty(pName) ? "<Guest>" : pName;
        }

        /// <summary>The rows of an ArrayList the service sent.</summary>
        protected static List<T> rowsOf<T>(bool pLoaded, byte[] pData)
        {
            return pLoaded && pData != null && pData.Length > 0 ? DataConverter.Deserialize<ArrayList>(pData).Cast<T>().ToList() : new List<T>();
        }

        /// <summary>
        /// Reservations of the active venue and channel whose arrival lies in the range; pWhere is
        /// appended as an extra condition.
        /// </summary>
        private IEnumerable<SdlReservation.reportInfo> reservations(DateTime pArrivalFrom, DateTime pArrivalTo, string pWhere)
        {
            byte[] data = null;
            return rowsOf<SdlReservation.reportInfo>(AppConfig.LITE2WEB.GetReservationReportData(pArrivalFrom, pArrivalTo, AppConfig.ActiveVenueID,
                AppConfig.ChannelID, pWhere, ref data), data);
        }

        /// <summary>The reservations of the venue (every venue of the channel for -1), cancelled ones too, with their transactions and invoices.</summary>
        protected static List<SdlReportDetail> details(int pVenueID)
        {
            byte[] data = null;
            return rowsOf<SdlReportDetail>(AppConfig.LITE2WEB.GetReportDetailData(pVenueID, AppConfig.ChannelID, ref data), data);
        }

        /// <summary>
        /// Returns 0 when no transaction matches.
        /// </summary>
        private static decimal sum(SdlReportDetail pDetail, Func<SdlTransaction, bool> pWhich)
        {
            return pDetail.Transactions.Where(pWhich).Sum(t => t.Amount);
        }

        private static bool isPayment(SdlTransaction pTran)
        {
            // Callers negate the sum of these transactions to show what was paid as a positive
            // amount.
            return pTran.PaymentTypeID > 0;
        }

        /// <summary>Folio, guest name and booked-by of a reservation, the first cells of a row.</summary>
        private static object[] folio(SdlReservation pRes, params object[] pMore)
        {
            // The reservation id is shown as the folio. Making it a string keeps it out of the
            // sheet's totals.
            return new object[] { pRes.Row_ReservationID.ToString(), pRes.GetMainContact().getDisplayName(), bookedBy(pRes.BookedByName) }.Concat(pMore).ToArray();
        }

        /// <summary>Arrivals, stay-overs and departures of the day or period.</summary>
        private IEnumerable<object[]> movements()
        {
            // Fetches arrivals up to To and keeps departures on or after From, which gives every
            // stay that touches the range. A stay is labelled Arrival if it arrives on or after
            // From, else Departure if it leaves by To, else Stay-over. For a Day report on 10 May:
            // arriving 10 May gives Arrival even if it also leaves that day; arriving 8 and
            // leaving 10 gives Departure; arriving 8 and leaving 12 gives Stay-over. Rows sort by
            // label, then by room.
            return reservations(DateTime.MinValue, To, "").Where(r => r.DepartureDate.Date >= From)
                .Select(r => new object[] { r.ArrivalDate.Date >= From ? "Arrival" : r.DepartureDate.Date <= To ? "Departure" : "Stay-over",
                    r.CRSFolio.ToString(), r.Room, r.RoomType, r.GuestName, bookedBy(r.BookedBy), r.ArrivalDate, r.DepartureDate, r.Status, r.Balance })
                .OrderBy(r => (string)r[0]).ThenBy(r => (string)r[2]);
        }

        /// <summary>The charges effective in the period, per business source of their reservations.</summary>
        private IEnumerable<object[]> businessSources()
        {
            // A reservation counts only if it has at least one product charge effective in the
            // period. Reservations counts reservations, not charges. Tax and Total Income come
            // from the same charges, and an empty referral groups under "< None >".
            return details(AppConfig.ActiveVenueID)
                .Select(d => new { d.Reservation.Referral, Charges = d.Transactions.Where(t => t.IsProduct && inPeriod(t.DateEffective)).ToList() })
                .Where(x => x.Charges.Count > 0)
                .GroupBy(x => string.IsNullOrEmpty(x.Referral) ? "< None >" : x.Referral).OrderBy(g => g.Key)
                .Select(g => new object[] { g.Key, g.Count(), g.Sum(x => x.Charges.Where(t => t.IsAccommodation).Sum(t => t.Amount)),
                    g.Sum(x => x.Charges.Where(t => !t.IsAccommodation).Sum(t => t.Amount)), g.Sum(x => x.Charges.Sum(t => t.Tax)), g.Sum(x => x.Charges.Sum(t => t.Amount)) });
        }

        /// <summary>Reservations cancelled in the period, with what was paid, the fee and the refunds.</summary>
        private IEnumerable<object[]> cancelled()
        {
            // Inactive reservations whose cancel date is in the period. Paid is the negated sum of
            // payments, the fee is the cancellation product, and refunds are the refund expense
            // type.
            return details(AppConfig.ActiveVenueID).Where(d => !d.Reservation.IsActive && inPeriod(d.Reservation.CancelAmendedDate))
                .Select(d => folio(d.Reservation, d.Reservation.DateArrival, d.Reservation.DateDeparture, d.Reservation.CancelAmendedDate, d.Reservation.CancelUser,
                    d.Reservation.CancelReason, -sum(d, isPayment), sum(d, t => t.ProductID == (int)SdlTransaction.SystemProductIDs.Cancellation),
                    sum(d, t => t.ExpenseTypeID == (int)ExpenseTypes.Refund)));
        }

        /// <summary>Per month of the period: payments received, of which deposits (paid before the stay), deposits applied
        /// (their stays began in the month), refunds paid and the net cash flow.</summary>
        private IEnumerable<object[]> cashFlow()
        {
            // Flattens every transaction together with its reservation, so the month filters below
            // can use arrival dates.
            var trans = details(AppConfig.ActiveVenueID).SelectMany(d => d.Transactions.Select(t => new { t, d.Reservation })).ToList();
            // A deposit is any payment effective before its reservation's arrival date.
            var deposits = trans.Where(x => isPayment(x.t) && x.t.DateEffective.Date < x.Reservation.DateArrival.Date).ToList();
            // Steps from the first of From's month while that first day is not after To. From 15
            // Jan to 10 Mar gives January, February and March.
            for (DateTime month = new DateTime(From.Year, From.Month, 1); month <= To; month = month.AddMonths(1))
            {
                // Also requires inPeriod, so the first and last months only count the days inside
                // the range; in the example above, January counts 15 to 31 only.
                Func<DateTime, bool> inMonth = date => inPeriod(date) && date.Year == month.Year && date.Month == month.Month;
                // Payments are negated so that money received is positive.
                decimal received = -trans.Where(x => isPayment(x.t) && inMonth(x.t.DateEffective)).Sum(x => x.t.Amount);
                decimal refunds = trans.Where(x => x.t.ExpenseTypeID == (int)ExpenseTypes.Refund && inMonth(x.t.DateEffective)).Sum(x => x.t.Amount);
                // Deposits Received are grouped by payment date. Deposits Applied are grouped by
                // the arrival month of active reservations. Net Cash Flow is received minus
                // refunds, with refunds taken as stored.
                yield return new object[] { month.ToString("MMMM yyyy"), received, -deposits.Where(x => inMonth(x.t.DateEffective)).Sum(x => x.t.Amount),
                    -deposits.Where(x => x.Reservation.IsActive && inMonth(x.Reservation.DateArrival)).Sum(x => x.t.Amount), refunds, received - refunds };
            }
        }

        /// <summary>Reservations whose commission accrued differs from the commission paid (as the reservation form pays it).</summary>
        private IEnumerable<object[]> commissionsDue()
        {
            // Ignores the period, because this report asks nothing. Accrued 50 with paid stored as
            // -30 shows Paid 30 and Due 20. Reservations where the two match are left out.
            return details(AppConfig.ActiveVenueID)
                .Select(d => new { d.Reservation, Accrued = sum(d, t => t.ExpenseTypeID == CommissionAccrued), Paid = -sum(d, t => t.ExpenseTypeID == CommissionPaid) })
                .Where(x => x.Accrued != x.Paid)
                .Select(x => folio(x.Reservation, x.Reservation.DateArrival, x.Reservation.DateDeparture, x.Accrued, x.Paid, x.Accrued - x.Paid));
        }

        private IEnumerable<object[]> commissionsPaid()
        {
            // One row for each paid-commission transaction effective in the period.
            return details(AppConfig.ActiveVenueID).SelectMany(d => d.Transactions.Where(t => t.ExpenseTypeID == CommissionPaid && inPeriod(t.DateEffective))
                .Select(t => folio(d.Reservation, t.DateEffective, t.Comments, -t.Amount)));
        }

        /// <summary>Income of the reservations arriving in the period, per company that booked them.</summary>
        private IEnumerable<object[]> companyIncome()
        {
            // Selects by arrival in the period and groups on the booked-by name, with counts and
            // sums for each company.
            return reservations(From, To, " AND BookedByName IS NOT NULL AND BookedByName <> '<Guest>'").GroupBy(r => r.BookedBy).OrderBy(g => g.Key)
                .Select(g => new object[] { g.Key, g.Count(), g.Sum(r => r.AccomInclVAT), g.Sum(r => r.Extras), g.Sum(r => r.AccomInclVAT + r.Extras),
                    g.Sum(r => r.Payment1 + r.Payment2), g.Sum(r => r.Balance) });
        }

        /// <summary>Payments effective in the period; To Apply: a deposit for a stay that has not begun.</summary>
        private IEnumerable<object[]> payments()
        {
            // Both amounts are negated. To Apply compares the arrival with today, not with the
            // period, and is 0 unless the reservation is active and arrives after today.
            return details(AppConfig.ActiveVenueID).SelectMany(d => d.Transactions.Where(t => isPayment(t) && inPeriod(t.DateEffective))
                .Select(t => new object[] { d.Reservation.Row_ReservationID.ToString(), d.Reservation.GetMainContact().getDisplayName(),
                    SdlTransaction.GetPaymentTypeText(t.PaymentTypeID), t.DateEffective, t.BankDate, t.Comments, -t.Amount,
                    d.Reservation.IsActive && d.Reservation.DateArrival.Date > DateTime.Today ? -t.Amount : 0m }));
        }

        /// <summary>Reservations with any part in the period, their charges with or without tax.</summary>
        private IEnumerable<object[]> analysis(bool pWithTax)
        {
            // Without tax, each amount is Amount minus Tax.
            Func<SdlTransaction, decimal> amount = t => pWithTax ? t.Amount : t.Amount - t.Tax;
            // Keeps active reservations whose stay overlaps the period, in arrival order.
            return details(AppConfig.ActiveVenueID)
                .Where(d => d.Reservation.IsActive && d.Reservation.DateArrival.Date <= To && d.Reservation.DateDeparture.Date >= From)
                .OrderBy(d => d.Reservation.DateArrival)
                .Select(d =>
                {
                    SdlReservation res = d.Reservation;
                    // Accommodation takes every accommodation transaction, and extras take
                    // products that are not accommodation.
                    decimal accommodation = d.Transactions.Where(t => t.IsAccommodation).Sum(amount), extras = d.Transactions.Where(t => t.IsProduct && !t.IsAccommodation).Sum(amount);
                    // Nights is the difference in days: arriving 3 May and leaving 6 May gives 3.
                    // The Tax column always sums full product tax, whatever pWithTax is.
                    return folio(res, res.DateArrival, res.DateDeparture, (res.DateDeparture.Date - res.DateArrival.Date).Days, SdlReservation.getStatusTextLong(res.ReservationStatusID),
                        accommodation, extras, accommodation + extras, d.Transactions.Where(t => t.IsProduct).Sum(t => t.Tax), -sum(d, isPayment), res.BalanceTotal);
                });
        }

        /// <summary>Invoices made in the period with the totals of the transactions on them; billed to the account or the guest.</summary>
        private IEnumerable<object[]> invoices()
        {
            // Invoices created in the period. When an invoice has an account, its name is fetched
            // from the service once for each such invoice.
            return details(AppConfig.ActiveVenueID).SelectMany(d => d.Invoices.Where(i => inPeriod(i.DateCreated)).Select(i =>
            {
                SdlTransaction[] on = d.Transactions.Where(t => t.InvoiceID == i.InvoiceID).ToArray();
                // Total and Tax come from the non-payment transactions on the invoice, Paid from
                // the negated payments, and Balance from all of them. Charges of 100 with a
                // payment of -60 show Paid 60 and Balance 40.
                return new object[] { i.InvoiceID.ToString(), i.DateCreated, d.Reservation.Row_ReservationID.ToString(),
                    i.AccountID > 0 ? AppConfig.LITE2WEB.GetAccountName(i.AccountID) : d.Reservation.GetMainContact().getDisplayName(),
                    on.Where(t => !isPayment(t)).Sum(t => t.Amount), on.Where(t => !isPayment(t)).Sum(t => t.Tax), -on.Where(isPayment).Sum(t => t.Amount), on.Sum(t => t.Amount) };
            })).OrderBy(r => r[1]);
        }

        /// <summary>Provisional reservations whose deposit, due by the day, is not paid in full.</summary>
        private IEnumerable<object[]> depositsDue()
        {
            foreach (SdlReportDetail d in details(AppConfig.ActiveVenueID))
            {
                SdlReservation res = d.Reservation;
                // Uses the reservation's own percentage when it is above zero, else the default
                // from SdlCache.
                decimal percentage = Convert.ToDecimal(res.DepositPerc > 0 ? res.DepositPerc : SdlCache.ConfirmationDepositPercentage);
                // Rounded to two places with Math.Round's default to-even rounding. For example,
                // 333.33 at 25% is 83.3325, which becomes 83.33.
                decimal charges = sum(d, t => t.IsProduct), deposit = Math.Round(charges * percentage / 100, 2), paid = -sum(d, isPayment);
                // The due date is either the creation date plus the set number of days, or the
                // arrival date minus it.
                DateTime due = SdlCache.DepositDueFromDateCreated ? res.CreatedOn.Date.AddDays(SdlCache.DepositDueDays) : res.DateArrival.Date.AddDays(-SdlCache.DepositDueDays);
                // Listed only while the due date is on or before the chosen Due By day and less
                // than the deposit has been paid.
                if (res.IsActive && res.ReservationStatusID == ReservationStatus.Provisional && deposit > paid && due <= From)
                    yield return folio(res, res.DateArrival, res.CreatedOn, due, charges, percentage.ToString("0.0"), deposit, paid, deposit - paid);
            }
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            generate();
        }

        private void generate()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The subtitle appends the period, the day or the status display text to the
                // scope.
                string asked = mKind.Input == Input.Period ? "  (" + From.ToString("dd/MM/yyyy") + "  -  " + To.ToString("dd/MM/yyyy") + ")"
                    : mKind.Input == Input.Day ? "  (" + From.ToString("dd/MM/yyyy") + ")" : mKind.Input == Input.Status ? "  (" + status.DisplayText + ")" : "";
                // The rows are read in full before writing, so a service or data error is caught
                // below along with sheet errors.
                writeSheet(mKind.Title, scope() + asked, columns(), rows().ToList());
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                // Any exception gives the same message, and its details are not shown.
                MessageBox.Show("An Error occurred while Generating the Report !", "Result", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Whose data the report reads: the active venue's.</summary>
        protected virtual string scope()
        {
            // Overridden where a report covers the whole channel.
            return AppConfig.ActiveVenue.Name;
        }

        protected virtual string[] columns()
        {
            return mKind.Columns;
        }

        protected virtual IEnumerable<object[]> rows()
        {
            // Runs the chosen kind's row function on this form.
            return mKind.Rows(this);
        }

        /// <summary>Writes a report's sheet: title, subtitle, date, header row, the rows and the totals of the number columns; shows it.</summary>
        private static void writeSheet(string pTitle, string pSubtitle, string[] pColumns, List<object[]> pRows)
        {
            SulExcelApplication excel = new SulExcelApplication(pTitle);
            // Row 1 holds the title, row 2 the subtitle, row 3 the time the sheet was made, row 4
            // stays blank, row 5 is the header, data starts at row 6, and totals follow the last
            // row.
            int row = 1;
            excel.setRowFontBold(row);
            excel.setRowFontSize(row, 10);
            excel.setCellValue(row++, 1, pTitle);
            excel.setRowFontBold(row);
            excel.setRowFontSize(row, 8);
            excel.setCellValue(row++, 1, pSubtitle);
            excel.setRowFontSize(row, 8);
            excel.setCellValue(row++, 1, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));
            row++;
            excel.setRowFontBold(row);
            for (int col = 0; col < pColumns.Length; col++)
            {
                // Width, format and alignment are taken from the first row's value only. With no
                // rows, every column is 18 wide, General and left-aligned.
                object sample = pRows.Count > 0 ? pRows[0][col] : null;
                excel.setColWidth(col + 1, sample is decimal || sample is int || sample is DateTime ? 12 : 18);
                excel.setColFormat(col + 1, sample is decimal ? "0.00" : sample is DateTime ? "dd/MM/yyyy" : "General");
                excel.setColAlignment(col + 1, sample is decimal || sample is int ? HorizontalAlignment.Right : HorizontalAlignment.Left);
                excel.setCellValue(row, col + 1, pColumns[col]);
            }
            object[] totals = new object[pColumns.Length];
            foreach (object[] values in pRows)
            {
                row++;
                for (int col = 0; col < values.Length; col++)
                {
                    excel.setCellValue(row, col + 1, values[col]);
                    // Only int and decimal cells are totalled, so folio text and dates never get a
                    // total.
                    if (values[col] is int)
                        totals[col] = (int)(totals[col] ?? 0) + (int)values[col];
                    else if (values[col] is decimal)
                        totals[col] = (decimal)(totals[col] ?? 0m) + (decimal)values[col];
                }
            }
            row++;
            excel.setRowFontBold(row);
            excel.setCellValue(row, 1, "Totals");
            // Starts at the second column because the first total cell holds the "Totals" label.
            for (int col = 1; col < totals.Length; col++)
                if (totals[col] != null)
                    excel.setCellValue(row, col + 1, totals[col]);
            excel.setPageOrientation(true);
            excel.showExcel();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
            // Moving the start past the end pulls the end up to it. The handler this sets off on
            // the end picker then finds nothing to change, so the two never loop.
            if (dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
                dateTimePickerEndDate.Value = dateTimePickerStartDate.Value.Date;
        }

        private void dateTimePickerEndDate_ValueChanged(object sender, EventArgs e)
        {
            // Moving the end before the start pulls the start down to it, which keeps start no
            // later than end for From and To.
            if (dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
                dateTimePickerStartDate.Value = dateTimePickerEndDate.Value.Date;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The status combo and the start picker share one location, and the constructor's
        /// visibility settings keep only one of them shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.dateTimePickerStartDate = new DateTimePicker();
            this.dateTimePickerEndDate = new DateTimePicker();
            this.comboBoxStatus = new ComboBox();
            this.buttonGenerate = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "End Date :";
            //
            // dateTimePickerStartDate
            //
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(82, 12);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerStartDate.TabIndex = 2;
            this.dateTimePickerStartDate.ValueChanged += new EventHandler(this.dateTimePickerStartDate_ValueChanged);
            //
            // dateTimePickerEndDate
            //
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(82, 38);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerEndDate.TabIndex = 3;
            this.dateTimePickerEndDate.ValueChanged += new EventHandler(this.dateTimePickerEndDate_ValueChanged);
            //
            // comboBoxStatus
            //
            this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatus.Location = new System.Drawing.Point(82, 12);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(200, 21);
            this.comboBoxStatus.TabIndex = 4;
            //
            // buttonGenerate
            //
            this.buttonGenerate.Location = new System.Drawing.Point(16, 72);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(80, 25);
            this.buttonGenerate.TabIndex = 5;
            this.buttonGenerate.Text = "Generate";
            this.buttonGenerate.Click += new EventHandler(this.buttonGenerate_Click);
            //
            // buttonClose
            //
            this.buttonClose.Location = new System.Drawing.Point(202, 72);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 6;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            //
            // SulReportGenerate
            //
            this.AcceptButton = this.buttonGenerate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 109);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonGenerate);
            this.Controls.Add(this.comboBoxStatus);
            this.Controls.Add(this.dateTimePickerEndDate);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulReportGenerate";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
