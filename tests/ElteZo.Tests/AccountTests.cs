/*
 * Tests for the account, contact, account-rate and employee forms. Each test first calls
 * TestEnv.Start with a channel and venue, and most then drive a Windows Forms form by its control
 * names. Fixtures are saved straight through AppConfig.LITE2WEB as DataConverter-serialized Sdl
 * objects. Results are read back the same way or from the form's properties. A Dialogs instance is
 * given, in order, the button to press or the action to run for each dialog that opens, and its
 * Seen lists what those dialogs showed: a message's text or a form's title.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// A lite account is tied to the active venue and gets ChannelID -1; any other account is
        /// tied to the channel and gets VenueID -1. For example, NewAccount("Blue Sky", true) saves
        /// VenueID = ActiveVenueID and ChannelID = -1.
        /// </summary>
        private static int NewAccount(string pName, bool pIsLite)
        {
            SdlAccount account = new SdlAccount { CompanyName = pName, Type = "Travel Agent", VenueID = pIsLite ? AppConfig.ActiveVenueID : -1, ChannelID = pIsLite ? -1 : AppConfig.ChannelID };
            Assert.True(AppConfig.LITE2WEB.saveAccount(DataConverter.Serialize(account)));
            // The save reports only success or failure, so the new row's id is read back by
            // company name.
            return AppConfig.LITE2WEB.GetRow_AccountID(pIsLite, pName, AppConfig.ChannelID, AppConfig.ActiveVenueID);
        }

        private static int NewContact(string pFirst, string pLast, int pAccountID)
        {
            int id;
            // The new contact's id comes back through the out argument; its work number "021 1"
            // differs from the "044 2" that later tests type, so an edit can be told apart.
            AppConfig.LITE2WEB.SaveContact(DataConverter.Serialize(new SdlContact { FirstName = pFirst, LastName = pLast, TellWork = "021 1", AccountID = pAccountID }), out id);
            return id;
        }

        private static SdlAccount[] Accounts()
        {
            byte[] data;
            // Loads the accounts for the kind of the active channel (lite or not), so the counts
            // asserted below are what that channel sees.
            AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, out data);
            return DataConverter.Deserialize<SdlAccount[]>(data);
        }

        [Fact]
        public void NewAccountIsSavedWithItsTypeAndAddress()
        {
            // The country is never typed, yet the test expects "South Africa" on the saved
            // account, so a default must be filled in; the CORPORATE form type is expected back as
            // the text "Corporate".
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            using (SulAccountForm form = new SulAccountForm(AccountType.CORPORATE))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxCompanyName").Text = "Blue Sky";
                Dialogs.Named<TextBox>(form, "textBoxCity").Text = "Knysna";
                Dialogs.Click(form, "buttonSaveAndClose");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The id the form reports must be the row found by name on the lite channel and
                // venue, proving it is the saved row and not a new one.
                Assert.Equal(AppConfig.LITE2WEB.GetRow_AccountID(true, "Blue Sky", TestEnv.LiteChannel, TestEnv.LiteVenue), form.Row_AccountID);
                byte[] data;
                Assert.True(AppConfig.LITE2WEB.LoadAccount(form.Row_AccountID, out data));
                SdlAccount account = DataConverter.Deserialize<SdlAccount>(data);
                Assert.Equal(new[] { "Corporate", "Knysna", "South Africa" }, new[] { account.Type, account.PostalAddresCity, account.PostalAddressCountry });
                Assert.Equal(TestEnv.LiteVenue, account.VenueID);
            }
        }

        [Fact]
        public void DuplicateNameIsRefusedOnTheChannel()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            // The existing account is saved at channel level, with VenueID -1; typing its name in
            // lower case checks that the duplicate test ignores case.
            NewAccount("Sunway Tours", false);
            using (SulAccountForm form = new SulAccountForm(AccountType.AGENT))
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxCompanyName").Text = "sunway tours";
                Dialogs.Click(form, "buttonSave");

                Assert.Equal(new[] { "Account already exists. " }, d.Seen);
                // Exactly one account, the fixture, proves the refused name was not saved as well.
                Assert.Single(Accounts());
            }
        }

        [Fact]
        public void EmptyNameIsRefused()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            using (SulAccountForm form = new SulAccountForm(AccountType.AGENT))
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                // A name of spaces alone counts as empty.
                Dialogs.Named<TextBox>(form, "textBoxCompanyName").Text = "  ";
                Dialogs.Click(form, "buttonSaveAndClose");

                Assert.Equal(new[] { "Please enter the name." }, d.Seen);
                Assert.Empty(Accounts());
            }
        }

        [Fact]
        public void AccountsListShowsTheChannelsAccountsAndOpensOne()
        {
            // Venue 3 is not the venue of the other CRS tests, yet the channel-level account is
            // still listed, so the list is filtered by channel rather than by venue.
            TestEnv.Start(TestEnv.CrsChannel, 3);
            NewAccount("Sunway Tours", false);
            using (SulAccountsForm form = new SulAccountsForm())
            using (Dialogs d = new Dialogs((System.Action<Form>)(f => Dialogs.Click(f, "buttonClose"))))
            {
                form.Show();
                ListView list = Dialogs.Named<ListView>(form, "listViewAccounts");
                Assert.Equal("Sunway Tours", list.Items.Cast<ListViewItem>().Single().Text);
                list.Items[0].Selected = true;
                Dialogs.Click(form, "buttonOpen");
                Assert.Equal(new[] { "Edit Travel Agent" }, d.Seen);
            }
        }

        [Fact]
        public void ContactIsFoundByNameAndEdited()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Both contacts have no account (-1). The search text "BOOK" is upper case and only
            // part of "Booker", so exactly one match shows that the find ignores case and matches
            // part of the name.
            int id = NewContact("Mary", "Booker", -1);
            NewContact("John", "Smith", -1);
            using (SulSearchContactForm form = new SulSearchContactForm())
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxFind").Text = "BOOK";
                Dialogs.Click(form, "buttonFind");
                ListView found = Dialogs.Named<ListView>(form, "listViewFound");
                Assert.Single(found.Items);
                found.Items[0].Selected = true;
                // The found contact is edited in the same form, and OK saves it; the reload by id
                // then checks that the new work number was stored.
                Dialogs.Named<TextBox>(form, "textBoxTellWork").Text = "044 2";
                Dialogs.Click(form, "buttonOK");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(id, form.Contact.Row_ContactID);
                byte[] data = null;
                AppConfig.LITE2WEB.LoadContact(id, ref data);
                Assert.Equal("044 2", DataConverter.Deserialize<SdlContact>(data).TellWork);
            }
        }

        [Fact]
        public void ContactWithoutNameIsRefusedAndCancelGivesAbortAndBlankContact()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Opened on an existing contact. With both names cleared OK is refused, and Cancel
            // then leaves DialogResult.Abort and a blank contact with id -1 rather than the loaded
            // one.
            using (SulSearchContactForm form = new SulSearchContactForm(NewContact("Mary", "Booker", -1), -1))
            using (Dialogs d = new Dialogs("OK"))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxFirstName").Text = "";
                Dialogs.Named<TextBox>(form, "textBoxLastName").Text = "";
                Dialogs.Click(form, "buttonOK");
                Dialogs.Click(form, "buttonCancel");

                Assert.Equal(new[] { "Please enter the name." }, d.Seen);
                Assert.Equal(DialogResult.Abort, form.DialogResult);
                Assert.Equal(-1, form.Contact.Row_ContactID);
            }
        }

        [Fact]
        public void PickedAccountComesWithTheContactMadeForIt()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            int accountID = NewAccount("Sunway Tours", true);
            NewAccount("Blue Sky", true);
            // The -1 contact id makes a new contact, and accountID ties it to Sunway Tours, so the
            // select form below finds it on that account.
            using (SulSearchContactForm form = new SulSearchContactForm(-1, accountID))
            {
                form.Show();
                Dialogs.Named<TextBox>(form, "textBoxFirstName").Text = "Mary";
                Dialogs.Named<TextBox>(form, "textBoxLastName").Text = "Booker";
                Dialogs.Named<TextBox>(form, "textBoxTellWork").Text = "044 2";
                Dialogs.Click(form, "buttonOK");
            }
            using (SulAccountsSelectForm form = new SulAccountsSelectForm(AccountType.BookedBy))
            {
                form.Show();
                ListView list = Dialogs.Named<ListView>(form, "listViewAccounts");
                // The list is sorted by name: "Blue Sky" was saved after "Sunway Tours" but comes
                // first, so Sunway Tours is item 1.
                Assert.Equal(new[] { "Blue Sky", "Sunway Tours" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                list.Items[1].Selected = true;
                Dialogs.Click(form, "buttonOK");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("Sunway Tours", form.AccountName);
                Assert.Equal(accountID, form.Row_AccountID);
                // Exactly one contact comes with the picked account, with first and last name
                // joined by a space and the work number as Tell.
                AccountContactsInfo contact = (AccountContactsInfo)form.AccountContacts.Cast<object>().Single();
                Assert.Equal("Mary Booker", contact.Cname);
                Assert.Equal("044 2", contact.Tell);
            }
        }

        [Fact]
        public void ContactPersonIsPickedFromTheAccountsOnly()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            int accountID = NewAccount("Sunway Tours", true);
            int id = NewContact("Mary", "Booker", accountID);
            NewContact("John", "Guest", -1);
            // The list is read without Show, so it is expected to be filled by the constructor; it
            // holds both contacts, with or without an account.
            using (SulPeopleContacts all = new SulPeopleContacts())
                Assert.Equal(2, Dialogs.Named<ListView>(all, "listViewContacts").Items.Count);
            // Filtered to the account, the same data gives only Mary Booker.
            using (SulAccountContactsSelectForm form = new SulAccountContactsSelectForm(accountID))
            {
                form.Show();
                ListView list = Dialogs.Named<ListView>(form, "listViewContacts");
                Assert.Single(list.Items);
                list.Items[0].Selected = true;
                Dialogs.Click(form, "buttonOK");

                AccountContactsInfo info = form.info;
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(id, info.Crow_contactID);
                Assert.Equal("Mary Booker", info.Cname);
            }
        }

        [Fact]
        public void AccountRatesAreTheOnesReservationsGet()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            int accountID = NewAccount("Sunway Tours", true);
            using (SuhAccountRatesCommissions form = new SuhAccountRatesCommissions(accountID))
            {
                form.Show();
                // Only the first rate is ticked, yet the expected result has rate 1 as not default
                // and rate 2 as the default, so the default chosen in the combo is also returned
                // among the rates a reservation gets.
                Dialogs.Named<CheckedListBox>(form, "checkedListBoxRates").SetItemChecked(0, true);
                Dialogs.Named<ComboBox>(form, "comboBoxDefault").SelectedIndex = 2;
                Dialogs.Click(form, "buttonSaveAndClose");
            }

            byte[] data = null;
            Assert.True(AppConfig.LITE2WEB.GetAccountRateNamesForReser("Sunway Tours", TestEnv.LiteChannel, TestEnv.LiteVenue, true, ref data));
            List<SdlAccount.AccountRateNames> rates = DataConverter.Deserialize<List<SdlAccount.AccountRateNames>>(data);
            Assert.Equal(new[] { "1 False", "2 True" }, rates.Select(r => r.RateNameID + " " + r.IsDefault));
            // An account name that does not exist makes the lookup return false.
            Assert.False(AppConfig.LITE2WEB.GetAccountRateNamesForReser("Nobody", TestEnv.LiteChannel, TestEnv.LiteVenue, true, ref data));
        }

        [Fact]
        public void EmployeesAreTheVenuesUsersAndOneAddedIsOfferedByTheLogOn()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);
            using (SulUsers form = new SulUsers())
            {
                form.Show();
                using (Dialogs d = new Dialogs("OK"))
                {
                    // Add with no name is refused with a message that the nested Dialogs answers
                    // with OK.
                    Dialogs.Click(form, "buttonAdd");
                    Assert.Equal(new[] { "Please enter the employee's name." }, d.Seen);
                }
                // The spaces around the name are expected to be trimmed: the list shows "Fay
                // Night". The Admin tick shows as "Yes" in the second column.
                Dialogs.Named<TextBox>(form, "textBoxName").Text = " Fay Night ";
                Dialogs.Named<CheckBox>(form, "checkBoxAdmin").Checked = true;
                Dialogs.Click(form, "buttonAdd");
                // Carla Central and Dan Agent are expected to be on the CRS venue already after
                // TestEnv.Start, and the list is in name order.
                Assert.Equal(new[] { "Carla Central Yes", "Dan Agent No", "Fay Night Yes" },
                    Dialogs.Named<ListView>(form, "listViewUsers").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
            }
            using (SulLogOn logOn = new SulLogOn())
                Assert.Equal(new[] { "Carla Central", "Dan Agent", "Fay Night" }, Dialogs.Named<ComboBox>(logOn, "UserCombo").Items.Cast<string>());
        }
    }
}
