/*
 * Saves CRS reservations through AppConfig.LITE2WEB, runs the reservation and CRS transaction
 * reports through their forms, and checks the lines of the saved CSV file. reservation() gives
 * each booking a contact, an accommodation charge and a cash payment. generate() presses Generate
 * and reads the file named in the confirmation, and select() picks a combo item by its text. Line
 * positions are fixed: the header and first data row sit at indexes 4 and 5 in the reservation
 * report, and at 7 and 9 in the transactions report.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class ReportTests
    {
        /// <summary>A reservation arriving today for two nights, with an accommodation charge of 1150 (15% tax) and a cash payment of 500.</summary>
        private static int reservation(int pStatus, string pGuest, string pBookedBy, int pVenueID, int pRoomID, int pRoomTypeID)
        {
            SdlContact guest = new SdlContact { FirstName = pGuest, LastName = "Smith" };
            int contactID, folio = -1;
            Assert.True(AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(guest), out contactID));
            guest.Row_ContactID = contactID;
            SdlReservation res = new SdlReservation { VenueID = pVenueID, ChannelID = TestEnv.CrsChannel, ProductID = pRoomID, ProductTypeID = pRoomTypeID, ReservationStatusID = pStatus,
                BookedByName = pBookedBy, PricePerDaySingle = 1100, DateDeparture = DateTime.Today.AddDays(2), Contacts = new[] { guest } };
            // The folio comes back through ref; transactions are saved to it, and both report
            // folio columns show it.
            Assert.True(AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 3, ref folio));
            // 1150 including 15% tax splits into 1000 and 150, and with the -500 payment the
            // report balance is 650.
            AppConfig.LITE2WEB.SaveTransaction1(15, folio, DataConverter.Serialize(new SdlTransaction { IsAccommodation = true, Amount = 1150, Comments = "Accommodation" }));
            AppConfig.LITE2WEB.SaveTransaction1(0, folio, DataConverter.Serialize(new SdlTransaction { PaymentTypeID = 1, Amount = -500, Comments = "Cash" }));
            return folio;
        }

        /// <summary>Clicks Generate and reads the sheet Excel saved.</summary>
        private static string[] generate(Form pForm)
        {
            using (Dialogs d = new Dialogs("OK"))
            {
                Dialogs.Press(pForm, "Generate");
                // Single fails unless exactly one message carries the file path after the prefix.
                string saved = d.Seen.Single(s => s.StartsWith("Report saved as "));
                return File.ReadAllLines(saved.Substring("Report saved as ".Length));
            }
        }

        private static void select(Form pForm, string pCombo, string pItem)
        {
            ComboBox combo = Dialogs.Find<ComboBox>(pForm, c => c.Name == pCombo);
            // FindStringExact gives -1 for a missing text, which clears the selection instead of
            // throwing.
            combo.SelectedIndex = combo.FindStringExact(pItem);
        }

        [Fact]
        public void ReservationReportLeavesOutUntickedStatus()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            // Provisional booking at venue 2, which is left out once its status box is cleared.
            reservation(ReservationStatus.Provisional, "Paula", "", 2, 6, 3);
            int folio = reservation(ReservationStatus.Confirmed, "Carl", "Sun Tours", 3, 10, 5);

            using (SulReservationReport form = new SulReservationReport())
            {
                form.Show();
                Dialogs.Find<CheckBox>(form, c => c.Text == "Provisional").Checked = false;
                string[] lines = generate(form);

                Assert.StartsWith("Venue Name,PMS Folio,CRS Folio,", lines[4]);
                // Carl's row at venue 3 shows both folio columns and room C1 Chalet. Its amounts
                // are the 1100 daily price, 150 tax, 1150 charged, 1000 excluding tax, 500 paid
                // and 650 left.
                Assert.Equal("Lordalia Mountain Inn," + folio + "," + folio + ",C1,Chalet,Carl Smith,Sun Tours,N/A,<Guest>,"
                    + DateTime.Today.ToString("dd/MM/yyyy") + "," + DateTime.Today.AddDays(2).ToString("dd/MM/yyyy")
                    + ",Confirmed,1100.00,0.00,0.00,0.00,0.00,0.00,0.00,150.00,1150.00,1000.00,0.00,500.00,0.00,650.00", lines[5]);
                Assert.Equal(",,,,,,,,,,,Totals,1100.00,0.00,0.00,0.00,0.00,0.00,0.00,150.00,1150.00,1000.00,0.00,500.00,0.00,650.00", lines[6]);
                // Four lines come before the header, followed by one row and the totals.
                Assert.Equal(7, lines.Length);
            }
        }

        [Fact]
        public void ReservationReportForOneVenueListsGuestBookingsWithoutVenueColumn()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            int folio = reservation(ReservationStatus.Confirmed, "Paula", "", 2, 6, 3);
            reservation(ReservationStatus.Confirmed, "Carl", "Sun Tours", 2, 7, 3);
            reservation(ReservationStatus.Confirmed, "Mia", "", 3, 10, 5);

            using (SulReservationReport form = new SulReservationReport())
            {
                form.Show();
                // Venue 2 with the guest filter drops Mia, who is at venue 3, and Carl, who was
                // booked by Sun Tours.
                select(form, "comboBoxVenues", "Lordalia Beach Hotel");
                select(form, "bookedByComboBox", "< Guest >");
                string[] lines = generate(form);

                // With one venue chosen, the Venue Name column is gone, so the totals row has one
                // fewer leading field.
                Assert.StartsWith("PMS Folio,", lines[4]);
                Assert.StartsWith(folio + "," + folio + ",S1,Sea View,Paula Smith,<Guest>,", lines[5]);
                Assert.StartsWith(",,,,,,,,,,Totals,1100.00,", lines[6]);
                Assert.Equal(7, lines.Length);
            }
        }

        [Fact]
        public void CRSTransactionsReportListsAccommodationOnly()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            int folio = reservation(ReservationStatus.Confirmed, "Paula", "", 2, 6, 3);

            using (SuhCRSTransactions form = new SuhCRSTransactions())
            {
                form.Show();
                string[] lines = generate(form);

                string today = DateTime.Today.ToString("dd/MM/yyyy");
                // The first line is the venue name padded with commas.
                Assert.Equal("Lordalia Beach Hotel", lines[0].TrimEnd(','));
                Assert.Equal("Venue Name,CRS Folio,Description,Tax,Amount,Effective Date,Bank Date,Capture Date", lines[7]);
                // The amount holds a thousands comma, so it is quoted.
                Assert.Equal("Lordalia Beach Hotel," + folio + ",Accommodation,R 150.00,\"R 1,150.00\"," + today + "," + today + "," + today, lines[9]);
                // Ten lines in all, so the cash payment is left out.
                Assert.Equal(10, lines.Length);
            }
        }

        [Fact]
        public void CRSTransactionsReportForOneVenueIncludesPayments()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            reservation(ReservationStatus.Confirmed, "Paula", "", 2, 6, 3);
            reservation(ReservationStatus.Confirmed, "Mia", "", 3, 10, 5);

            using (SuhCRSTransactions form = new SuhCRSTransactions())
            {
                form.Show();
                // Chooses Mia's venue and includes payments.
                select(form, "comboBoxVenues", "Lordalia Mountain Inn");
                Dialogs.Find<CheckBox>(form, c => c.Text == "Include Payments").Checked = true;
                string[] lines = generate(form);

                Assert.Equal(new[] { "Accommodation", "Cash" }, lines.Skip(9).Select(l => l.Split(',')[2]));
                Assert.All(lines.Skip(9), l => Assert.StartsWith("Lordalia Mountain Inn,", l));
                // The payment shows as -R 500.00.
                Assert.Contains(",-R 500.00,", lines[10]);
            }
        }
    }
}
