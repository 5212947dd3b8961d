/*
 * Drives the reports list form end to end against a freshly started test environment: each test
 * seeds reservations and transactions through the same LITE2WEB calls the program uses, then opens
 * a report and checks the CSV sheet it saved. The helpers share one fixed day, so dates, arrivals
 * and expected strings all line up. The `run` helper selects a report, raises the list's
 * double-click, answers the report dialog and the final message box through a scripted `Dialogs`
 * queue, and reads the saved file's path from that message. Row 1 of each sheet is the title, row
 * 4 the column header, data starts at row 5, and a totals row comes last where the report has one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class ReportsListTests
    {
        /// <summary>
        /// Read once for the whole class, so seeded dates, period pickers and the expected
        /// `day(...)` strings are all reckoned from the same day.
        /// </summary>
        private static readonly DateTime today = DateTime.Today;

        /// <summary>A reservation of the active venue arriving pArrival days from today, saved as the program saves it.</summary>
        private static SdlReservation reservation(string pGuest, int pRoom, int pArrival, int pNights, string pBookedBy = "", int pStatus = ReservationStatus.Confirmed)
        {
            // The room type comes from the cached rooms for pRoom, and is 0 if the room isn't
            // cached. The single contact always has the last name "Smith", which is why expected
            // guest names end in " Smith".
            SdlReservation res = new SdlReservation { VenueID = AppConfig.ActiveVenueID, ChannelID = AppConfig.ChannelID, ProductID = pRoom,
                ProductTypeID = SdlCache.Rooms.Where(r => r.ProductID == pRoom).Select(r => r.ProductTypeID).FirstOrDefault(), ReservationStatusID = pStatus,
                BookedByName = pBookedBy, DateArrival = today.AddDays(pArrival), DateDeparture = today.AddDays(pArrival + pNights),
                Contacts = new[] { new SdlContact { FirstName = pGuest, LastName = "Smith" } } };
            // The save writes the new folio into `folio` through the ref argument, and that folio
            // is then used to load the reservation back.
            int folio = -1;
            Assert.True(AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 1, ref folio));
            byte[] data = null;
            // The reservation is reloaded rather than returned as built, so callers get the stored
            // form, including its Row_ReservationID.
            AppConfig.LITE2WEB.LoadReservation(folio, ref data);
            return DataConverter.Deserialize<SdlReservation>(data);
        }

        private static void tran(SdlReservation pRes, SdlTransaction pTran, float pTax = 0)
        {
            // pTax goes in as the first argument. Only the invoice test passes a non-zero rate
            // (15).
            Assert.True(AppConfig.LITE2WEB.SaveTransaction1(pTax, pRes.Row_ReservationID, DataConverter.Serialize(pTran)));
        }

        private static SdlTransaction charge(decimal pAmount, int pDaysFromToday = 0)
        {
            // An accommodation charge is a positive amount effective pDaysFromToday away. For
            // example, charge(3000, -4) is dated four days ago.
            return new SdlTransaction { IsAccommodation = true, Amount = pAmount, Comments = "Accommodation", DateEffective = today.AddDays(pDaysFromToday) };
        }

        private static SdlTransaction payment(decimal pAmount, int pDaysFromToday = 0)
        {
            // Payments are stored as negative amounts, so payment(500) saves -500. The reports
            // list them as a positive 500.00.
            return new SdlTransaction { PaymentTypeID = 1, Amount = -pAmount, Comments = "Cash", DateEffective = today.AddDays(pDaysFromToday) };
        }

        /// <summary>
        /// Builds the fill action for reports that ask for a date range. For example,
        /// period(today.AddDays(-5), today) covers six days up to and including today.
        /// </summary>
        private static Action<Form> period(DateTime pStart, DateTime pEnd)
        {
            return f =>
            {
                Dialogs.Named<DateTimePicker>(f, "dateTimePickerEndDate").Value = pEnd;
                Dialogs.Named<DateTimePicker>(f, "dateTimePickerStartDate").Value = pStart;
            };
        }

        /// <summary>Double-clicks the report in the reports list, works its dialog (pFill, Generate, Close) if it shows one,
        /// and reads the sheet Excel saved.</summary>
        private static string[] run(SulReportsForm pList, string pReport, Action<Form> pFill = null)
        {
            Form dialog = null;
            // The answers are used in order. With no fill, the report opens without a dialog and
            // "OK" only dismisses the "Report saved as" message. With a fill, the first answer
            // works the report dialog and keeps a reference to it in `dialog` so it can be
            // disposed.
            object[] answers = pFill == null ? new object[] { "OK" }
                : new object[] { (Action<Form>)(f => { dialog = f; pFill(f); Dialogs.Press(f, "Generate"); Dialogs.Press(f, "Close"); }), "OK" };
            using (Dialogs d = new Dialogs(answers))
            {
                ListView view = Dialogs.Named<ListView>(pList, "ReportsListView");
                // Every item's selection is set, so only the requested report is selected when the
                // double-click is raised.
                foreach (ListViewItem item in view.Items)
                    item.Selected = item.Text == pReport;
                // OnDoubleClick is protected, so it is called through reflection to raise the
                // ListView's DoubleClick just as a user's double-click would.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { EventArgs.Empty });
                dialog?.Dispose(); // the list never disposes it; Mono fails finalizing a dialog that owned a message box
                // Single fails the test unless exactly one seen message carries this prefix. The
                // rest of that message is the saved file's path.
                string saved = d.Seen.Single(s => s.StartsWith("Report saved as "));
                return File.ReadAllLines(saved.Substring("Report saved as ".Length));
            }
        }

        private static SulReportsForm list()
        {
            SulReportsForm form = new SulReportsForm();
            // Shown so the form is created and its load handling has filled the reports list
            // before the test reads it.
            form.Show();
            return form;
        }

        private static string day(int pDaysFromToday)
        {
            // Formats dates the way the reports print them. For example, day(-3) is three days
            // before the class's fixed day.
            return today.AddDays(pDaysFromToday).ToString("dd/MM/yyyy");
        }

        [Fact]
        public void LiteListsFifteenReportsSortedAndArrivalsDeparturesOfTheDay()
        {
            // Lite channel and venue: this list must hold 15 reports, against 18 for the CRS
            // channel in the last test.
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // The dates are chosen so that three reservations touch today: one arrives today, one
            // arrived yesterday for two nights (a stay-over), and one arrived two days ago and
            // departs today. The reservation arriving tomorrow and the one that left three days
            // ago (-5 + 2) must not appear.
            int arriving = reservation("Anna", 1, 0, 2).Row_ReservationID;
            int staying = reservation("Ben", 2, -1, 2).Row_ReservationID;
            int leaving = reservation("Cleo", 3, -2, 2).Row_ReservationID;
            reservation("Dora", 4, 1, 2);
            reservation("Gone", 5, -5, 2);

            using (SulReportsForm form = list())
            {
                string[] names = Dialogs.Named<ListView>(form, "ReportsListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Assert.Equal(15, names.Length);
                // The list must already be in case-insensitive current-culture order, so sorting
                // it again changes nothing.
                Assert.Equal(names.OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase), names);
                Assert.DoesNotContain("Reservation Report", names);

                string[] lines = run(form, "Arrivals and Departures for a specific day", f => Dialogs.Named<DateTimePicker>(f, "dateTimePickerStartDate").Value = today);
                // TrimEnd removes the empty trailing cells that pad the title row to the sheet's
                // width.
                Assert.Equal("Lordalia Lodge  (" + day(0) + ")", lines[1].TrimEnd(','));
                Assert.Equal("Movement,Folio,Room,Room Type,Guest Name,Booked By,Arrival,Departure,Status,Balance", lines[4]);
                // An empty booked-by name prints as "<Guest>", and room ProductID 1 prints as room
                // 101.
                Assert.Equal("Arrival," + arriving + ",101,Standard,Anna Smith,<Guest>," + day(0) + "," + day(2) + ",Confirmed,0.00", lines[5]);
                // Only the first three cells are compared. Departures must come before stay-overs.
                Assert.Equal(new[] { "Departure," + leaving + ",103", "Stay-over," + staying + ",102" }, lines.Skip(6).Take(2).Select(l => string.Join(",", l.Split(',').Take(3))));
                Assert.Equal("Totals,,,,,,,,,0.00", lines[8]);
                // Nine lines: rows 0 to 4 as header, three movement rows, and the totals row.
                Assert.Equal(9, lines.Length);
            }
        }

        [Fact]
        public void PaymentsReceivedInThePeriodAndOutstandingBalances()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Arrives four days ago for three nights, so it departed yesterday (shown as day(-1)
            // below).
            SdlReservation departed = reservation("Paul", 1, -4, 3);
            tran(departed, charge(3000, -4));
            tran(departed, payment(500, -3));
            SdlReservation coming = reservation("Rita", 2, 10, 2);
            // Only the payment made today falls in the report period. The one made 20 days ago
            // falls outside it, so the total is 800.00 (500 + 300).
            tran(coming, payment(300));
            tran(coming, payment(50, -20));

            using (SulReportsForm form = list())
            {
                // The period runs from five days ago to today, which takes in the payment made
                // three days ago but not the one made 20 days ago.
                string[] lines = run(form, "Payment Received", period(today.AddDays(-5), today));
                Assert.Equal("Folio,Guest Name,Payment Type,Date,Bank Date,Description,Amount,To Apply", lines[4]);
                Assert.Equal(departed.Row_ReservationID + ",Paul Smith,Cash," + day(-3) + "," + day(0) + ",Cash,500.00,0.00", lines[5]);
                Assert.Equal(coming.Row_ReservationID + ",Rita Smith,Cash," + day(0) + "," + day(0) + ",Cash,300.00,300.00", lines[6]);
                Assert.Equal("Totals,,,,,,800.00,300.00", lines[7]);

                // No dialog is worked here, only the final "OK".
                lines = run(form, "Outstanding Balances");
                Assert.Equal("Outstanding Balances", lines[0].TrimEnd(','));
                // 3000 charged less 500 paid leaves 2500 due. The other reservation has payments
                // but no charges and does not appear, so the sheet holds one data row and the
                // totals.
                Assert.Equal(departed.Row_ReservationID + ",Paul Smith,<Guest>,<Guest>," + day(-4) + "," + day(-1) + ",Confirmed,3000.00,500.00,2500.00", lines[5]);
                Assert.Equal("Totals,,,,,,,3000.00,500.00,2500.00", lines[6]);
                Assert.Equal(7, lines.Length);
            }
        }

        [Fact]
        public void CancelledWithFeeAndRefundAndReservationsByStatus()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            SdlReservation cancelled = reservation("Carl", 1, 5, 2, "", ReservationStatus.Provisional);
            tran(cancelled, payment(400, -2));
            // The fee is recorded by the system Cancellation product and the refund by the Refund
            // expense type. The report's Cancellation Fee and Refunds columns show these two
            // amounts.
            tran(cancelled, new SdlTransaction { ProductID = (int)SdlTransaction.SystemProductIDs.Cancellation, Amount = 100, Comments = "Cancellation Fee" });
            tran(cancelled, new SdlTransaction { ExpenseTypeID = (int)ExpenseTypes.Refund, Amount = 300, Comments = "Refund" });
            // Marked cancelled and saved again under its existing folio, so it is updated rather
            // than added.
            cancelled.IsActive = false;
            cancelled.CancelAmendedDate = DateTime.Now;
            cancelled.CancelUser = "Anna Admin";
            cancelled.CancelReason = "Flight cancelled";
            int folio = cancelled.Row_ReservationID;
            Assert.True(AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(cancelled), 1, ref folio));
            SdlReservation provisional = reservation("Pia", 2, 3, 1, "Sun Tours", ReservationStatus.Provisional);
            reservation("Connie", 3, 3, 1);

            using (SulReportsForm form = list())
            {
                // The period is today only, which matches the cancellation date just stored, even
                // though the arrival is five days off.
                string[] lines = run(form, "Cancelled", period(today, today));
                Assert.Equal("Folio,Guest Name,Booked By,Arrival,Departure,Cancelled On,Cancelled By,Reason,Paid,Cancellation Fee,Refunds", lines[4]);
                // Paid 400, fee 100, refunds 300, as seeded above.
                Assert.Equal(folio + ",Carl Smith,<Guest>," + day(5) + "," + day(7) + "," + day(0) + ",Anna Admin,Flight cancelled,400.00,100.00,300.00", lines[5]);
                Assert.Equal(7, lines.Length);

                lines = run(form, "Reservations by Status", f =>
                {
                    ComboBox status = Dialogs.Named<ComboBox>(f, "comboBoxStatus");
                    // The status is chosen by its exact text, not by its index.
                    status.SelectedIndex = status.FindStringExact("Provisional");
                });
                Assert.Equal("Lordalia Lodge  (Provisional)", lines[1].TrimEnd(','));
                // Only the provisional, still-active reservation is listed. The cancelled one
                // (also provisional) and the confirmed one are not.
                Assert.Equal(provisional.Row_ReservationID + ",102,Standard,Pia Smith,Sun Tours," + day(3) + "," + day(4) + ",0.00,0.00,0.00", lines[5]);
                Assert.Equal(7, lines.Length);
            }
        }

        [Fact]
        public void InvoicesOfThePeriodAndCommissionsDue()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // A travel agent account with the same company name as the booked-by text, so the
            // invoice can be billed to it.
            Assert.True(AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(new SdlAccount { CompanyName = "Sun Tours", Type = "Travel Agent", VenueID = TestEnv.LiteVenue })));
            int account = AppConfig.LITE2WEB.GetRow_AccountID(true, "Sun Tours", TestEnv.LiteChannel, TestEnv.LiteVenue);
            SdlReservation res = reservation("Tom", 1, -1, 2, "Sun Tours");
            // Saved with a tax rate of 15. The expected Tax of 150.00 equals 1150 - 1150 / 1.15.
            tran(res, charge(1150), 15);
            tran(res, payment(1150));
            // Expense types 2 and 6 give the Commissions Due figures: 115 commission, 15 paid, and
            // 100 due.
            tran(res, new SdlTransaction { ExpenseTypeID = 2, Amount = 115, Comments = "Commission" });
            tran(res, new SdlTransaction { ExpenseTypeID = 6, Amount = -15, Comments = "Commissions Paid", OnAccount = true });
            byte[] data = null;
            AppConfig.LITE2WEB.LoadResTrans(res.Row_ReservationID, ref data);
            // Only transactions with a negative ExpenseTypeID are put on the invoice.
            SdlTransaction[] onInvoice = DataConverter.Deserialize<SdlTransaction[]>(data).Where(t => t.ExpenseTypeID < 0).ToArray();
            // SaveInvoice writes the new invoice number into this ref argument. The sheet row is
            // checked against it.
            int invoice = 0;
            Assert.True(AppConfig.LITE2WEB.SaveInvoice(DataConverter.Serialize(new SdlInvoice { Row_ReservationID = res.Row_ReservationID, AccountID = account, Transactions = onInvoice }), ref invoice));
            // Adds a reservation with no invoice, which must not appear among the invoices.
            reservation("Una", 2, 0, 1);

            using (SulReportsForm form = list())
            {
                // A period from yesterday to today. The invoice saved today falls inside it.
                string[] lines = run(form, "Invoices", period(today.AddDays(-1), today));
                Assert.Equal("Invoice,Date,Folio,Billed To,Total,Tax,Paid,Balance", lines[4]);
                Assert.Equal(invoice + "," + day(0) + "," + res.Row_ReservationID + ",Sun Tours,1150.00,150.00,1150.00,0.00", lines[5]);
                Assert.Equal(7, lines.Length);

                // Needs no dialog.
                lines = run(form, "Commissions Due");
                Assert.Equal("Folio,Guest Name,Booked By,Arrival,Departure,Commission,Paid,Due", lines[4]);
                Assert.Equal(res.Row_ReservationID + ",Tom Smith,Sun Tours," + day(-1) + "," + day(1) + ",115.00,15.00,100.00", lines[5]);
                Assert.Equal("Totals,,,,,115.00,15.00,100.00", lines[6]);
            }
        }

        [Fact]
        public void CrsListsEighteenReportsAndBookedByPerVenueTotals()
        {
            // CRS channel: this list must hold 18 reports.
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            SdlReservation beach = reservation("Ann", 6, 0, 2, "Sun Tours");
            tran(beach, charge(1000));
            // This charge is dated ten days ago and falls outside the one-day period, so only 1000
            // of this reservation counts.
            tran(beach, charge(1000, -10));
            tran(beach, payment(2000));
            SdlReservation walkIn = reservation("Bob", 7, 0, 1);
            tran(walkIn, charge(300));
            SdlReservation mountain = reservation("Cid", 10, 0, 1, "Sun Tours");
            // Moved to venue 3 and marked as a no-show, then saved again with venue 3 as the
            // second argument.
            mountain.VenueID = 3;
            mountain.NoShow = true;
            int folio = mountain.Row_ReservationID;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(mountain), 3, ref folio);
            // A 500 charge on ProductID 54 gives the second venue's column its amount.
            tran(mountain, new SdlTransaction { ProductID = 54, Amount = 500, Comments = "No show" });

            using (SulReportsForm form = list())
            {
                Assert.Equal(18, Dialogs.Named<ListView>(form, "ReportsListView").Items.Count);
                string[] lines = run(form, "CRS Booked By Per Venue Report", period(today, today));
                Assert.Equal("Lordalia Central Reservations  (" + day(0) + "  -  " + day(0) + ")", lines[1].TrimEnd(','));
                // Totals by booked-by name and venue: 300 without an agent, and 1000 + 500 = 1500
                // for the agent. The venue columns sum to 1300 and 500, for 1800 in all.
                Assert.Equal(new[] { "Booked By,Lordalia Beach Hotel,Lordalia Mountain Inn,Total", "<Guest>,300.00,0.00,300.00",
                    "Sun Tours,1000.00,500.00,1500.00", "Totals,1300.00,500.00,1800.00" }, lines.Skip(4));
            }
        }
    }
}
