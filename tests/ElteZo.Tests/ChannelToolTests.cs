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
        private static void logOn(int pUserID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref data);
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data).Single(u => u.UserID == pUserID);
        }

        /// <summary>A reservation saved as the reservation form saves it; pGroupID 0: the master of a new group; pSent: transmitted.</summary>
        private static int book(int pVenueID, int pRoomID, string pGuest, int pGroupID = -1, bool pSent = false)
        {
            SdlReservation res = new SdlReservation { VenueID = pVenueID, ChannelID = AppConfig.ChannelID, ProductID = pRoomID, Adults = 2, WebUpdated = pSent,
                CRS_GroupID = pGroupID, GroupName = pGroupID >= 0 ? "Smith Tour" : "", DateArrival = DateTime.Today.AddDays(3), DateDeparture = DateTime.Today.AddDays(5) };
            res.addContact(new SdlContact { FirstName = pGuest, LastName = "Smith" });
            int id = -1;
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 3, ref id);
            if (pGroupID == 0)
            {
                res.Row_ReservationID = res.CRS_GroupID = id;
                AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 3, ref id);
            }
            return id;
        }

        /// <summary>The user opens the reservation in the reservation or group form: it takes the reservation's lock.</summary>
        private static void hold(int pResID, int pUserID)
        {
            string message;
            int heldBy;
            AppConfig.LITE2WEB.ReservationExist(DataConverter.Serialize(new SdlReservation { Row_ReservationID = pResID }), pUserID, out message, out heldBy);
        }

        private static string[] rows(Form pForm, string pList, int pColumn = 0)
        {
            return Dialogs.Named<ListView>(pForm, pList).Items.Cast<ListViewItem>().Select(i => i.SubItems[pColumn].Text).ToArray();
        }

        private static void release(SulSynchronise pForm, int pFolio)
        {
            ListView held = Dialogs.Named<ListView>(pForm, "listViewHeld");
            held.Items.Cast<ListViewItem>().Single(i => (int)i.Tag == pFolio).Selected = true;
            Dialogs.Click(pForm, "buttonRelease");
        }

        [Fact]
        public void ReservationHeldByAnotherUserIsListedForAllUsersAndReleased()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(3);
            int folio = book(2, 6, "Jane");
            hold(folio, 4);
            using (SulSynchronise form = new SulSynchronise())
            {
                form.Show();
                Assert.Empty(rows(form, "listViewHeld"));
                Dialogs.Named<CheckBox>(form, "checkBoxAllUsers").Checked = true;
                Assert.Equal(new[] { folio.ToString() }, rows(form, "listViewHeld"));
                Assert.Equal(new[] { "Dan Agent" }, rows(form, "listViewHeld", 7));

                release(form, folio);
                Assert.Empty(rows(form, "listViewHeld"));
            }
        }

        [Fact]
        public void GroupMemberIsReleasedWithTheWholeGroupAfterTheWarning()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            logOn(4);
            int master = book(2, 6, "Peter", 0);
            int member = book(2, 8, "Tom", master);
            hold(master, 4);
            hold(member, 4);
            using (SulSynchronise form = new SulSynchronise())
            {
                form.Show();
                Assert.False(Dialogs.Named<CheckBox>(form, "checkBoxAllUsers").Enabled);
                using (Dialogs d = new Dialogs("No"))
                {
                    release(form, member);
                    Assert.Equal(new[] { "It is not permitted to release a singe group booking, all will be released.\n\nContinue ?" }, d.Seen);
                }
                Assert.Equal(2, rows(form, "listViewHeld").Length);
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
            book(2, 6, "Adam");
            int folio = book(3, 10, "Eve", -1, true);
            int opened = -1;
            SulSynchronise.OpenResFunc open = (id, exists) => opened = id;
            SulSynchronise.callerOpenResFunc += open;
            try
            {
                using (SulSynchronise form = new SulSynchronise())
                {
                    form.Show();
                    ListView sent = Dialogs.Named<ListView>(form, "listViewTransmitted");
                    Assert.Equal(new[] { folio.ToString(), "Lordalia Mountain Inn", "Eve Smith" },
                        sent.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
                    sent.Items[0].Selected = true;
                    sent.FocusedItem = sent.Items[0];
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
        public void RateOfferedOnTheInternetIsSavedAndReadBack()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            logOn(1);
            using (SuhInternetForm form = new SuhInternetForm())
            {
                form.Show();
                CheckedListBox rates = Dialogs.Named<CheckedListBox>(form, "checkedListBoxRates");
                Assert.Equal(new[] { "Rack Rate", "Winter Special" }, rates.Items.Cast<object>().Select(i => i.ToString()));
                rates.SetItemChecked(1, true);
                Dialogs.Click(form, "buttonSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            byte[] data = null;
            AppConfig.LITE2WEB.DownloadRates(TestEnv.LiteVenue, TestEnv.LiteChannel, ref data);
            Assert.Equal(new[] { "Winter Special" }, DataConverter.Deserialize<SdhRateName[]>(data).Where(r => r.IsInternet).Select(r => r.Name));
            using (SuhInternetForm form = new SuhInternetForm())
                Assert.Equal(new[] { "Winter Special" }, Dialogs.Named<CheckedListBox>(form, "checkedListBoxRates").CheckedItems.Cast<object>().Select(i => i.ToString()));
        }
    }
}
