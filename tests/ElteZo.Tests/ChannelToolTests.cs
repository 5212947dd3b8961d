/*
 * Exercises the channel tools: the list of reservations locked by users and their release, the
 * list of transmitted reservations, giving a room to a reservation saved without one, booking
 * across venues through the wizard, and choosing internet rates. Helpers log a user on, save
 * reservations through the service the way the forms do, and take a reservation's lock as a user
 * opening it would. Each test starts its environment first and then checks the forms against what
 * the service loads back.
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
    public class ChannelToolTests
    {
        /// <summary>
        /// Makes the venue user with that ID the active user; Single throws unless exactly one user
        /// has it.
        /// </summary>
        private static void logOn(int pUserID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref data);
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data).Single(u => u.UserID == pUserID);
        }

        /// <summary>A reservation saved as the reservation form saves it, in the group pGroupID.</summary>
        private static int book(int pVenueID, int pRoomID, string pGuest, int pGroupID = -1)
        {
            // Arrival is three days from today for two nights; a group name is set only for a real
            // group ID.
            SdlReservation res = new SdlReservation { VenueID = pVenueID, ChannelID = AppConfig.ChannelID, ProductID = pRoomID, Adults = 2,
                CRS_GroupID = pGroupID, GroupName = pGroupID > 0 ? "Smith Tour" : "", DateArrival = DateTime.Today.AddDays(3), DateDeparture = DateTime.Today.AddDays(5) };
            res.addContact(new SdlContact { FirstName = pGuest, LastName = "Smith" });
            int id = -1;
            // The id goes in as -1 and comes back as the new reservation's folio.
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 3, ref id);
            return id;
        }

        /// <summary>The user opens the reservation in the reservation or group form: it takes the reservation's lock.</summary>
        private static void hold(int pResID, int pUserID)
        {
            string message;
            int heldBy;
            // The message and holder returned are not needed here; only the lock taken matters.
            AppConfig.LITE2WEB.ReservationExist(DataConverter.Serialize(new SdlReservation { Row_ReservationID = pResID }), pUserID, out message, out heldBy);
        }

        private static string[] rows(Form pForm, string pList, int pColumn = 0)
        {
            // Column 0 is the item's own text; higher columns are its subitems.
            return Dialogs.Named<ListView>(pForm, pList).Items.Cast<ListViewItem>().Select(i => i.SubItems[pColumn].Text).ToArray();
        }

        private static void release(SulSynchronise pForm, int pFolio)
        {
            ListView held = Dialogs.Named<ListView>(pForm, "listViewHeld");
            // Each held row's Tag is its folio; Single fails the test if the folio is listed twice
            // or not at all.
            held.Items.Cast<ListViewItem>().Single(i => (int)i.Tag == pFolio).Selected = true;
            Dialogs.Click(pForm, "buttonRelease");
        }

        [Fact]
        public void ReservationHeldByAnotherUserIsListedForAllUsersAndReleased()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(3);
            int folio = book(2, 6, "Jane");
            // User 4 holds it while user 3 is logged on.
            hold(folio, 4);
            using (SulSynchronise form = new SulSynchronise())
            {
                form.Show();
                // Without all users shown the list is empty, as the lock is another user's.
                Assert.Empty(rows(form, "listViewHeld"));
                Dialogs.Named<CheckBox>(form, "checkBoxAllUsers").Checked = true;
                Assert.Equal(new[] { folio.ToString() }, rows(form, "listViewHeld"));
                // Column 7 names the user holding the lock.
                Assert.Equal(new[] { "Dan Agent" }, rows(form, "listViewHeld", 7));

                // Once released, the reservation leaves the list even with all users shown.
                release(form, folio);
                Assert.Empty(rows(form, "listViewHeld"));
            }
        }

        [Fact]
        public void GroupMemberIsReleasedWithTheWholeGroupAfterTheWarning()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            // User 4 logs on and holds both reservations, so they are listed without showing all
            // users.
            logOn(4);
            int master = book(2, 6, "Peter");
            // The master becomes a group and the member joins it under the master's folio.
            AppConfig.LITE2WEB.ConvertToGroup(master, "Smith Tour");
            int member = book(2, 8, "Tom", master);
            hold(master, 4);
            hold(member, 4);
            using (SulSynchronise form = new SulSynchronise())
            {
                form.Show();
                // For this user the all-users box is disabled.
                Assert.False(Dialogs.Named<CheckBox>(form, "checkBoxAllUsers").Enabled);
                // Declining the warning leaves both group reservations held.
                using (Dialogs d = new Dialogs("No"))
                {
                    release(form, member);
                    Assert.Equal(new[] { "It is not permitted to release a singe group booking, all will be released.\n\nContinue ?" }, d.Seen);
                }
                Assert.Equal(2, rows(form, "listViewHeld").Length);
                // Accepting it releases the master along with the member.
                using (Dialogs d = new Dialogs("Yes"))
                    release(form, member);
                Assert.Empty(rows(form, "listViewHeld"));
            }
        }

        [Fact]
        public void TransmittedListShowsTheChannelsSentReservationsAndOpensOne()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(3);
            // Two reservations at venues 2 and 3; the list below is expected to hold only the one
            // at venue 3.
            book(2, 6, "Adam");
            int folio = book(3, 10, "Eve");
            AppConfig.LITE2WEB.TransmitReservations(3);
            int opened = -1;
            // The static open callback records the folio asked for; it is removed in finally so
            // later tests do not get it.
            SulSynchronise.OpenResFunc open = (id, exists) => opened = id;
            SulSynchronise.callerOpenResFunc += open;
            try
            {
                using (SulSynchronise form = new SulSynchronise())
                {
                    form.Show();
                    ListView sent = Dialogs.Named<ListView>(form, "listViewTransmitted");
                    // The first three columns are folio, venue name and the guest's full name.
                    Assert.Equal(new[] { folio.ToString(), "Lordalia Mountain Inn", "Eve Smith" },
                        sent.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                    sent.Items[0].Selected = true;
                    sent.FocusedItem = sent.Items[0];
                    // A double click is simulated by invoking the protected OnDoubleClick through
                    // reflection, after the first row is selected and focused.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sent, new object[] { EventArgs.Empty });
                    Assert.Equal(folio, opened);
                }
            }
            finally
            {
                SulSynchronise.callerOpenResFunc -= open;
            }
        }

        [Fact]
        public void UnallocatedReservationIsOpenedAndGivenARoomAtItsVenue()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(3);
            book(2, 6, "Roomed");
            // Saved with room -1, this reservation is the one expected in the unallocated list;
            // its room type is then set to 5 and saved back under the same folio.
            int folio = book(3, -1, "Waiting");
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(folio, ref data);
            SdlReservation res = DataConverter.Deserialize<SdlReservation>(data);
            res.ProductTypeID = 5;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 3, ref folio);
            using (SulTempBook form = new SulTempBook())
            {
                form.Show();
                ListView list = Dialogs.Named<ListView>(form, "listViewReservations");
                // Only the room-less reservation is listed, not the one in room 6.
                Assert.Equal(new[] { folio.ToString() }, rows(form, "listViewReservations"));
                list.Items[0].Selected = true;
                using (Dialogs d = new Dialogs())
                {
                    // Open shows the reservation details window; with no answer queued it is
                    // recorded by its title and closed.
                    Dialogs.Click(form, "buttonOpen");
                    Assert.StartsWith("Reservation Details - Folio #" + folio + " - Waiting Smith", d.Seen.Single());
                }
                // The row is selected again before allocating.
                list.Items[0].Selected = true;
                // The room picker offers the two chalets of the reservation's venue; the second is
                // checked and moved to, and OK answers the confirmation.
                Action<Form> allocate = f =>
                {
                    Assert.Equal(new[] { "C1 - Chalet", "C2 - Chalet" }, rows(f, "listViewAvailableRooms"));
                    Dialogs.Named<ListView>(f, "listViewAvailableRooms").Items[1].Checked = true;
                    Dialogs.Click(f, "buttonMove");
                };
                using (Dialogs d = new Dialogs(allocate, "OK"))
                {
                    Dialogs.Click(form, "buttonAllocate");
                    Assert.Equal(new[] { "Move Reservation", "Reservation moved succesfully." }, d.Seen);
                }
                // Once allocated, the reservation drops out of the list.
                Assert.Empty(list.Items);
            }
            AppConfig.LITE2WEB.LoadReservation(folio, ref data);
            res = DataConverter.Deserialize<SdlReservation>(data);
            // The reservation stays at venue 3 with room 11, the C2 picked, and type 5.
            Assert.Equal(new[] { 3, 11, 5 }, new[] { res.VenueID, res.ProductID, res.ProductTypeID });
            // Allocating at another venue leaves the active venue as it was.
            Assert.Equal(TestEnv.CrsVenue, AppConfig.ActiveVenueID);
        }

        /// <summary>
        /// Searches for three adults arriving in three days for two nights, then checks only the
        /// rooms whose second column is in pRooms.
        /// </summary>
        private static SulBookAtVenueSearch bookAtVenue(params string[] pRooms)
        {
            SulBookAtVenueSearch form = new SulBookAtVenueSearch();
            form.Show();
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerArrival").Value = DateTime.Today.AddDays(3);
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerDeparture").Value = DateTime.Today.AddDays(5);
            Dialogs.Named<NumericUpDown>(form, "numericUpDownAdults").Value = 3;
            Dialogs.Click(form, "buttonSearch");
            foreach (ListViewItem room in Dialogs.Named<ListView>(form, "listViewRooms").Items)
                room.Checked = pRooms.Contains(room.SubItems[1].Text);
            return form;
        }

        [Fact]
        public void BookingAtTheSecondVenueGoesThroughTheWizardToThatVenue()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(4);
            using (SulBookAtVenueSearch form = bookAtVenue("C2"))
            {
                // The search lists rooms of both venues.
                Assert.Equal(new[] { "S1", "S2", "S3", "Suite1", "C1", "C2" }, rows(form, "listViewRooms", 1));
                Action<Form> guest = f =>
                {
                    Dialogs.Named<TextBox>(f, "textBoxLastName").Text = "Hill";
                    Dialogs.Click(f, "buttonOK");
                };
                // Answers in turn the contact form, the reservation wizard and the saved message.
                using (Dialogs d = new Dialogs(guest, (Action<Form>)(f => Dialogs.Click(f, "buttonFinish")), "OK"))
                {
                    Dialogs.Click(form, "buttonBook");
                    Assert.Equal(new[] { "Contact", "New Reservation", "Reservation 1 saved." }, d.Seen);
                }
                // The booked room C2 is no longer offered for those dates.
                Assert.Equal(new[] { "S1", "S2", "S3", "Suite1", "C1" }, rows(form, "listViewRooms", 1));
            }
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(1, ref data);
            SdlReservation res = DataConverter.Deserialize<SdlReservation>(data);
            // Reservation 1 is the one just saved: venue 3, room 11, three adults and rate 4.
            Assert.Equal(new[] { 3, 11, 3, 4 }, new[] { res.VenueID, res.ProductID, res.Adults, res.RateNameID });
            Assert.Equal("Hill", res.GetMainContact().LastName);
            // Its balance is 3000 for the two nights.
            Assert.Equal(3000, res.BalanceTotal);
            Assert.Equal(TestEnv.CrsVenue, AppConfig.ActiveVenueID);
        }

        [Fact]
        public void BookingAtVenuesRefusesNoRoomsRoomsAtTwoVenuesAndNoGuest()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(4);
            // The answers follow the three attempts: no room checked, rooms at two venues, then a
            // cancelled contact form whose missing contact is refused.
            using (Dialogs d = new Dialogs("OK", "OK", (Action<Form>)(f => Dialogs.Click(f, "buttonCancel")), "OK"))
            {
                using (SulBookAtVenueSearch form = bookAtVenue())
                    Dialogs.Click(form, "buttonBook");
                using (SulBookAtVenueSearch form = bookAtVenue("S1", "C1"))
                    Dialogs.Click(form, "buttonBook");
                using (SulBookAtVenueSearch form = bookAtVenue("S1"))
                    Dialogs.Click(form, "buttonBook");
                Assert.Equal(new[] { "At least one room must be selected !", "Please choose rooms at one venue only !", "Contact", "A contact must be specified !" }, d.Seen);
            }
        }

        [Fact]
        public void RateOfferedOnTheInternetIsSavedAndReadBack()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            logOn(1);
            using (SuhInternetForm form = new SuhInternetForm())
            {
                form.Show();
                CheckedListBox rates = Dialogs.Named<CheckedListBox>(form, "checkedListBoxRates");
                Assert.Equal(new[] { "Rack Rate", "Winter Special" }, rates.Items.Cast<object>().Select(i => i.ToString()));
                // Offers the second rate, Winter Special, on the internet.
                rates.SetItemChecked(1, true);
                Dialogs.Click(form, "buttonSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            byte[] data = null;
            // Read back from the service, only Winter Special is flagged for the internet.
            AppConfig.LITE2WEB.DownloadRates(TestEnv.LiteVenue, TestEnv.LiteChannel, ref data);
            Assert.Equal(new[] { "Winter Special" }, DataConverter.Deserialize<SdhRateName[]>(data).Where(r => r.IsInternet).Select(r => r.Name));
            // A new form, not even shown, loads the saved choice as checked.
            using (SuhInternetForm form = new SuhInternetForm())
                Assert.Equal(new[] { "Winter Special" }, Dialogs.Named<CheckedListBox>(form, "checkedListBoxRates").CheckedItems.Cast<object>().Select(i => i.ToString()));
        }
    }
}
