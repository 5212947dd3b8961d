/*
 * Tests the group form and the add-to-group picker on a group built through the reservation
 * service: the master is saved, reloaded and saved again with its own folio as group ID, the
 * member is saved under that ID, and the whole stay is charged. Each test calls makeGroup,
 * directly or through open, before any form is made, and keeps the two folios in instance fields.
 * Results are checked by loading reservations and transactions back from the service rather than
 * from the form alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>The group form and the add-to-group picker, on a group made as the program makes one: a master reservation
    /// whose folio is the group's ID (room 101, two adults) and a member (room 102, one adult), three nights on the Rack Rate.</summary>
    public class GroupTests
    {
        /// <summary>
        /// Arrival is 30 days ahead and the stay three nights.
        /// </summary>
        private static readonly DateTime Arrival = DateTime.Today.AddDays(30), Departure = Arrival.AddDays(3);
        /// <summary>
        /// Folios of the master and the member, set by makeGroup.
        /// </summary>
        private int mMaster, mMember;

        private static int save(SdlReservation pRes)
        {
            // The reservation's own ID is passed in, and the ID the service writes back is
            // returned.
            int id = pRes.Row_ReservationID;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(pRes), 1, ref id);
            return id;
        }

        /// <summary>A new one-adult reservation (pDaysLater after the group) in the room, on the Rack Rate.</summary>
        private static SdlReservation booking(int pRoom, string pFirstName, int pDaysLater = 0)
        {
            // pDaysLater shifts both dates, so the stay stays three nights long.
            SdlReservation res = new SdlReservation { VenueID = 1, ChannelID = 1, ProductID = pRoom, ProductTypeID = 1, ProductTypeName = "Standard", Adults = 1,
                RateNameID = 1, DateArrival = Arrival.AddDays(pDaysLater), DateDeparture = Departure.AddDays(pDaysLater) };
            res.addContact(new SdlContact { FirstName = pFirstName, LastName = "Choir" });
            return res;
        }

        private static SdlReservation load(int pID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(pID, ref data);
            return DataConverter.Deserialize<SdlReservation>(data);
        }

        /// <summary>Starts the program on the Lite channel as Anna Admin, with the group charged for its stay.</summary>
        private void makeGroup()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            byte[] data = null;
            AppConfig.LITE2WEB.loadAllvenueUsers(TestEnv.LiteVenue, ref data);
            // The first venue user becomes the active user.
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data)[0];
            SdlReservation master = booking(1, "Ann");
            master.Adults = 2;
            master.GroupName = "Choir Tour";
            // The master is reloaded after its first save so that it carries its assigned folio,
            // which then becomes its own group ID.
            master = load(mMaster = save(master));
            master.CRS_GroupID = mMaster;
            save(master);
            SdlReservation member = booking(2, "Bob");
            // The member joins under the master's folio with the same group name.
            member.CRS_GroupID = mMaster;
            member.GroupName = "Choir Tour";
            mMember = save(member);
            // Charges the group's accommodation through the master, giving the totals the tests
            // check.
            AppConfig.LITE2WEB.ChargeAccommodation2(mMaster, true, false, true, 1, 1, 1, 0, 15, "", "", 0, 0, 1, 1, "R");
        }

        private SulGroupForm open()
        {
            makeGroup();
            // The form is made but not shown; each test shows it when it needs to.
            return new SulGroupForm(mMaster, -1, false);
        }

        private static DataGrid grid(Form pForm)
        {
            return Dialogs.Named<DataGrid>(pForm, "GroupDataGrid");
        }

        /// <summary>Picks a date in a date cell of the grid as a user does: the cell's picker opens, gets the date and closes up.</summary>
        private static void pickDate(SulGroupForm pForm, int pRow, int pColumn, DateTime pDate)
        {
            // The current cell is set first so that the picker edits that cell.
            grid(pForm).CurrentCell = new DataGridCell(pRow, pColumn);
            DateTimePicker picker = ((SulDataGridDatePickerColumn)grid(pForm).TableStyles[0].GridColumnStyles[pColumn]).mDatePicker;
            picker.Value = pDate;
            // OnCloseUp is protected, so it is invoked through reflection; closing up is what
            // commits the picked date.
            typeof(DateTimePicker).GetMethod("OnCloseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void GroupIsTakenOverAndLoadedWithItsTotal()
        {
            SulGroupForm form = open();
            string message;
            int heldBy;
            // User 2 takes the master's lock before the form opens.
            AppConfig.LITE2WEB.ReservationExist(DataConverter.Serialize(load(mMaster)), 2, out message, out heldBy);

            // Showing the form warns that another user holds it; Yes takes it over.
            using (Dialogs d = new Dialogs("Yes"))
            {
                form.Show();
                Assert.Contains("is in use by Ben Reception", d.Seen.Single());
            }

            // The grid lists the master first, then the member, by folio.
            Assert.Equal(new[] { mMaster, mMember }, ((System.Data.DataView)grid(form).DataSource).Cast<System.Data.DataRowView>().Select(r => (int)r["Folio"]));
            // 6600 is the member's three nights at 900 plus the master's three at 1300, the rates
            // the date-change test's totals imply.
            Assert.Equal("6600.00", Dialogs.Named<TextBox>(form, "textBoxAmountAfterTax").Text);
            // Header fields come from the master: group name, booked-by, rate and status.
            Assert.Equal(new[] { "Choir Tour", "<Guest>", "Rack Rate", "Provisional" }, new[] { Dialogs.Named<TextBox>(form, "textBoxGroupName").Text,
                Dialogs.Named<TextBox>(form, "textBoxBookedBy").Text, Dialogs.Named<ComboBox>(form, "comboBoxRate").Text, Dialogs.Named<ComboBox>(form, "comboBoxReservationStatus").Text });
            Assert.True(Dialogs.Named<Button>(form, "buttonSaveAndClose").Enabled);
            // After the takeover the lock is reported held by user 1.
            Assert.True(AppConfig.LITE2WEB.ReservationExist(DataConverter.Serialize(load(mMaster)), 2, out message, out heldBy));
            Assert.Equal(1, heldBy);
            form.Close();
        }

        [Fact]
        public void MembersDatesAreChangedInTheGridUnlessTheRoomIsTaken()
        {
            SulGroupForm form = open();
            form.Show();
            // A later booking in the member's room starts four days after the group, on the
            // group's departure day plus one.
            save(booking(2, "Zed", 4));

            // Column 9 is the departure date; moving it one day, to meet the later booking's
            // arrival, is accepted and saved at once.
            pickDate(form, 1, 9, Departure.AddDays(1));
            Assert.Equal(Departure.AddDays(1), load(mMember).DateDeparture);

            using (Dialogs d = new Dialogs("OK"))
            {
                // Two days would overlap the later booking, so it is refused and neither the saved
                // reservation nor the grid cell changes.
                pickDate(form, 1, 9, Departure.AddDays(2));
                Assert.Equal(new[] { "The selected room is not available for the selected dates !" }, d.Seen);
            }
            Assert.Equal(Departure.AddDays(1), load(mMember).DateDeparture);
            Assert.Equal(Departure.AddDays(1), (DateTime)grid(form)[1, 9]);
            form.Close();
        }

        [Fact]
        public void UpdateDatesMovesTheGroupAndRechargesItButRefusesIncorrectDates()
        {
            SulGroupForm form = open();
            form.Show();
            DateTimePicker arrival = Dialogs.Named<DateTimePicker>(form, "dateTimePickerArival_Date"), departure = Dialogs.Named<DateTimePicker>(form, "dateTimePickerDepartureDate");

            // A departure equal to the arrival is refused and nothing is saved.
            departure.Value = arrival.Value;
            using (Dialogs d = new Dialogs("OK"))
            {
                Dialogs.Click(form, "buttonChangeDate");
                Assert.Equal(new[] { "Incorrect date specified !" }, d.Seen);
            }
            Assert.Equal(Departure, load(mMember).DateDeparture);

            // The group moves two days later and stays four nights, from Arrival+2 to Arrival+6.
            departure.Value = Departure.AddDays(3);
            arrival.Value = Arrival.AddDays(2);
            Dialogs.Click(form, "buttonChangeDate");

            foreach (SdlReservation res in new[] { load(mMaster), load(mMember) })
                Assert.Equal(new[] { Arrival.AddDays(2), Departure.AddDays(3) }, new[] { res.DateArrival, res.DateDeparture });
            // Four nights at 900 make the member 3600, and the master's four at 1300 bring the
            // total to 8800.
            Assert.Equal(2700 + 900, load(mMember).BalanceTotal);
            Assert.Equal("8800.00", Dialogs.Named<TextBox>(form, "textBoxAmountAfterTax").Text);
            form.Close();
        }

        [Fact]
        public void MemberIsCancelledWithARefundAndInvoicedButTheMasterIsNot()
        {
            SulGroupForm form = open();
            form.Show();
            // The member gets a 1000 deposit, which the fee and refund below are taken from.
            AppConfig.LITE2WEB.SaveTransaction1(0, mMember, DataConverter.Serialize(new SdlTransaction { PaymentTypeID = 2, Amount = -1000, Comments = "Deposit" }));

            // With the master's row current, confirming leads to the refusal shown second.
            using (Dialogs d = new Dialogs("Yes", "OK"))
            {
                Dialogs.Click(form, "buttonCancelSingle");
                Assert.StartsWith("Cannot cancel the master room", d.Seen[1]);
            }
            Assert.True(load(mMaster).IsActive);

            // Row 1 is the member.
            grid(form).CurrentCell = new DataGridCell(1, 0);
            // The answers run through the confirmation, the reason box, a second confirmation, the
            // cancellation form with a 200 fee, the fee confirmation and the closing message.
            using (Dialogs d = new Dialogs("Yes", (Action<Form>)(f => { Dialogs.Find<TextBox>(f, t => true).Text = "Guest ill"; Dialogs.Press(f, "OK"); }), "Yes",
                (Action<Form>)(f => { Dialogs.Named<TextBox>(f, "CancelTextBox").Text = "200"; Dialogs.Press(f, "Cancel Reservation"); }), "Yes", "OK"))
                Dialogs.Click(form, "buttonCancelSingle");

            SdlReservation member = load(mMember);
            // The member is cancelled with the reason given and nothing left to pay.
            Assert.Equal(new object[] { false, "Guest ill", 0m }, new object[] { member.IsActive, member.CancelReason, member.BalanceTotal });
            byte[] data = null;
            AppConfig.LITE2WEB.LoadResTrans(mMember, ref data);
            SdlTransaction[] trans = DataConverter.Deserialize<SdlTransaction[]>(data);
            // The refund is the 1000 deposit less the 200 fee.
            Assert.Equal(new[] { "Cancellation Fee 200", "Deposit -1000", "Refund 800.00" },
                trans.Where(t => !t.IsAccommodation).Select(t => t.Comments + " " + t.Amount).OrderBy(t => t));
            // Accommodation charges net to zero once cancelled.
            Assert.Equal(0, trans.Where(t => t.IsAccommodation).Sum(t => t.Amount));
            // Every transaction of the member ends up on invoice 1.
            Assert.All(trans, t => Assert.Equal(1, t.InvoiceID));
            // Cancelling hides the group form.
            Assert.False(form.Visible);
        }

        [Fact]
        public void SaveAndCloseSavesEveryMemberAndRaisesTheEvents()
        {
            SulGroupForm form = open();
            form.Show();
            List<string> raised = new List<string>();
            // Static callers are hooked for this test and removed before the asserts.
            SulGroupForm.AddReservationFunc added = r => raised.Add("add " + r.Row_ReservationID);
            SulGroupForm.RefreshFunc refreshed = () => { raised.Add("refresh"); return true; };
            SulGroupForm.callerAddReservationFunc += added;
            SulGroupForm.callerRefreshFunc += refreshed;
            Dialogs.Named<TextBox>(form, "textBoxGroupName").Text = "Choir Tour 2027";
            Dialogs.Named<TextBox>(form, "textBoxReMarks").Text = "Late arrival";

            Dialogs.Click(form, "buttonSaveAndClose");
            SulGroupForm.callerAddReservationFunc -= added;
            SulGroupForm.callerRefreshFunc -= refreshed;

            // Each reservation is passed out in grid order, then one refresh follows.
            Assert.Equal(new[] { "add " + mMaster, "add " + mMember, "refresh" }, raised);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The group name goes to every member; the remarks only to the master.
            Assert.Equal(new[] { "Choir Tour 2027", "Choir Tour 2027" }, new[] { load(mMaster).GroupName, load(mMember).GroupName });
            Assert.Equal(new[] { "Late arrival", "" }, new[] { load(mMaster).Remarks, load(mMember).Remarks });
        }

        [Fact]
        public void GroupStatusIsSetOnEveryMember()
        {
            SulGroupForm form = open();
            form.Show();
            // The status index is chosen as the Confirmed value.
            Dialogs.Named<ComboBox>(form, "comboBoxReservationStatus").SelectedIndex = ReservationStatus.Confirmed;

            Dialogs.Click(form, "buttonChangeGroupStatus");

            // Both master and member get it.
            Assert.Equal(new[] { ReservationStatus.Confirmed, ReservationStatus.Confirmed }, new[] { load(mMaster).ReservationStatusID, load(mMember).ReservationStatusID });
            form.Close();
        }

        [Fact]
        public void ReservationIsAddedToTheChosenGroup()
        {
            makeGroup();
            // The new reservation, in room 3 on the group's dates, is not in any group yet.
            int folio = save(booking(3, "Dave"));
            SulGroupsForm form = new SulGroupsForm(load(folio));
            form.Show();
            ListView groups = Dialogs.Named<ListView>(form, "GroupListView");
            // At first the picker lists no group.
            Assert.Empty(groups.Items);

            // Searching from three days before the group's arrival brings the group into the list.
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerDateArrive").Value = Arrival.AddDays(-3);
            groups.Items[0].Selected = true;
            using (Dialogs d = new Dialogs("OK"))
            {
                Dialogs.Click(form, "AddButton");
                Assert.Equal(new[] { "Reservation was successfully added to group." }, d.Seen);
            }

            Assert.Equal(new[] { mMaster.ToString(), "Choir Tour" }, new[] { groups.Items[0].Text, groups.Items[0].SubItems[1].Text });
            // The picker closes with Yes, and the reservation now carries the group's ID and name.
            Assert.Equal(DialogResult.Yes, form.DialogResult);
            Assert.Equal(new object[] { mMaster, "Choir Tour" }, new object[] { load(folio).CRS_GroupID, load(folio).GroupName });
        }

        [Fact]
        public void AddToGroupRefusesWithoutAGroupOrWhenTheStayIsInvoiced()
        {
            makeGroup();
            int folio = save(booking(3, "Dave"));
            // The new reservation's stay is charged and all its transactions put on a new invoice.
            AppConfig.LITE2WEB.ChargeAccommodation1(DataConverter.Serialize(load(folio)), true, false, true, 1, 1, 1, 0, 15, "", "", 0, 0, 1, 1, "R", out string error);
            byte[] data = null;
            AppConfig.LITE2WEB.LoadResTrans(folio, ref data);
            int invoice = -1;
            AppConfig.LITE2WEB.SaveInvoice(DataConverter.Serialize(new SdlInvoice { Row_ReservationID = folio, Transactions = DataConverter.Deserialize<SdlTransaction[]>(data) }), ref invoice);
            SulGroupsForm form = new SulGroupsForm(load(folio));
            form.Show();
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerDateArrive").Value = Arrival;

            using (Dialogs d = new Dialogs("OK", "OK"))
            {
                // The first click has no group selected; the second, with the group selected,
                // meets the invoiced transactions.
                Dialogs.Click(form, "AddButton");
                Dialogs.Named<ListView>(form, "GroupListView").Items[0].Selected = true;
                Dialogs.Click(form, "AddButton");
                Assert.StartsWith("No group has been selected.", d.Seen[0]);
                Assert.StartsWith("There are transactions from the selected reservation that are on an invoice.", d.Seen[1]);
            }
            // The reservation stays outside any group.
            Assert.Equal(-1, load(folio).CRS_GroupID);
            form.Close();
        }
    }
}
