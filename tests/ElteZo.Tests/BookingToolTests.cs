/*
 * Tests for moving, copying and re-instating reservations, quick booking, the new reservation
 * wizard and the reservation search. Fixture reservations are saved and charged directly through
 * AppConfig.LITE2WEB, then read back with Load and Charges. Tests that need callbacks from the
 * forms add handlers to their static events and remove them in finally, so a failing assertion
 * does not leave a handler attached for later tests. The tests expect reservation ids to be handed
 * out in order from 1 after TestEnv.Start; for example, a copy is read back as id + 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>Moving, copying and re-instating reservations; quick booking; the new reservation wizard; the reservation search.</summary>
    public class BookingToolTests
    {
        /// <summary>
        /// Set once, when the class is first used, so every booking in a run shares the same
        /// arrival date.
        /// </summary>
        private static readonly DateTime Arrival = DateTime.Today.AddDays(1);

        /// <summary>Starts on the channel as the user, as the log-on does.</summary>
        internal static void LogOn(int pChannelID, int pVenueID, int pUserID)
        {
            TestEnv.Start(pChannelID, pVenueID);
            byte[] data = null;
            AppConfig.LITE2WEB.loadAllvenueUsers(pVenueID, ref data);
            // Single throws unless exactly one of the venue's users has the id, so pUserID must
            // belong to that venue.
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data).Single(u => u.UserID == pUserID);
        }

        /// <summary>Books the room for Jane (Guest) and two adults, two nights from tomorrow at the venue's default rate, and charges it.</summary>
        internal static int Book(int pProductID, int pProductTypeID, string pRoomAndType, string pLastName = "Guest")
        {
            SdlReservation res = new SdlReservation { VenueID = AppConfig.ActiveVenueID, ChannelID = AppConfig.ChannelID, ProductID = pProductID,
                ProductTypeID = pProductTypeID, ProductTypeName = pRoomAndType, Adults = 2, DateArrival = Arrival, DateDeparture = Arrival.AddDays(2),
                RateNameID = SdlCache.DefaultRateNameID, BookedByName = "<Guest>", PayByName = "<Guest>" };
            res.addContact(new SdlContact { FirstName = "Jane", LastName = pLastName });
            int id = -1;
            string error;
            // SaveReservation returns the new id by ref; it is stored back on the reservation
            // before charging so the charges attach to it.
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), SdlCache.ActiveUser.UserID, ref id);
            res.Row_ReservationID = id;
            AppConfig.LITE2WEB.ChargeAccommodation1(DataConverter.Serialize(res), true, false, true, res.VenueID, res.ChannelID, SdlCache.ActiveUser.UserID,
                0, 0, "", "", 0, 0, 1, 1, "R", out error);
            return id;
        }

        internal static SdlReservation Load(int pResID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(pResID, ref data);
            return DataConverter.Deserialize<SdlReservation>(data);
        }

        internal static SdlTransaction[] Charges(int pResID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.LoadResTrans(pResID, ref data);
            // Cancelled transactions are dropped, so an empty result means every charge was
            // cancelled.
            return DataConverter.Deserialize<SdlTransaction[]>(data).Where(t => !t.IsCancelled).ToArray();
        }

        /// <summary>Opens the move form as the calendar does, ticks the room (its list text starts with pRoom), presses its button.</summary>
        private static SulMoveReservationForm moveTo(int pResID, SulMoveReservationForm.FormType pType, string pRoom, Dialogs pDialogs, int pVenueIndex = -1)
        {
            SulMoveReservationForm form = new SulMoveReservationForm(pResID, pType);
            // The constructor already sets DialogResult to OK, and that is checked before the form
            // is shown.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Show();
            if (pVenueIndex >= 0)
                Dialogs.Named<ComboBox>(form, "comboBoxVenues").SelectedIndex = pVenueIndex;
            ListView rooms = Dialogs.Named<ListView>(form, "listViewAvailableRooms");
            // A null room ticks nothing, which is how a test provokes the "select a room" message.
            if (pRoom != null)
                rooms.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(pRoom + " ")).Checked = true;
            Dialogs.Click(form, "buttonMove");
            return form;
        }

        [Fact]
        public void MoveToAnotherRoomWithAndWithoutTheTargetRate()
        {
            LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            int id = Book(1, 1, "101 - Standard");
            int raised = 0;
            // Counts the refresh callbacks the move form raises: the refused move raises none and
            // the two moves one each, giving 2.
            SulMoveReservationForm.AddReservationRefreshFunc count = r => raised++;
            SulMoveReservationForm.callerAddRefreshFunc += count;
            try
            {
                using (Dialogs d = new Dialogs("OK"))
                {
                    SulMoveReservationForm form = moveTo(id, SulMoveReservationForm.FormType.Move, null, d);
                    Assert.Equal(new[] { "Please select a room to move the reservation to." }, d.Seen);
                    // The room the reservation is already in, 101, is not offered as a target.
                    Assert.DoesNotContain(Dialogs.Named<ListView>(form, "listViewAvailableRooms").Items.Cast<ListViewItem>(), i => i.Text.StartsWith("101 "));
                    form.Close();
                }
                // "Yes" answers the first question of the move and "OK" the success message, which
                // is therefore the second entry in Seen.
                using (Dialogs d = new Dialogs("Yes", "OK"))
                {
                    moveTo(id, SulMoveReservationForm.FormType.Move, "201", d);
                    Assert.Equal("Reservation moved succesfully.", d.Seen[1]);
                }
                Assert.Equal(4, Load(id).ProductID);
                // After the move to 201 (product 4) with "Yes", every remaining charge is 1600.
                Assert.All(Charges(id), t => Assert.Equal(1600m, t.Amount));

                // With "No" the move to 102 keeps the 1600 amounts, while the two charges move to
                // product 2 and name the new room in their comments.
                using (Dialogs d = new Dialogs("No", "OK"))
                    moveTo(id, SulMoveReservationForm.FormType.Move, "102", d);
                SdlReservation res = Load(id);
                Assert.Equal(new[] { 2, 1 }, new[] { res.ProductID, res.ProductTypeID });
                Assert.Equal(2, Charges(id).Length);
                Assert.All(Charges(id), t => Assert.True(t.Amount == 1600m && t.ProductID == 2 && t.Comments.Contains("102 - Standard")));
                Assert.Equal(2, raised);
            }
            finally
            {
                // Removed in finally because the event is static and would otherwise still count
                // moves in later tests.
                SulMoveReservationForm.callerAddRefreshFunc -= count;
            }
        }

        [Fact]
        public void CopyMakesANewChargedReservation()
        {
            LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            int id = Book(1, 1, "101 - Standard");
            using (Dialogs d = new Dialogs("OK"))
            {
                moveTo(id, SulMoveReservationForm.FormType.Copy, "202", d);
                Assert.Equal(new[] { "Reservation copied succesfully." }, d.Seen);
            }
            // The copy is the next reservation id; the original stays in room 1.
            SdlReservation copy = Load(id + 1);
            Assert.Equal(new[] { 5, 2 }, new[] { copy.ProductID, copy.ProductTypeID });
            Assert.Equal("Guest", copy.GetMainContact().LastName);
            Assert.Equal(new[] { 1600m, 1600m }, Charges(copy.Row_ReservationID).Select(t => t.Amount));
            Assert.Equal(1, Load(id).ProductID);
        }

        [Fact]
        public void MoveToAnotherVenueCancelsTheOriginalAndBooksThere()
        {
            // User 3 at the CRS venue; the venue combo index 1 below selects the venue with id 3,
            // where room C2 is product 11.
            LogOn(TestEnv.CrsChannel, TestEnv.CrsVenue, 3);
            int id = Book(6, 3, "S1 - Sea View");
            string raised = null;
            SulMoveReservationForm.AddReservationRefreshFunc keep = r => raised = r.Row_ReservationID + " " + r.IsActive;
            SulMoveReservationForm.callerAddRefreshFunc += keep;
            try
            {
                using (Dialogs d = new Dialogs("No", "OK"))
                {
                    moveTo(id, SulMoveReservationForm.FormType.Move, "C2", d, 1);
                    Assert.Equal("Reservation moved succesfully.", d.Seen[1]);
                }
            }
            finally
            {
                SulMoveReservationForm.callerAddRefreshFunc -= keep;
            }
            SdlReservation old = Load(id), moved = Load(id + 1);
            Assert.False(old.IsActive);
            Assert.Equal("Moved reservation to other venue", old.CancelReason);
            // The callback gets the original reservation, already inactive.
            Assert.Equal(id + " False", raised);
            Assert.Equal(6, old.ProductID);
            // All the original's charges are cancelled, though it keeps its room, product 6.
            Assert.Empty(Charges(id));
            Assert.Equal(new[] { 3, 11 }, new[] { moved.VenueID, moved.ProductID });
            Assert.Equal("C2 - Chalet", moved.ProductTypeName);
            Assert.True(moved.IsActive);
            Assert.Equal("Guest", moved.GetMainContact().LastName);
        }

        [Fact]
        public void ReInstateACancelledReservation()
        {
            LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            int id = Book(3, 1, "103 - Standard");
            SdlReservation res = Load(id);
            // The cancellation is made by hand: the reservation is saved inactive with a reason,
            // then all its transactions are cancelled.
            res.IsActive = false;
            res.CancelReason = "Guest fell ill";
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 1, ref id);
            AppConfig.LITE2WEB.CancelAllTransactions(id, "Guest fell ill", 1, true, false);
            Assert.Empty(Charges(id));

            // Built with true, the search lists the cancelled reservation, showing the folio in
            // column 0, the guest in column 2 and the cancel reason in column 6.
            SulSearchReservations search = new SulSearchReservations(true);
            search.Show();
            Dialogs.Click(search, "buttonFind");
            ListView found = Dialogs.Named<ListView>(search, "listViewReservations");
            Assert.Equal(new[] { id.ToString(), "Jane Guest", "Guest fell ill" }, new[] { 0, 2, 6 }.Select(i => found.Items[0].SubItems[i].Text));
            found.Items[0].Selected = true;
            // Runs on the move form that buttonReInstate opens, ticking room 103 again and
            // pressing its Re-instate button; the form's title "Move Reservation" is recorded
            // first.
            Action<Form> reInstate = f =>
            {
                Dialogs.Named<ListView>(f, "listViewAvailableRooms").Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("103 ")).Checked = true;
                Dialogs.Press(f, "Re-instate");
            };
            using (Dialogs d = new Dialogs(reInstate, "OK"))
            {
                Dialogs.Click(search, "buttonReInstate");
                Assert.Equal(new[] { "Move Reservation", "Reservation re-instated succesfully." }, d.Seen);
            }
            // The reinstated reservation leaves the list of cancelled ones.
            Assert.Empty(found.Items);
            search.Close();
            res = Load(id);
            Assert.True(res.IsActive);
            Assert.Equal("", res.CancelReason);
            // Re-instating clears the reason and raises two new charges of 1300.
            Assert.Equal(new[] { 1300m, 1300m }, Charges(id).Select(t => t.Amount));
        }

        private static Action<Form> guest(string pLastName)
        {
            // Answers the contact dialog by typing the last name and pressing OK.
            return f => { Dialogs.Named<TextBox>(f, "textBoxLastName").Text = pLastName; Dialogs.Press(f, "OK"); };
        }

        [Fact]
        public void QuickBookingTotalsTwoRoomsAndSavesThemThroughTheWizard()
        {
            LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            string events = "";
            // Records the callback order: one "added" per saved reservation and a single refresh
            // after both.
            SulNewReservationWizzard.AddReservationFunc added = r => events += "added " + r.Row_ReservationID + ";";
            SulNewReservationWizzard.RefreshFunc refreshed = () => { events += "refresh"; return true; };
            SulNewReservationWizzard.callerAddReservationFunc += added;
            SulNewReservationWizzard.callerRefreshFunc += refreshed;
            try
            {
                QuickBook form = new QuickBook();
                form.Show();
                // Nights index 1 puts the departure at today plus two days.
                Dialogs.Named<ComboBox>(form, "comboBoxNights").SelectedIndex = 1;
                Assert.Equal(DateTime.Today.AddDays(2), Dialogs.Named<DateTimePicker>(form, "dateTimePickerDepartureDate").Value);
                System.Data.DataTable types = ((System.Data.DataView)Dialogs.Named<DataGrid>(form, "AvailDatagrid").DataSource).Table;
                Assert.Equal(new object[] { "Standard", 3 }, new[] { types.Rows[0]["Type"], types.Rows[0]["Available"] });
                // Two of the three free Standard rooms are booked; the total for them is R
                // 5200.00.
                types.Rows[0]["Qty"] = 2;
                Dialogs.Click(form, "buttonRefreshTotal");
                Assert.Equal("R 5200.00", Dialogs.Named<TextBox>(form, "textBoxTotal").Text);
                // Other nights and back keep the rooms chosen.
                Dialogs.Named<ComboBox>(form, "comboBoxNights").SelectedIndex = 2;
                // Changing the nights and back must not lose the Qty of 2, so the total is
                // unchanged.
                Dialogs.Named<ComboBox>(form, "comboBoxNights").SelectedIndex = 1;
                Assert.Equal("R 5200.00", Dialogs.Named<TextBox>(form, "textBoxTotal").Text);

                // The custom price dialog is given 500 in its sharing box and brings the total to
                // R 4000.00, which is two rooms at two charges of 1000 each, as checked at the
                // end.
                using (new Dialogs((Action<Form>)(f => { Dialogs.Named<TextBox>(f, "textBoxSharing").Text = "500"; Dialogs.Press(f, "OK"); })))
                    Dialogs.Click(form, "buttonCustom");
                Assert.Equal("R 4000.00", Dialogs.Named<TextBox>(form, "textBoxTotal").Text);

                // The quick booking leaves its dialogs undisposed: they are disposed here, or their finalizers fail when the test run ends.
                List<Form> dialogs = new List<Form>();
                // Wraps a handler so the dialog is recorded before the handler runs; inserting at
                // the front makes them disposed last-opened first.
                Func<Action<Form>, Action<Form>> keep = a => f => { dialogs.Insert(0, f); a(f); };
                // The contact dialog gets "Smith", the wizard is finished and the closing message
                // answered, so the message is the third entry in Seen.
                using (Dialogs d = new Dialogs(keep(guest("Smith")), keep(f => Dialogs.Press(f, "Finish")), keep(f => Dialogs.Press(f, "OK"))))
                {
                    Dialogs.Click(form, "buttonBook");
                    Assert.Equal("2 reservations saved as group 1 (Smith).", d.Seen[2]);
                }
                dialogs.ForEach(f => f.Dispose());
                form.Close();
            }
            finally
            {
                SulNewReservationWizzard.callerAddReservationFunc -= added;
                SulNewReservationWizzard.callerRefreshFunc -= refreshed;
            }
            Assert.Equal("added 1;added 2;refresh", events);
            foreach (int id in new[] { 1, 2 })
            {
                SdlReservation res = Load(id);
                // Each reservation's product equals its id (rooms 1 and 2), both are in group 1,
                // and the custom price leaves them with no rate name (-1).
                Assert.Equal(new[] { id, 1, -1 }, new[] { res.ProductID, res.CRS_GroupID, res.RateNameID });
                Assert.Equal("Smith", res.GetMainContact().LastName);
                Assert.Equal(new[] { 1000m, 1000m }, Charges(id).Select(t => t.Amount));
            }
        }

        [Fact]
        public void WizardFromTheRibbonBooksOneRoomAtTheRate()
        {
            LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            SulNewReservationWizzard form = new SulNewReservationWizzard();
            form.Show();
            // Column 1 of the grid holds the room names, column 0 the tick, and columns 2 and 3
            // become the reservation's Adults and Child1.
            DataGridView rooms = Dialogs.Named<DataGridView>(form, "dataGridViewRooms");
            Assert.Equal(new[] { "101 - Standard", "102 - Standard", "103 - Standard", "201 - Family", "202 - Family" },
                rooms.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            // Four answers in order: Finish with no room ticked; Finish with row 3 (201 - Family)
            // ticked but no guest; the "Contact" form that buttonGuest opens, given "Lopez"; and
            // Finish with adults set to 0.
            using (Dialogs d = new Dialogs("OK", "OK", guest("Lopez"), "OK"))
            {
                Dialogs.Click(form, "buttonFinish");
                rooms.Rows[3].Cells[0].Value = true;
                Dialogs.Click(form, "buttonFinish");
                Dialogs.Click(form, "buttonGuest");
                rooms.Rows[3].Cells[2].Value = (short)0;
                Dialogs.Click(form, "buttonFinish");
                Assert.Equal(new[] { "Please select at least one room !", "Please choose the guest !", "Contact", "Number of guests are zero in some reservations !" }, d.Seen);
            }
            rooms.Rows[3].Cells[2].Value = (short)3;
            rooms.Rows[3].Cells[3].Value = (short)1;
            // Status index 1 is expected to save as Confirmed.
            Dialogs.Named<ComboBox>(form, "comboBoxStatus").SelectedIndex = 1;
            using (Dialogs d = new Dialogs("OK"))
            {
                Dialogs.Click(form, "buttonFinish");
                Assert.Equal(new[] { "Reservation 1 saved." }, d.Seen);
            }
            SdlReservation res = Load(1);
            // Product 4 is room 201; the wizard books at rate 1 with no group (-1), and a single
            // charge of 2200 is expected.
            Assert.Equal(new[] { 4, -1, 1, ReservationStatus.Confirmed, 3, 1 }, new[] { res.ProductID, res.CRS_GroupID, res.RateNameID, res.ReservationStatusID, res.Adults, res.Child1 });
            Assert.Equal("Lopez", res.GetMainContact().LastName);
            Assert.Equal(new[] { 2200m }, Charges(1).Select(t => t.Amount));
        }

        [Fact]
        public void SearchByGuestNameOrFolioAndOpenAtItsVenue()
        {
            LogOn(TestEnv.CrsChannel, TestEnv.CrsVenue, 3);
            // Book uses the active venue, so switching to venue 3 first puts the Miller booking
            // there; switching back makes the search start from the CRS venue.
            Book(6, 3, "S1 - Sea View");
            SdlCache.SetActiveVenue(3);
            Book(10, 5, "C1 - Chalet", "Miller");
            SdlCache.SetActiveVenue(TestEnv.CrsVenue);
            int changedTo = -1;
            // Records the venue the search asks for and switches to it.
            SulSearchReservations.changeVenueFunc calendar = v => { changedTo = v; SdlCache.SetActiveVenue(v); };
            SulSearchReservations.callerChangeVenueFunc += calendar;
            try
            {
                SulSearchReservations form = new SulSearchReservations(false);
                form.Show();
                ListView found = Dialogs.Named<ListView>(form, "listViewReservations");
                // The lower-case part "mill" finds only Jane Miller; its first four columns are
                // the folio, venue, guest and room.
                Dialogs.Named<TextBox>(form, "textBoxName").Text = "mill";
                Dialogs.Click(form, "buttonFind");
                Assert.Equal(new[] { "2", "Lordalia Mountain Inn", "Jane Miller", "C1 - Chalet" }, found.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4)).Select(s => s.Text));
                found.Items[0].Selected = true;
                // No answers are given; the details form that opens is still recorded, with the
                // folio and guest in its title.
                using (Dialogs d = new Dialogs())
                {
                    Dialogs.Click(form, "buttonOpen");
                    Assert.StartsWith("Reservation Details - Folio #2 - Jane Miller", d.Seen[0]);
                }
                // Opening a reservation at another venue first asks for a change to venue 3.
                Assert.Equal(3, changedTo);

                Dialogs.Named<TextBox>(form, "textBoxName").Text = "";
                // With the name cleared, the folio number alone finds reservation 1.
                Dialogs.Named<TextBox>(form, "textBoxFolio").Text = "1";
                Dialogs.Click(form, "buttonFind");
                Assert.Equal(new[] { "1 Jane Guest" }, found.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text));
                form.Close();
            }
            finally
            {
                SulSearchReservations.callerChangeVenueFunc -= calendar;
            }
        }
    }
}
