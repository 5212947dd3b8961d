/*
 * Generates Word documents from templates through SulWordApplication and compares the merged text
 * with what a reservation, a quote or a group should produce. Templates are plain-text files in
 * LocalFolder's Reports\Custom folder, holding placeholder words and [[TRANSACTIONS]] and
 * [[GR_LIST]] markers for the merge to fill. merged reads the one file written under
 * Reports\Custom\Temp. Reservations are saved through the service and loaded back, so merges see
 * stored data. Tests pick a template in the form's tree through generate, or name one directly
 * with GenerateDoc.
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
    public class WordTests
    {
        private static void start()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            byte[] data = null;
            // Merges run with an active user: the venue's first user, as after a log-on.
            AppConfig.LITE2WEB.loadAllvenueUsers(TestEnv.LiteVenue, ref data);
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data)[0];
        }

        /// <summary>The program lists the folder "LocalFolder\Reports\Custom\" and copies the file "LocalFolder\Reports\Custom\name":
        /// on Linux a folder and a file of those names beside LocalFolder, so the template goes to both.</summary>
        private static void template(string pName, string pText)
        {
            // On Windows both writes reach the same file. On Linux the backslashes are part of
            // names, so the first write makes a file beside LocalFolder and the second puts one
            // inside the folder of that literal name.
            string custom = AppConfig.LocalFolder + "\\Reports\\Custom\\";
            Directory.CreateDirectory(custom);
            File.WriteAllText(custom + pName, pText);
            File.WriteAllText(Path.Combine(custom, pName), pText);
        }

        private static string merged()
        {
            // The search runs in LocalFolder's parent with a pattern starting with LocalFolder's
            // own name. Single requires exactly one merged document to have been written.
            return File.ReadAllText(Directory.GetFiles(Path.GetDirectoryName(AppConfig.LocalFolder),
                Path.GetFileName(AppConfig.LocalFolder) + "\\Reports\\Custom\\Temp\\*").Single());
        }

        private static SdlReservation save(SdlReservation pRes, string pFirstName, string pLastName)
        {
            // Every saved reservation goes to venue and channel 1, the lite seed, with a Ms
            // contact so the title placeholder has a value.
            pRes.VenueID = pRes.ChannelID = 1;
            pRes.addContact(new SdlContact { Title = "Ms", FirstName = pFirstName, LastName = pLastName });
            int id = -1;
            byte[] data = null;
            // id starts at -1 and receives the new reservation's ID. That ID is used to load the
            // reservation back with the fields the service filled, such as Row_ReservationID.
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(pRes), 1, ref id);
            AppConfig.LITE2WEB.LoadReservation(id, ref data);
            return DataConverter.Deserialize<SdlReservation>(data);
        }

        /// <summary>Shows the form as the reservation form does, picks the template in the tree and presses Generate.</summary>
        private static TreeView generate(SulWordApplication pForm, string pCategory, string pName)
        {
            TreeView tree = null;
            // The action runs on the shown form. It selects the template node under its category,
            // presses Generate and closes the form so ShowDialog returns; the tree is returned for
            // tests that check which templates were listed.
            using (new Dialogs((Action<Form>)(f =>
            {
                tree = Dialogs.Find<TreeView>(f, t => true);
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == pCategory).Nodes.Cast<TreeNode>().First(n => n.Text == pName);
                Dialogs.Press(f, "Generate");
                f.Close();
            })))
                pForm.ShowDialog();
            return tree;
        }

        [Fact]
        public void ReservationLetterIsMergedIntoACopyOfItsTemplate()
        {
            start();
            // The account's name matches BookedByName below, and its tax number is expected to
            // fill BookedByAgentVatNo.
            AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(new SdlAccount { VenueID = 1, ChannelID = 1, CompanyName = "Sun Travel", TaxNumber = "VAT 42" }));
            int contactID;
            AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(new SdlContact { FirstName = "Tom", LastName = "Agent", AccountID = 1 }), out contactID);
            SdlReservation res = save(new SdlReservation { Adults = 2, DateArrival = new DateTime(2027, 3, 10), DateDeparture = new DateTime(2027, 3, 13),
                BookedByName = "Sun Travel", BookedByContactPerson = "Tom Agent" }, "Jane", "Smith");
            // Breakfast, two items at 300 in total. The merged row shows a unit price of 150.00
            // and tax of 300 × 14 / 114 = 36.84, tax counted inside the amount.
            AppConfig.LITE2WEB.SaveTransaction1(14, res.Row_ReservationID, DataConverter.Serialize(new SdlTransaction { ProductID = 51, Comments = "Breakfast",
                Quantity = 2, Amount = 300, DateEffective = new DateTime(2027, 3, 11) }));
            // Template names take the form category_name.doc. Group_List.doc is written too but
            // must not appear in the tree for a single reservation.
            foreach (string name in new[] { "Guest_Welcome.doc", "Agent_Invoice.doc", "Group_List.doc", "Agent_Voucher.doc", "Guest_Invoice.doc" })
                template(name, "unused");
            template("Guest_Confirmation.doc", "Dear GuestTitle GuestFirstName GuestLastName,\nfrom DateArrivalLong to DateDepartureShort (ReservationNights nights)\n" +
                "[[TRANSACTIONS]]\nBooked by BookedByAgentName (BookedByAgentVatNo), BookedByContactFirstName\n");

            TreeView tree = generate(new SulWordApplication(res, null, null, false, false), "Guest", "Confirmation");

            Assert.Equal(new[] { "Agent: Invoice Voucher", "Guest: Confirmation Invoice Welcome" },
                tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
            // 10 to 13 March is 3 nights. The transaction rows end in a row of empty tabs, and
            // BookedByContactFirstName comes out as Tom, from the contact linked to the account.
            Assert.Equal("Dear Ms Jane Smith,\nfrom Wednesday 10 March 2027 to 13/03/2027 (3 nights)\n11 March 2027\tBreakfast\t2\t150.00\t36.84\t300.00\n" +
                "\t\t\t\t\t\nBooked by Sun Travel (VAT 42), Tom\n", merged());
        }

        [Fact]
        public void QuickQuoteIsMergedWithoutShowingTheForm()
        {
            start();
            SdlReservation room1 = new SdlReservation { VenueID = 1, ProductID = 1, ProductTypeName = "Standard", Adults = 2, PricePerDaySharing = 650,
                DateArrival = new DateTime(2027, 5, 1), DateDeparture = new DateTime(2027, 5, 3), Contacts = new[] { new SdlContact() } };
            SdlReservation room2 = new SdlReservation { VenueID = 1, ProductID = 4, ProductTypeName = "Family", Adults = 3, PricePerDaySharing = 800,
                PricePerDayExtraAdult = 450, DateArrival = new DateTime(2027, 5, 1), DateDeparture = new DateTime(2027, 5, 2), Contacts = new[] { new SdlContact() } };
            template("QuickQuote.doc", "GroupProducts rooms, GroupPax people\n[[TRANSACTIONS]]\nTotal ReservationTotalCharges\n[[GR_LIST]]");

            // GenerateDoc merges QuickQuote.doc directly, without showing the form, for room1 and
            // room2 as one quote.
            new SulWordApplication(room1, new[] { room1, room2 }, null, true, true).GenerateDoc(false, "QuickQuote.doc", "Group Quote");

            // Room1 costs 2 × 650 = 1300 a night on 1 and 2 May, with tax 1300 × 14 / 114 =
            // 159.65. Room2 costs 2 × 800 + 450 for the third adult = 2050 for one night, with tax
            // 251.75. The total is 1300 + 1300 + 2050 = 4650, and people are 2 + 3 = 5. GR_LIST
            // gives each room's type, an empty name, adults and children.
            Assert.Equal("2 rooms, 5 people\n01 May 2027\tAccommodation Standard 2 ad. 0 ch. @ R1300.00\t1\t1,300.00\t159.65\t1,300.00\n" +
                "02 May 2027\tAccommodation Standard 2 ad. 0 ch. @ R1300.00\t1\t1,300.00\t159.65\t1,300.00\n" +
                "01 May 2027\tAccommodation Family 3 ad. 0 ch. @ R2050.00\t1\t2,050.00\t251.75\t2,050.00\n\t\t\t\t\t\nTotal 4650.00\n" +
                "Standard\t\t2\t0\nFamily\t\t3\t0\n", merged());
        }

        [Fact]
        public void GroupDocumentListsOnlyGroupTemplatesAndEveryRoomOfTheGroup()
        {
            start();
            SdlReservation master = save(new SdlReservation { ProductTypeName = "Standard", Adults = 2, GroupName = "Choir" }, "Ann", "Lee");
            // The master becomes its own group: CRS_GroupID is set to its own ID, and it is saved
            // again with that ID so the save updates it rather than adding another.
            int id = master.CRS_GroupID = master.Row_ReservationID;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(master), 1, ref id);
            // The second room joins the group with 1 adult and 2 children, so GroupPax is 2 + 1 +
            // 2 = 5.
            save(new SdlReservation { ProductTypeName = "Family", Adults = 1, Child2 = 2, CRS_GroupID = master.CRS_GroupID }, "Bob", "Ray");
            template("Guest_Confirmation.doc", "unused");
            template("Group_Rooming.doc", "GroupName: GroupPax people\n[[GR_LIST]]");

            // Built as a group document, the tree must offer only the Group category, although
            // Guest_Confirmation.doc exists.
            TreeView tree = generate(new SulWordApplication(master, null, null, true, false), "Group", "Rooming");

            Assert.Equal("Group", tree.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("Choir: 5 people\nStandard\tMs Ann Lee\t2\t0\nFamily\tMs Bob Ray\t1\t2\n", merged());
        }

        [Fact]
        public void LongRemarksAreMergedWholeInPieces()
        {
            start();
            // 60 words, note1 to note60, each with a trailing space: 9 × 6 + 51 × 7 = 411
            // characters, which the first assertion requires to exceed 400.
            string remarks = string.Concat(Enumerable.Range(1, 60).Select(i => "note" + i + " "));
            SdlReservation res = save(new SdlReservation { Remarks = remarks }, "Jane", "Smith");
            template("Guest_Remarks.doc", "Remarks\n");

            generate(new SulWordApplication(res, null, null, false, false), "Guest", "Remarks");

            Assert.True(remarks.Length > 400);
            // The Remarks placeholder must be replaced by the complete remarks, with only the
            // trailing space trimmed.
            Assert.Equal(remarks.Trim() + "\n", merged());
        }
    }
}
