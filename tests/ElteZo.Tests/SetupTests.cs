/*
 * Drives SulSetupForm through its buttons and text boxes and checks what reaches the service. It
 * covers settings saved and read back after a restart, refusals for incomplete input, business
 * sources and expense types edited in place, and contacts and companies imported from a
 * spreadsheet. Modal windows the form opens are answered by a Dialogs handler given actions or
 * button texts. Its Seen list holds the message-box texts the tests compare. Import tests build a
 * small .xlsx with Xlsx and hand it to the open-file dialog through Import.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class SetupTests
    {
        /// <summary>A minimal .xlsx: one sheet, every cell an inline string.</summary>
        private static string Xlsx(params string[][] pRows)
        {
            // The file always goes to LocalFolder\import.xlsx, and ZipArchiveMode.Create opens it
            // with FileMode.CreateNew, so a second call in the same folder would throw. Each test
            // calls it once, after TestEnv.Start has made a new folder.
            string file = Path.Combine(AppConfig.LocalFolder, "import.xlsx");
            const string head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            const string rels = "http://schemas.openxmlformats.org/package/2006/relationships";
            const string docRels = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            string sheet = "";
            // Row r of pRows becomes sheet row r+1 and value c gets column letter 'A'+c, so a row
            // of 15 values fills A1 to O1; the letter arithmetic only covers A to Z. Values are
            // inline strings, escaped with SecurityElement.Escape so special characters stay valid
            // XML.
            for (int r = 0; r < pRows.Length; r++)
                sheet += "<row r=\"" + (r + 1) + "\">" + string.Concat(pRows[r].Select((v, c) => "<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape(v) + "</t></is></c>")) + "</row>";
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                // Each part's entry stream is closed by the using before the next CreateEntry,
                // since an archive in Create mode allows one open entry at a time. Every part
                // starts with the same XML declaration.
                Action<string, string> part = (name, xml) => { using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(head + xml); };
                // Declares content types for relationship and XML parts, with overrides marking
                // workbook.xml and sheet1.xml as the workbook and the worksheet.
                part("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                // The package relationship points to the workbook. workbook.xml.rels then ties
                // rId1, referenced by the sheet element in workbook.xml, to sheet1.xml.
                part("_rels/.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"rId1\" Type=\"" + docRels + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                part("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + docRels + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                part("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + rels + "\"><Relationship Id=\"rId1\" Type=\"" + docRels + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                part("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sheet + "</sheetData></worksheet>");
            }
            return file;
        }

        /// <summary>Presses an import button and picks the file in the open-file dialog (after the timer's tick: its message box needs the next); answers "Import Completed".</summary>
        private static void Import(SulSetupForm pForm, string pButton, string pFile)
        {
            Action<Form> pick = f =>
            {
                // The open-file dialog's file-name box is its ComboBox with DropDown style. Typing
                // the full path there picks the file without browsing.
                Dialogs.Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pFile;
                // Open is pressed through BeginInvoke, so it runs from the dialog's message loop
                // after this action has returned.
                f.BeginInvoke((Action)(() => Dialogs.Press(f, "Open")));
            };
            // The handler runs the file-picking action on the open-file dialog, then answers OK to
            // the message box that follows, whose text lands in Seen.
            using (Dialogs d = new Dialogs(pick, "OK"))
            {
                Dialogs.Click(pForm, pButton);
                Assert.Contains("Import Completed", d.Seen);
            }
        }

        /// <summary>
        /// Runs once for each seeded channel. The lite channel saves its settings on the venue and
        /// the CRS channel on the channel, which the success message tells apart.
        /// </summary>
        [Theory]
        [InlineData(TestEnv.LiteChannel, TestEnv.LiteVenue, "Venue saved successfully")]
        [InlineData(TestEnv.CrsChannel, TestEnv.CrsVenue, "Channel saved successfully")]
        public void SettingsAreSavedAndReadBackByANewService(int pChannelID, int pVenueID, string pMessage)
        {
            // The data file is kept so that the second TestEnv.Start reconnects to the same stored
            // data, which is what gives the read-back its meaning.
            string dataFile = TestEnv.NewDataFile();
            TestEnv.Start(pChannelID, pVenueID, dataFile);
            using (SulSetupForm form = new SulSetupForm())
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxWebsite").Text = "www.lordalia.example";
                Dialogs.Named<CheckBox>(form, "checkBoxApplyLevy1").Checked = true;
                Dialogs.Named<TextBox>(form, "textBoxLevy1Name").Text = "Tourism Levy";
                Dialogs.Named<TextBox>(form, "textBoxLevy1Percentage").Text = "2";
                // Index 1 of the nationality list is expected to read back as Namibia.
                Dialogs.Named<ComboBox>(form, "comboBoxDefaultNationality").SelectedIndex = 1;
                Dialogs.Click(form, "buttonSaveAndClose");
                // Exactly one message box must have appeared: the success message for this
                // channel.
                Assert.Equal(new[] { pMessage }, d.Seen);
            }

            // A new service and an emptied SdlCache on the same file, so the form now shows only
            // what was persisted.
            TestEnv.Start(pChannelID, pVenueID, dataFile);
            using (SulSetupForm form = new SulSetupForm())
            {
                form.Show();
                Assert.Equal("www.lordalia.example", Dialogs.Named<TextBox>(form, "textBoxWebsite").Text);
                Assert.True(Dialogs.Named<CheckBox>(form, "checkBoxApplyLevy1").Checked);
                Assert.Equal("Tourism Levy", Dialogs.Named<TextBox>(form, "textBoxLevy1Name").Text);
                Assert.Equal("2", Dialogs.Named<TextBox>(form, "textBoxLevy1Percentage").Text);
                Assert.Equal("Namibia", Dialogs.Named<ComboBox>(form, "comboBoxDefaultNationality").Text);
            }
        }

        [Fact]
        public void LevyWithoutANameIsRefused()
        {
            string dataFile = TestEnv.NewDataFile();
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue, dataFile);
            using (SulSetupForm form = new SulSetupForm())
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxWebsite").Text = "www.lordalia.example";
                Dialogs.Named<CheckBox>(form, "checkBoxApplyLevy1").Checked = true;
                // The levy is switched on with a percentage, but textBoxLevy1Name stays empty.
                Dialogs.Named<TextBox>(form, "textBoxLevy1Percentage").Text = "2";
                Dialogs.Click(form, "buttonSaveAndClose");
                Assert.Equal(new[] { "Levy 1 name must be specified !" }, d.Seen);
                // The form must stay open after the refusal so the name can still be entered.
                Assert.True(form.Visible);
            }
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue, dataFile);
            // The website typed before the refused save was not stored either: the venue still has
            // an empty website after the restart.
            Assert.Equal("", AppConfig.ActiveVenue.Website);
        }

        [Fact]
        public void GuestRevuWithoutAnEmailIsRefused()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            using (SulSetupForm form = new SulSetupForm())
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                // GuestRevuCheckBox is ticked while the employee email address is left empty,
                // which save must refuse with this single message.
                Dialogs.Named<CheckBox>(form, "GuestRevuCheckBox").Checked = true;
                Dialogs.Click(form, "buttonSaveAndClose");
                Assert.Equal(new[] { "Please fill in the Employee Email Address under GuestRevu!" }, d.Seen);
            }
        }

        [Fact]
        public void BusinessSourceIsAddedAndRenamedForTheChannel()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            // Runs inside the business-source window opened by buttonBusSourceSetup. It adds
            // Facebook, selects the seeded Call centre by its exact text, renames it, and closes
            // the window.
            Action<Form> addAndRename = f =>
            {
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "Facebook";
                Dialogs.Click(f, "buttonAdd");
                ListBox list = Dialogs.Named<ListBox>(f, "listBoxItems");
                list.SelectedIndex = list.FindStringExact("Call centre");
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "Call center";
                Dialogs.Click(f, "buttonRename");
                Dialogs.Click(f, "buttonClose");
            };
            using (SulSetupForm form = new SulSetupForm())
            using (new Dialogs(addAndRename))
            {
                form.Show();
                Dialogs.Click(form, "buttonBusSourceSetup");
            }
            // The renamed source keeps its place and the new one is appended. SdlCache.Referrals
            // already reflects both without a restart.
            Assert.Equal(new[] { "Call center", "Website", "Facebook" }, SdlCache.Referrals.Select(r => r.Name));
            SdlReferral added = SdlCache.Referrals.Last();
            // Under the CRS channel a new source belongs to the channel: it gets the channel ID
            // and VenueID -1.
            Assert.Equal(new[] { TestEnv.CrsChannel, -1 }, new[] { added.ChannelID, added.VenueID });
        }

        [Fact]
        public void ExpenseTypeIsAddedAndChangedButNotASystemOne()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            using (SulSetupForm form = new SulSetupForm())
            {
                form.Show();
                // Selects the fourth tab, which holds the expense-type list and its controls.
                Dialogs.Named<TabControl>(form, "tabControlSetup").SelectedIndex = 3;
                // The ListView is taken once, before the add, and reused later, so the test relies
                // on its items being refreshed in place.
                ListView list = Dialogs.Named<ListView>(form, "listViewExpenseTypes");
                Dialogs.Named<TextBox>(form, "textBoxName").Text = "Laundry";
                Dialogs.Click(form, "buttonAdd");
                ExpenseType laundry = SdlCache.ExpenseTypes.Single(x => x.Name == "Laundry");
                // Under the lite channel a new expense type is tied to both the channel and the
                // venue, and it starts as not taxable.
                Assert.Equal(new[] { TestEnv.LiteChannel, TestEnv.LiteVenue }, new[] { laundry.ChannelID, laundry.VenueID });
                Assert.False(laundry.IsTaxable);

                // Selecting Laundry, ticking Taxable and pressing Change must update that same
                // entry; Single would fail if a second Laundry were added.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "Laundry").Selected = true;
                Dialogs.Named<CheckBox>(form, "checkBoxTaxable").Checked = true;
                Dialogs.Click(form, "buttonChange");
                Assert.True(SdlCache.ExpenseTypes.Single(x => x.Name == "Laundry").IsTaxable);

                // Refund is a system expense type, so selecting it must disable Change.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "Refund").Selected = true;
                Assert.False(Dialogs.Named<Button>(form, "buttonChange").Enabled);
            }
        }

        [Fact]
        public void ImportedContactGetsAReservationWhenDatesAndRoomAreGiven()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            byte[] data = null;
            // Imports run as a logged-on user would, with the venue's first user as ActiveUser.
            AppConfig.LITE2WEB.loadAllvenueUsers(TestEnv.LiteVenue, ref data);
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data)[0];
            DateTime arrival = DateTime.Today.AddDays(10);
            // The first row fills 15 columns, A to O: name, surname, cell phone, three blanks,
            // email, street, city, postal code, province, country, arrival and departure as
            // dd/MM/yyyy, and room 102. The second row stops after the cell phone, so it has no
            // dates or room.
            string file = Xlsx(
                new[] { "Thandi", "Mokoena", "082 555 1234", "", "", "", "thandi@example.com", "12 Oak Street", "George", "6530", "Western Cape", "South Africa",
                    arrival.ToString("dd/MM/yyyy"), arrival.AddDays(3).ToString("dd/MM/yyyy"), "102" },
                new[] { "Piet", "Botha", "083 555 9876" });
            using (SulSetupForm form = new SulSetupForm())
            {
                form.Show();
                Import(form, "buttonImportContacts", file);
            }

            // An empty search with -1 lists all contacts. The expected order puts Piet first, so
            // contacts[1] is Thandi.
            Assert.True(AppConfig.LITE2WEB.SearchContacts("", -1, ref data));
            SdlContact[] contacts = DataConverter.Deserialize<SdlContact[]>(data);
            Assert.Equal(new[] { "Piet Botha", "Thandi Mokoena" }, contacts.Select(c => c.getDisplayName()));
            Assert.Equal(new[] { "082 555 1234", "George", "South Africa" }, new[] { contacts[1].Cell, contacts[1].AddressCity, contacts[1].AddressCountry });

            // Only the row with dates and a room yields a reservation. Folio 1 holds room 102 for
            // three nights with one adult and Thandi as main contact; folio 2 does not exist.
            Assert.True(AppConfig.LITE2WEB.LoadReservation(1, ref data));
            SdlReservation res = DataConverter.Deserialize<SdlReservation>(data);
            Assert.Equal(new object[] { SdlCache.GetProductID("102"), arrival, arrival.AddDays(3), (short)1, "Thandi Mokoena" },
                new object[] { res.ProductID, res.DateArrival, res.DateDeparture, res.Adults, res.GetMainContact().getDisplayName() });
            Assert.False(AppConfig.LITE2WEB.LoadReservation(2, ref data));
        }

        [Fact]
        public void ImportedCompanyWhoseNameIsTakenIsSkipped()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Seeds a company, with Tell 1, whose name differs from the first import row only in
            // case.
            AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(new SdlAccount { CompanyName = "Garden Route Tours", Tell = "1", VenueID = TestEnv.LiteVenue }));
            string file = Xlsx(
                new[] { "garden route tours", "044 555 0001" },
                new[] { "Blue Crane Travel", "011 555 0003", "", "bookings@bluecrane.example", "", "Johannesburg" });
            using (SulSetupForm form = new SulSetupForm())
            {
                form.Show();
                Import(form, "buttonImportAccounts", file);
            }

            byte[] data;
            AppConfig.LITE2WEB.LoadAllAccounts(true, TestEnv.LiteChannel, TestEnv.LiteVenue, out data);
            SdlAccount[] accounts = DataConverter.Deserialize<SdlAccount[]>(data);
            // The lowercase duplicate is skipped, not merged, so the seeded company keeps Tell 1.
            // Only Blue Crane Travel is added, with its sixth column, Johannesburg, as postal city
            // and Corporate as its type.
            Assert.Equal(new[] { "Garden Route Tours/1", "Blue Crane Travel/011 555 0003" }, accounts.Select(a => a.CompanyName + "/" + a.Tell));
            Assert.Equal(new[] { "Johannesburg", "Corporate" }, new[] { accounts[1].PostalAddresCity, accounts[1].Type });
        }
    }
}
