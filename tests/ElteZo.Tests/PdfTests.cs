/*
 * Builds a reservation through AppConfig.LITE2WEB, posts charges and payments to it, lets
 * SulPDFApplication write the PDF and checks the text pdftotext extracts from it. Each test starts
 * from reservation(), which calls TestEnv.Start; charge() then saves transactions and reads back
 * the reservation's stored transactions, which the PDF constructors take. pdfFile() finds the
 * single PDF in the output folder, and pdfText() converts it with -layout so each table row stays
 * on one line and the regular expressions can join its columns with \s+. The expected amounts
 * include tax, with 14% split off, and use a space as the thousands separator.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>SulPDFApplication's invoices and pro formas, read back with pdftotext. Opening the PDF (Process.Start)
    /// fails under Mono, which the program reports in a message box that Dialogs closes.</summary>
    public class PdfTests
    {
        /// <summary>
        /// Saves a two-adult reservation with one guest contact, then loads it back by the id
        /// SaveReservation fills in. The tests use this loaded copy, whose Row_ReservationID and
        /// CRSContactID they read later.
        /// </summary>
        private static SdlReservation reservation()
        {
            // Starts the lite channel and venue before anything touches AppConfig.LITE2WEB.
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            SdlReservation res = new SdlReservation { VenueID = 1, ChannelID = 1, ProductID = 1, Adults = 2, Voucher = "V-77", BookedByName = "Sunset Travel", BookedByContactPerson = "Sue Agent" };
            res.addContact(new SdlContact { Title = "Mr", FirstName = "Peter", LastName = "Guest" });
            int id = -1;
            byte[] data = null;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 1, ref id);
            AppConfig.LITE2WEB.LoadReservation(id, ref data);
            return DataConverter.Deserialize<SdlReservation>(data);
        }

        /// <summary>
        /// Saves each transaction with the tax percentage SdlCache gives it. It then returns every
        /// transaction stored on the reservation, not only the ones passed in.
        /// </summary>
        private static SdlTransaction[] charge(SdlReservation pRes, params SdlTransaction[] pTrans)
        {
            byte[] data = null;
            foreach (SdlTransaction t in pTrans)
                AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(t), pRes.Row_ReservationID, DataConverter.Serialize(t));
            AppConfig.LITE2WEB.LoadResTrans(pRes.Row_ReservationID, ref data);
            return DataConverter.Deserialize<SdlTransaction[]>(data);
        }

        /// <summary>
        /// Accommodation charge whose Amount includes tax, e.g. 1250 prints as 1 096.49 plus 153.51
        /// VAT.
        /// </summary>
        private static SdlTransaction stay(decimal pAmount)
        {
            return new SdlTransaction { IsAccommodation = true, ProductID = 1, Amount = pAmount, Comments = "Accommodation Standard" };
        }

        /// <summary>
        /// Payments are stored as negative amounts, so payment(400) lowers the balance and prints
        /// as - 400.00 with no tax.
        /// </summary>
        private static SdlTransaction payment(decimal pAmount)
        {
            return new SdlTransaction { PaymentTypeID = 2, Amount = -pAmount, Comments = "Deposit by card" };
        }

        /// <summary>The PDF the program wrote: LocalFolder's "\Reports\Custom\Temp\" is part of its name on Linux.</summary>
        private static string pdfFile()
        {
            // Single throws unless exactly one file matches, so a test must leave only one PDF in
            // that folder.
            return Directory.GetFiles(Path.GetDirectoryName(AppConfig.LocalFolder))
                .Single(f => f.StartsWith(AppConfig.LocalFolder + "\\Reports\\Custom\\Temp\\") && f.EndsWith(".pdf"));
        }

        private static string pdfText()
        {
            // -layout keeps each row's columns on one line, and the trailing - sends the text to
            // standard output instead of to a file.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdfFile() + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading all output before WaitForExit keeps pdftotext from blocking on a full output
            // pipe.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void InvoiceHoldsGuestLinesAndBalance()
        {
            SdlReservation res = reservation();
            SdlTransaction[] trans = charge(res, stay(1250), payment(400));
            int invoiceID = -1;
            // The invoice covers the stay and the payment; invoiceID comes back filled in and is
            // printed as the invoice number.
            Assert.True(AppConfig.LITE2WEB.SaveInvoice(DataConverter.Serialize(new SdlInvoice { Row_ReservationID = res.Row_ReservationID, ContactID = res.CRSContactID, Transactions = trans }), ref invoiceID));

            // Dialogs answers the message box with OK; the constructor call alone writes the PDF.
            using (new Dialogs("OK"))
                new SulPDFApplication(res, invoiceID);

            string text = pdfText();
            Assert.Contains("Tax Invoice", text);
            Assert.Contains("Invoice No. " + invoiceID, text);
            Assert.Matches(@"Attention :\s+Mr Peter Guest", text);
            // 1250 with 14% tax inside: 1250 / 1.14 = 1 096.49 excluding tax, and 153.51 VAT.
            Assert.Matches(@"Accommodation Standard\s+1 096.49\s+153.51\s+1 250.00", text);
            Assert.Matches(@"Deposit by card\s+- 400.00\s+0.00\s+- 400.00", text);
            // The balance is 1250 - 400 = 850; the payment carries no VAT, so only the excluding
            // column drops, 1 096.49 - 400 = 696.49.
            Assert.Matches(@"Balance\s+696.49\s+153.51\s+850.00", text);
        }

        [Fact]
        public void ProFormaOnAccountIsAddressedToTheAccountsContact()
        {
            SdlReservation res = reservation();
            // The account's company name matches the reservation's BookedByName, Sunset Travel,
            // and its tax number and postal address appear on the pro forma.
            AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(new SdlAccount { CompanyName = "Sunset Travel", VenueID = 1, ChannelID = 1, TaxNumber = "TX-998", PostalAddress = "PO Box 5" }));
            int contactID;
            // Contact linked to account 1: its name and work phone fill Attention and Tel, while
            // the guest moves to the Guest line.
            AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(new SdlContact { FirstName = "Sue", LastName = "Agent", AccountID = 1, TellWork = "021 444 1234" }), out contactID);
            SdlTransaction[] trans = charge(res, stay(1000));

            // With the third argument true, the output checked below is a pro forma without an
            // invoice number, addressed to the account.
            using (new Dialogs("OK"))
                new SulPDFApplication(res, trans, true);

            string text = pdfText();
            Assert.Contains("Pro Forma Invoice", text);
            Assert.DoesNotContain("Invoice No.", text);
            Assert.Matches(@"Attention :\s+Sue Agent\s+Tax No. :\s+TX-998", text);
            Assert.Matches(@"Sunset Travel\s+Voucher :\s+V-77", text);
            Assert.Matches(@"Guest :\s+Mr Peter Guest", text);
            Assert.Matches(@"Address :\s+PO Box 5\s+Tel :\s+021 444 1234", text);
            // 1000 / 1.14 = 877.19 excluding tax and 122.81 VAT, with no payment against it.
            Assert.Matches(@"Balance\s+877.19\s+122.81\s+1 000.00", text);
        }

        [Fact]
        public void SummaryAddsLevyColumnAndTotals()
        {
            SdlReservation res = reservation();
            // These static settings switch on the summary block and name the levy column, which
            // prints as Tourism Levy (Excl).
            SdlCache.InvoiceSummaryDisplayed = true;
            SdlCache.Levy1Name = SdlCache.LevyHeading = "Tourism Levy";
            // Two units for 220 in total, 20 of it levy, so the line prints as 2 @ R110.00.
            SdlTransaction walk = new SdlTransaction { ProductID = 53, Quantity = 2, Amount = 220, LevyTotal = 20, Levy1Total = 20, Comments = "Forest Walk" };
            SdlTransaction[] trans = charge(res, walk, payment(100));

            using (new Dialogs("OK"))
                new SulPDFApplication(res, trans, false);

            string text = pdfText();
            Assert.Contains("Tourism Levy (Excl)", text);
            // Tax is worked on the amount less the levy: (220 - 20) / 1.14 = 175.44 excluding tax
            // and 24.56 VAT, and with the 20 levy that adds back to 220.
            Assert.Matches(@"Forest Walk 2 @ R110.00\s+175.44\s+20.00\s+24.56\s+220.00", text);
            // The 100 payment comes off only the excluding and total columns: 175.44 - 100 = 75.44
            // and 220 - 100 = 120.
            Assert.Matches(@"Totals\s+75.44\s+20.00\s+24.56\s+120.00", text);
            Assert.Matches(@"Tourism Levy\s+20.00", text);
            Assert.Matches(@"Sub - Total\s+220.00", text);
            Assert.Matches(@"Payments\s+- 100.00", text);
        }

        [Fact]
        public void LongListGoesOnNextPageUnderItsHeader()
        {
            SdlReservation res = reservation();
            // Forty-five identical 100 charges, too many for one page.
            SdlTransaction[] trans = charge(res, Enumerable.Range(1, 45).Select(i => stay(100)).ToArray());

            using (new Dialogs("OK"))
                new SulPDFApplication(res, trans, false);

            // pdftotext ends each page with a form feed; the blank piece after the last one is
            // dropped.
            string[] pages = pdfText().Split('\f').Where(p => p.Trim() != "").ToArray();
            Assert.Equal(2, pages.Length);
            // Each page repeats the column header.
            Assert.All(pages, p => Assert.Matches(@"Date\s+Description\s+Price \(Excl\)\s+VAT\s+Total Price", p));
            Assert.Equal(45, pages.Sum(p => p.Split('\n').Count(l => l.Contains("Accommodation Standard"))));
            // Totals add up the rounded lines. 100 / 1.14 rounds to 87.72, times 45 is 3 947.40,
            // and 12.28 VAT times 45 is 552.60. The total is not 4500 / 1.14 = 3 947.37.
            Assert.Matches(@"Balance\s+3 947.40\s+552.60\s+4 500.00", pages[1]);
        }

        [Fact]
        public void LogoTakesThePlaceOfTheCompanyDetails()
        {
            SdlReservation res = reservation();
            SdlTransaction[] trans = charge(res, stay(1000));
            // A blank 300 by 100 bitmap saved as Reports\Custom\PDFLogo.bmp under LocalFolder is
            // enough to put a logo in place of the company details.
            using (Bitmap logo = new Bitmap(300, 100))
                logo.Save(AppConfig.LocalFolder + "\\Reports\\Custom\\PDFLogo.bmp", ImageFormat.Bmp);

            using (new Dialogs("OK"))
                new SulPDFApplication(res, trans, false);

            Assert.DoesNotContain("Reg :", pdfText());
            // The raw PDF is searched for an image object, because pdftotext extracts no images.
            Assert.Contains("/Subtype /Image", File.ReadAllText(pdfFile()));
        }
    }
}
