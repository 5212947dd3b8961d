/*
 * Drives the quote and waitlist forms through Dialogs as a user would, and checks what they store.
 * The first test fills SuhCustomRateForm for a two-room quote and reads the resulting CustomRate
 * back from the disposed form. The second opens SuhQuotes and lets fillQuote work the new-entry
 * form. It then checks the list row, the quote loaded through AppConfig.LITE2WEB and deletion.
 * Both log on through BookingToolTests.LogOn first.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SPMS2CRS;
using SdlDefault;
using Xunit;

namespace ElteZo.Tests
{
    /// <summary>Quotes and waitlists: the quote form and the custom rate it opens.</summary>
    public class QuoteTests
    {
        [Fact]
        public void CustomRateFormKeepsThePricesOfTheQuotesGuests()
        {
            BookingToolTests.LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            SdhWaitlist quote = new SdhWaitlist(-1);
            // Only the first room has a child 1, and no room sets Child2 or Child3; the enabled
            // boxes below follow this.
            quote.AccProducts.Add(new SdhWaitlist.SdhWaitlistProduct { ProductID = 1, Adults = 2, Child1 = 1 });
            quote.AccProducts.Add(new SdhWaitlist.SdhWaitlistProduct { ProductID = 4, Adults = 1 });
            SuhCustomRateForm.CustomRate rate = new SuhCustomRateForm.CustomRate();
            rate.Initialise();
            SuhCustomRateForm form = new SuhCustomRateForm(quote, rate);
            form.Show();

            // Single, sharing, child 1 and unit price boxes are open, while extra adult and
            // children 2 and 3 are closed.
            Assert.Equal(new[] { true, true, false, true, false, false, true },
                new[] { "textBoxSingleAdultRate", "textBoxSharingRate", "textBoxExtraAdultRate", "textBoxChild1Rate", "textBoxChild2Rate", "textBoxChild3Rate", "textBoxUnitPrice" }
                .Select(n => Dialogs.Named<TextBox>(form, n).Enabled));
            Dialogs.Named<TextBox>(form, "textBoxUnitPrice").Text = "2000";
            Dialogs.Named<TextBox>(form, "textBoxSharingRate").Text = "650";
            // Entering the sharing rate cleared the 2000 unit price to 0.00.
            Assert.Equal("0.00", Dialogs.Named<TextBox>(form, "textBoxUnitPrice").Text);
            Dialogs.Named<TextBox>(form, "textBoxSingleAdultRate").Text = "900";
            // Ticking child 1 makes that child free, read back as NoChargeChild1 with a
            // Child1Price of 0.
            Dialogs.Named<CheckBox>(form, "checkBoxChild1").Checked = true;
            Dialogs.Named<RadioButton>(form, "radioButtonGuestPays").Checked = true;
            Dialogs.Press(form, "OK");

            // OK closes and disposes the form, yet its customRate field stays readable.
            Assert.True(form.IsDisposed);
            rate = form.customRate;
            // The unit price stays at the 0 it was reset to, single and sharing keep 900 and 650,
            // and child 1 is 0 because it is free.
            Assert.Equal(new[] { 0m, 900m, 650m, 0m }, new[] { rate.UnitPrice, rate.SingleAdualPrice, rate.SharingPrice, rate.Child1Price });
            Assert.True(rate.NoChargeChild1);
            // Guest pays was chosen, so the master room is not charged.
            Assert.False(rate.ChargeMasterRoom);

            // Opened again with two rates free of charge, it ticks both.
            rate.NoChargeSingleAdult = true;
            // The check boxes are read straight after construction without Show, so the form sets
            // them from the rate it is given.
            using (form = new SuhCustomRateForm(quote, rate))
                Assert.True(Dialogs.Named<CheckBox>(form, "checkBoxSingleadultRate").Checked && Dialogs.Named<CheckBox>(form, "checkBoxChild1").Checked);
        }

        /// <summary>Works the new waitlist entry as a user would: guest, one room and its guests, OK, Cancel.</summary>
        private static void fillQuote(Form pQuote)
        {
            TabControl tabs = Dialogs.Named<TabControl>(pQuote, "QuoteTabControl");
            // OK with no last name brings up a message, which Dialogs answers with its next
            // handler, OK.
            Dialogs.Press(pQuote, "OK");
            TextBox lastName = Dialogs.Named<TextBox>(pQuote, "LastNameTextbox");
            lastName.Text = "Quinn";
            // Setting Text in code does not reach the bound data until the binding writes it, so
            // the value is pushed by hand.
            lastName.DataBindings["Text"].WriteValue();
            tabs.SelectedIndex = 1;
            ListView rooms = Dialogs.Named<ListView>(pQuote, "AccomProductsListView");
            // The list shows five rooms; the third, 103, is ticked and is later stored as
            // ProductID 3.
            Assert.Equal(new[] { "101", "102", "103", "201", "202" }, rooms.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            rooms.Items[2].Checked = true;
            tabs.SelectedIndex = 2;
            DataGrid pax = Dialogs.Named<DataGrid>(pQuote, "PaxDataGrid");
            ((System.Data.DataView)pax.DataSource).Table.Rows[0]["Adults"] = 2;
            // Adults is set on the row of the grid's underlying table, not through a cell edit.
            // OnMouseLeave is protected, so reflection raises the grid's MouseLeave, and the saved
            // quote later shows the 2 adults.
            typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pax, new object[] { EventArgs.Empty });
            Dialogs.Press(pQuote, "OK");
            // The second OK moves the form to its Transactions tab, and Cancel then ends the
            // entry.
            Assert.Equal("Transactions", tabs.SelectedTab.Text);
            Dialogs.Press(pQuote, "Cancel");
        }

        [Fact]
        public void WaitlistEntryWithOneRoomIsSavedUpToGenerateTransactions()
        {
            BookingToolTests.LogOn(TestEnv.LiteChannel, TestEnv.LiteVenue, 1);
            SuhQuotes list = new SuhQuotes(true);
            list.Show();
            // Handlers are used in order. fillQuote works the Waitlist form, one OK answers the
            // last-name message, and the other OK answers Generate Transactions.
            using (Dialogs d = new Dialogs((Action<Form>)fillQuote, "OK", "OK"))
            {
                Dialogs.Click(list, "buttonNew");
                Assert.Equal(new[] { "Waitlist", "Please enter the Last Name !", "Generate Transactions" }, d.Seen);
            }
            ListView quotes = Dialogs.Named<ListView>(list, "listViewQuotes");
            // The Where filter skips sub-items 5 and 6 and keeps quote number 1, Waitlist, Quinn
            // and sub-item 7.
            Assert.Equal(new[] { "1", "Waitlist", "Quinn", "", "", "1" }, quotes.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).Where((t, i) => i < 5 || i == 7));
            byte[] data = null;
            AppConfig.LITE2WEB.LoadQuote(1, ref data);
            SdhWaitlist quote = DataConverter.Deserialize<SdhWaitlist>(data);
            // The ticked room, 103, is product 3 with the 2 adults from the pax grid, on the
            // default rate name.
            Assert.Equal(new[] { 3, 2, SdlCache.DefaultRateNameID }, new[] { quote.AccProducts[0].ProductID, quote.AccProducts[0].Adults, quote.RateNameID });

            quotes.Items[0].Selected = true;
            // Delete asks for confirmation, answered Yes.
            using (new Dialogs("Yes"))
                Dialogs.Click(list, "buttonDelete");
            Assert.Empty(quotes.Items);
            list.Close();
        }
    }
}
