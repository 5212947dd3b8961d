/*
 * Runs the program's start path end to end: TestEnv.Start, the SulLogOn dialog answered with a
 * chosen user, then SulMainForm shown with its ribbon and calendar. Tests act through the ribbon's
 * tab pages and buttons, and through click, which raises the calendar panel's protected mouse
 * handlers by reflection at a computed cell. They then look for the forms and message boxes that
 * result. Application.DoEvents after a step lets queued window messages run, so forms opened or
 * closed by them exist or are gone before the assertions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>The start as Program joins it: the log-on, then the main window with the ribbon and the calendar.</summary>
    public class StartTests
    {
        /// <summary>
        /// Day column 0 of the calendar is the first of the current month, so expected dates are
        /// built from this value.
        /// </summary>
        private static readonly DateTime First = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        private static SulMainForm logOn(int pChannelID, int pVenueID, int pUserIndex)
        {
            TestEnv.Start(pChannelID, pVenueID);
            using (SulLogOn logOn = new SulLogOn())
            using (new Dialogs((Action<Form>)(f => { Dialogs.Named<ComboBox>(f, "UserCombo").SelectedIndex = pUserIndex; Dialogs.Press(f, "OK"); })))
                Assert.Equal(DialogResult.OK, logOn.ShowDialog());
            SulMainForm main = new SulMainForm();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>A left click on the calendar at the room's row (0 the first shown) and the day's column (0 the first of this month).</summary>
        private static void click(SulMainForm pMain, int pRow, int pDay)
        {
            SulCalndrControl calendar = Dialogs.Find<SulCalndrControl>(pMain, c => true);
            Panel panel = Dialogs.Named<Panel>(calendar, "ShCalndrDrawPanel");
            // The point lies 5 pixels inside a 25-pixel cell: x = LMCalSize + pDay*25 + 5 and y =
            // 50 + pRow*25 + 5. For example, row 0, day 27 gives LMCalSize + 680 and 55.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, calendar.LMCalSize + pDay * 25 + 5, 50 + pRow * 25 + 5, 0);
            // OnMouseMove, OnMouseDown and OnMouseUp are protected members of Control, hence
            // reflection. They are raised in the order a real click produces them.
            foreach (string raise in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { at });
            Application.DoEvents();
        }

        private static SulReservationForm openReservationForm()
        {
            // Single fails if no reservation form, or more than one, is open, so each test closes
            // the ones it opens.
            return Application.OpenForms.OfType<SulReservationForm>().Single();
        }

        [Fact]
        public void LogOnSetsTheUserAndTheRibbonOpensItsForms()
        {
            // User index 1 is expected to be Ben Reception, whose rights do not cover setup.
            using (SulMainForm main = logOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1))
            {
                Assert.Equal("Ben Reception", SdlCache.ActiveUser.DisplayName);
                Assert.Contains("Ben Reception", main.Text);
                Elegant.Ui.Ribbon ribbon = Dialogs.Find<Elegant.Ui.Ribbon>(main, r => true);
                using (Dialogs dialogs = new Dialogs("OK"))
                {
                    // Switching to the Setup tab is itself refused with a security message, and
                    // AddEmployees stays disabled.
                    ribbon.CurrentTabPage = ribbon.TabPages.Single(p => p.Text.StartsWith("Setup"));
                    Assert.Equal(new[] { "You do not have Security settings for this function" }, dialogs.Seen);
                }
                Assert.False(Dialogs.Find<Elegant.Ui.Button>(main, b => b.CommandName == "AddEmployees").Enabled);
                ribbon.CurrentTabPage = ribbon.TabPages[0];
                using (Dialogs dialogs = new Dialogs("Close"))
                {
                    // CanRes opens the Cancelled Reservations window, which the handler closes
                    // with its Close button.
                    Dialogs.Find<Elegant.Ui.Button>(main, b => b.CommandName == "CanRes").PerformClick();
                    Assert.Equal(new[] { "Cancelled Reservations" }, dialogs.Seen);
                }
            }
        }

        [Fact]
        public void ACalendarClickOpensANewReservationAndASavedOneIsShownAsABooking()
        {
            using (SulMainForm main = logOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 0))
            {
                click(main, 0, 27);     // right of the panel's designer width: the calendar fills the window
                SulReservationForm form = openReservationForm();
                Assert.Equal("New Reservation", form.Text.Trim());
                Assert.StartsWith("101", Dialogs.Named<TextBox>(form, "textBoxRoom").Text);
                Assert.Equal(First.AddDays(27), Dialogs.Named<DateTimePicker>(form, "dateTimePickerArival_Date").Value.Date);

                // saved meanwhile (as by another user): the calendar shows it once a reservation form closes
                SdlReservation res = new SdlReservation { VenueID = 1, ChannelID = 1, ProductID = 2, ProductTypeID = 1, Adults = 2,
                    DateArrival = First, DateDeparture = First.AddDays(3), ReservationStatusID = 1 };
                res.addContact(new SdlContact { FirstName = "Olga", LastName = "Booked" });
                int folio = -1;
                // SaveReservation fills folio with the new reservation's number, which the form
                // title is checked against below.
                AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 1, ref folio);
                form.Close();

                // Row 1, day 1 lies inside the booking from First for three nights. The prompt the
                // click brings up is answered with Open, which opens the existing reservation.
                using (Dialogs dialogs = new Dialogs("Open"))
                    click(main, 1, 1);
                Assert.StartsWith("Reservation Details - Folio #" + folio + " - Olga Booked", openReservationForm().Text);
                openReservationForm().Close();
            }
        }

        [Fact]
        public void PreviousReservationsListFolioAndGuest()
        {
            using (SulMainForm main = logOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 0))
            {
                // addRecentFolio records folio 21 for the active user. FoliosButton is expected to
                // list it as number, dash, first and last name.
                AppConfig.addRecentFolio(21, 1, "Thandi", "Nkosi", SdlCache.ActiveUser.UserID);
                SulCalndrControl calendar = Dialogs.Find<SulCalndrControl>(main, c => true);
                Dialogs.Click(calendar, "FoliosButton");
                Assert.Equal("21 - Thandi Nkosi", Dialogs.Named<ListView>(calendar, "FolioListView").Items[0].Text);
            }
        }

        [Fact]
        public void LogOffClosesTheMainWindow()
        {
            // There is no using here, because logging off disposes the main window itself, as the
            // last assertion checks.
            SulMainForm main = logOn(TestEnv.CrsChannel, TestEnv.CrsVenue, 0);
            Elegant.Ui.Ribbon ribbon = Dialogs.Find<Elegant.Ui.Ribbon>(main, r => true);
            // Selecting the Log Off tab page is enough to log off; DoEvents lets the resulting
            // close run.
            ribbon.CurrentTabPage = ribbon.TabPages.Single(p => p.Text == "Log Off");
            Application.DoEvents();
            Assert.True(main.LoggedOff);
            Assert.True(main.IsDisposed);
        }
    }
}
