/*
 * Works the reservation form the way the calendar opens it: a fresh test environment, user 1
 * logged on, a newly saved contact, and a SuhWhere for room 101 over three nights starting ten
 * days ahead. Most tests start from `saved`, which sets two adults and saves, giving three
 * accommodation rows of 1300.00 and a 3900.00 balance. Child windows and message boxes are
 * answered through a scripted `Dialogs` queue that is used in order, and `fill` builds the answer
 * that fills a child window by control name and presses OK. Results are checked both on the form's
 * lists and text boxes and in what LITE2WEB stored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>The reservation form as the calendar opens it: a click on room 101 for three nights, a preset guest.</summary>
    public class ReservationFormTests
    {
        /// <summary>
        /// Ten days ahead, and fixed for the class, so the room's dates lie in the future and stay
        /// the same between the form and the overlapping reservation seeded later.
        /// </summary>
        private static readonly DateTime Arrival = DateTime.Today.AddDays(10);

        private static void logOn(int pUserID)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.loadAllvenueUsers(TestEnv.LiteVenue, ref data);
            // Single fails unless the venue has exactly one user with that id.
            SdlCache.ActiveUser = DataConverter.Deserialize<SdlUser[]>(data).Single(u => u.UserID == pUserID);
        }

        private static SulReservationForm open()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            logOn(1);
            int contactID;
            // SaveContact returns the new contact's id through its out argument, and that id
            // becomes the form's preset guest.
            AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(new SdlContact { FirstName = "Peter", LastName = "Walker" }), out contactID);
            // mFolio -1 opens the form for a new reservation. Room 1 is named "101" and described
            // "Garden side", which together make the form's "101 - Garden side".
            SuhWhere where = new SuhWhere { mFolio = -1, mRmID = 1, mRmTypeID = 1, mRmName = "101", mRmDesc = "Garden side",
                mDateArr = Arrival, mDateDep = Arrival.AddDays(3), mContactID = contactID };
            SulReservationForm form = new SulReservationForm(where);
            form.Show();
            return form;
        }

        /// <summary>A new reservation for two adults, saved with its accommodation charged.</summary>
        private static SulReservationForm saved()
        {
            SulReservationForm form = open();
            Dialogs.Named<TextBox>(form, "textBoxAdults").Text = "2";
            // "Yes" answers the prompt that saving raises.
            using (new Dialogs("Yes"))
                Dialogs.Click(form, "buttonSave");
            return form;
        }

        private static ListViewItem[] rows(Form pForm)
        {
            return Dialogs.Named<ListView>(pForm, "listViewCharges").Items.Cast<ListViewItem>().ToArray();
        }

        private static string balance(Form pForm)
        {
            return Dialogs.Named<TextBox>(pForm, "textBoxGuestBalance").Text;
        }

        private static void select(Form pForm, string pDescription)
        {
            ListView list = Dialogs.Named<ListView>(pForm, "listViewCharges");
            list.SelectedItems.Clear();
            // Matches on the description column (SubItems[2]). The selection is cleared first so
            // that only this row is selected.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == pDescription).Selected = true;
        }

        private static Action<Form> fill(params string[] pNameValues)
        {
            return f =>
            {
                // The arguments are read in pairs of control name and value, so the count must be
                // even.
                for (int i = 0; i < pNameValues.Length; i += 2)
                {
                    Control c = Dialogs.Find<Control>(f, x => x.Name == pNameValues[i]);
                    if (c is ComboBox)
                        ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact(pNameValues[i + 1]);
                    else
                        c.Text = pNameValues[i + 1];
                }
                // OK is pressed only after all the values are in.
                Dialogs.Press(f, "OK");
            };
        }

        private static SdlTransaction[] stored(SulReservationForm pForm)
        {
            byte[] data = null;
            AppConfig.LITE2WEB.LoadResTrans(pForm.Reservation.Row_ReservationID, ref data);
            return DataConverter.Deserialize<SdlTransaction[]>(data);
        }

        [Fact]
        public void NewReservationFromTheCalendarIsSavedWithItsAccommodationCharges()
        {
            int folio;
            using (SulReservationForm form = saved())
            {
                Assert.True(form.Reservation.Row_ReservationID > 0);
                Assert.Equal("Reservation Details - Folio #" + form.Reservation.Row_ReservationID + " - Peter Walker", form.Text.Trim());
                Assert.Equal("101 - Garden side", form.Reservation.ProductTypeName);
                // One accommodation row per night, all with the same description: three rows at
                // 1300 each make the 3900.00 balance.
                Assert.Equal(new[] { "Accommodation 101 - Garden side 2 ad. 0 ch. @ R1300.00" }, rows(form).Select(r => r.SubItems[2].Text).Distinct());
                Assert.Equal(3, rows(form).Length);
                Assert.Equal("3900.00", balance(form));
                folio = form.Reservation.Row_ReservationID;
            }
            // Opened again, it shows the arrival time the reservation keeps.
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(folio, ref data);
            SdlReservation res = DataConverter.Deserialize<SdlReservation>(data);
            // Set straight in the stored reservation and not through the form.
            res.TimeArive = "16:30";
            AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(res), 1, ref folio);
            // Opens by folio instead of by SuhWhere.
            using (SulReservationForm form = new SulReservationForm(folio, false))
            {
                form.Show();
                Assert.Equal("16:30", Dialogs.Named<DateTimePicker>(form, "dateTimePickerETA").Text);
            }
        }

        [Fact]
        public void AddedGuestHasNoBirthDateAndAClosedContactWindowAddsNone()
        {
            using (SulReservationForm form = saved())
            {
                // The first click adds a second guest through the contact window.
                using (new Dialogs(fill("textBoxFirstName", "Clara", "textBoxLastName", "Second")))
                    Dialogs.Click(form, "buttonAddGuest");
                // The second click gets no scripted answer and must not add a guest, so two
                // remain.
                using (new Dialogs())
                    Dialogs.Click(form, "buttonAddGuest");
                ListView guests = Dialogs.Named<ListView>(form, "listView1");
                // Selects the added guest (the second row) before saving, so the birth-date picker
                // shows that guest.
                guests.Items[1].Selected = true;
                Dialogs.Click(form, "buttonSave");

                Assert.Equal(2, guests.Items.Count);
                Assert.False(Dialogs.Named<DateTimePicker>(form, "dateTimePickerDateOfBirth").Checked);
                byte[] data = null;
                AppConfig.LITE2WEB.LoadReservation(form.Reservation.Row_ReservationID, ref data);
                // With the picker unchecked, the stored birth date is SqlDateTime.MinValue.
                Assert.Equal(System.Data.SqlTypes.SqlDateTime.MinValue.Value, DataConverter.Deserialize<SdlReservation>(data).Contacts.Single(c => c.FirstName == "Clara").BirthDate);
            }
        }

        [Fact]
        public void SaveIsRefusedWithoutPaxStatusGuestFreeRoomOrDepositPercentage()
        {
            using (SulReservationForm form = open())
            using (Dialogs d = new Dialogs("OK", "OK", "OK", "Cancel", "OK", "No", "OK"))
            {
                // No adults or children gives the first message.
                Dialogs.Click(form, "buttonSave");
                Dialogs.Named<TextBox>(form, "textBoxAdults").Text = "1";
                // Index -1 clears the status.
                Dialogs.Named<ComboBox>(form, "comboBoxReservationStatus").SelectedIndex = -1;
                Dialogs.Click(form, "buttonSave");
                Dialogs.Named<ComboBox>(form, "comboBoxReservationStatus").SelectedIndex = 1;
                // Emptying the guest list gives the contact message.
                Dialogs.Named<ListView>(form, "listView1").Items.Clear();
                Dialogs.Click(form, "buttonSave");
                form.Reservation.ProductID = 2;
                int other = -1;
                // Books room 2 from one night after the form's arrival for four nights. This
                // overlaps the form's three nights, so room 2 is not available.
                AppConfig.LITE2WEB.SaveReservation(DataConverter.Serialize(new SdlReservation { VenueID = 1, ProductID = 2, DateArrival = Arrival.AddDays(1), DateDeparture = Arrival.AddDays(5) }), 1, ref other);
                Dialogs.Named<ListView>(form, "listView1").Items.Add("Peter");
                Dialogs.Click(form, "buttonSave");
                // Back on room 1 with an empty deposit percentage.
                form.Reservation.ProductID = 1;
                Dialogs.Named<TextBox>(form, "textBoxDepositPerc").Text = "";
                Dialogs.Click(form, "buttonSave");

                Assert.Equal(new[] { "Please enter number of adults or children for the reservation", "Please select a Reservation status for the reservation",
                    "Please enter a contact for the reservation", "Contact", "This room is not available for the selected dates !",
                    "Transactions require adjustment as guests and/or nights have changed.\n\nShould  we reverse existing and generate new transactions ?",
                    "Please enter a valid deposit percentage for the reservation" }, d.Seen);
                // None of the refused saves may have stored a reservation.
                Assert.True(form.Reservation.Row_ReservationID <= 0);
            }
        }

        [Fact]
        public void PaymentAndChargeWithALevyChangeTheBalance()
        {
            using (SulReservationForm form = saved())
            {
                // A 1% first levy on the active venue, set before the charge is added.
                AppConfig.ActiveVenue.Levy1Name = "Tourism levy";
                AppConfig.ActiveVenue.Levy1Percentage = 1;
                using (new Dialogs(fill("comboBoxProduct", "Forest Walk", "textBoxQuantity", "2", "textBoxPrice", "250")))
                    Dialogs.Click(form, "buttonAddCharge");
                using (new Dialogs(fill("comboBoxType", "Credit Card", "textBoxAmount", "1000")))
                    Dialogs.Click(form, "buttonAddPayment");

                ListViewItem walk = rows(form).Single(r => r.SubItems[2].Text == "Guided forest walk");
                // Two at 250 make 500.00, and the levy column holds 1% of that, 5.00.
                Assert.Equal(new[] { "2", "250.00", "500.00", "5.00" }, new[] { walk.SubItems[5].Text, walk.SubItems[6].Text, walk.SubItems[7].Text, walk.SubItems[10].Text });
                Assert.Equal("-1000.00", rows(form).Single(r => r.SubItems[2].Text == "Credit Card").SubItems[7].Text);
                // 3900 + 500 - 1000 = 3400, so the expected balance leaves out the 5.00 levy.
                Assert.Equal("3400.00", balance(form));
            }
        }

        [Fact]
        public void TransactionEditedAndOneReversed()
        {
            using (SulReservationForm form = saved())
            {
                using (new Dialogs(fill("comboBoxProduct", "Dinner", "textBoxQuantity", "2", "textBoxPrice", "300")))
                    Dialogs.Click(form, "buttonAddCharge");
                select(form, "Three course dinner");
                using (new Dialogs((Action<Form>)(f =>
                {
                    // Sets cell [0, 4] of the edit window's grid to 3 as a short. At 300 each, the
                    // dinner row becomes 900.00.
                    Dialogs.Find<DataGrid>(f, g => true)[0, 4] = (short)3;
                    Dialogs.Press(f, "Save");
                })))
                    Dialogs.Click(form, "buttonEditTran");
                Assert.Equal("900.00", rows(form).Single(r => r.SubItems[2].Text == "Three course dinner").SubItems[7].Text);

                select(form, "Three course dinner");
                // The reversal adds a row of -900.00 whose description carries the reason, so the
                // balance returns to 3900.00.
                using (new Dialogs(fill("ReasonTextBox", "Not served")))
                    Dialogs.Click(form, "buttonRemoveTran");
                Assert.Equal("-900.00", rows(form).Single(r => r.SubItems[2].Text == "Reversed: Three course dinner (Not served)").SubItems[7].Text);
                Assert.Equal("3900.00", balance(form));
            }
        }

        [Fact]
        public void InvoiceWithItsPdfThenItsTransactionsCannotBeEdited()
        {
            using (SulReservationForm form = saved())
            {
                using (new Dialogs(fill("comboBoxProduct", "Breakfast", "textBoxQuantity", "2", "textBoxPrice", "120")))
                    Dialogs.Click(form, "buttonAddCharge");
                // "Yes" answers the prompt to invoice and "OK" the message that follows. Every row
                // then shows invoice number 1 in column 4.
                using (new Dialogs("Yes", "OK"))
                    Dialogs.Click(form, "buttonInvoiceTrans");
                Assert.All(rows(form), r => Assert.Equal("1", r.SubItems[4].Text));

                // Looks for the single PDF whose path starts with LocalFolder followed by a
                // backslash.
                string pdf = Directory.GetFiles(Path.GetDirectoryName(AppConfig.LocalFolder)).Single(f => f.StartsWith(AppConfig.LocalFolder + "\\") && f.EndsWith(".pdf"));
                // pdftotext with -layout and "-" as output writes the PDF's text to standard
                // output, keeping its line layout.
                Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                string text = p.StandardOutput.ReadToEnd();
                Assert.Contains("Invoice No. 1", text);
                // The breakfast line (2 at 120) must show its 240.00 total on the same line.
                Assert.Matches(@"Full breakfast 2 @ R120.00\s+.*240.00", text);

                select(form, "Full breakfast");
                using (Dialogs d = new Dialogs("OK"))
                {
                    Dialogs.Click(form, "buttonEditTran");
                    Assert.Equal(new[] { "Transaction may not be altered.\n\nSelected transaction has already been invoiced !" }, d.Seen);
                }

                // voided, its number stays taken: the transactions are invoiced again as invoice 2
                SdlCache.AllowInvoiceCancel = true;
                // The invoices window selects the first invoice, voids it and closes. "Yes"
                // answers the confirmation.
                using (new Dialogs((Action<Form>)(w => { Dialogs.Named<ListView>(w, "listViewInvoices").Items[0].Selected = true; Dialogs.Click(w, "buttonVoid"); w.Close(); }), "Yes"))
                    Dialogs.Click(form, "buttonInvoices");
                using (new Dialogs("Yes", "OK"))
                    Dialogs.Click(form, "buttonInvoiceTrans");
                Assert.All(rows(form), r => Assert.Equal("2", r.SubItems[4].Text));
            }
        }

        [Fact]
        public void CancelledWithARefundAndAFee()
        {
            // Not disposed by the test, because a completed cancellation disposes the form itself.
            SulReservationForm form = saved();
            using (new Dialogs(fill("textBoxAmount", "1000")))
                Dialogs.Click(form, "buttonAddPayment");
            // In order: "Yes" to start cancelling, the reason window, the cancel window with a 20%
            // fee, then "Yes", "Yes" and "OK" for the prompts that follow.
            using (Dialogs d = new Dialogs("Yes", fill("ReasonTextBox", "Flight cancelled"), (Action<Form>)(f =>
            {
                Dialogs.Named<TextBox>(f, "CancelPercTextBox").Text = "20";
                Dialogs.Press(f, "Cancel Reservation");
            }), "Yes", "Yes", "OK"))
                Dialogs.Click(form, "buttonCancelReservation");

            Assert.True(form.IsDisposed);
            byte[] data = null;
            AppConfig.LITE2WEB.LoadReservation(form.Reservation.Row_ReservationID, ref data);
            SdlReservation res = DataConverter.Deserialize<SdlReservation>(data);
            Assert.False(res.IsActive);
            Assert.Equal("Flight cancelled", res.CancelReason);
            SdlTransaction[] trans = stored(form);
            // The 1000 paid is split into a 200 fee (20%) and an 800 refund.
            Assert.Equal(800, trans.Single(t => t.Comments == "Refund").Amount);
            Assert.Equal(200, trans.Single(t => t.Comments == "Cancellation Fee").Amount);
            // The accommodation charges must be reversed to zero.
            Assert.Equal(0, trans.Where(t => t.IsAccommodation).Sum(t => t.Amount));
            // -1000 paid, +800 refunded and +200 fee sum to zero.
            Assert.Equal(0, trans.Sum(t => t.Amount));
            // The refund and the fee must both be on an invoice.
            Assert.True(trans.Where(t => t.Comments == "Refund" || t.Comments == "Cancellation Fee").All(t => t.InvoiceID > 0));
        }

        [Fact]
        public void HeldByAnotherUserItOpensLocked()
        {
            int folio;
            using (SulReservationForm first = saved())
                folio = first.Reservation.Row_ReservationID;
            // Called with user 1 while that user is still logged on, before user 2 opens the same
            // folio.
            AppConfig.LITE2WEB.ReservationExist(DataConverter.Serialize(new SdlReservation { Row_ReservationID = folio }), 1, out _, out _);
            logOn(2);
            // "No" answers the message saying the reservation is in use.
            using (Dialogs d = new Dialogs("No"))
            using (SulReservationForm form = new SulReservationForm(folio, false))
            {
                form.Show();
                Assert.StartsWith("Reservation " + folio + " is in use by Anna Admin since ", d.Seen.Single());
                Assert.EndsWith("(Held by another employee)", form.Text);
                // The form opens locked, with Save disabled.
                Assert.False(Dialogs.Named<Button>(form, "buttonSave").Enabled);
            }
        }
    }
}
