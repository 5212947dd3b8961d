/*
 * Drives RateWizard and PackageWizard through Dialogs and checks the month rates and rate names
 * the server then holds. Each test calls TestEnv.Start for the lite channel and venue, whose data
 * start with two rate names, ids 1 and 2. Values() downloads one month for the active venue and
 * channel and picks one product's entry, whose arrays are indexed by day of the month from 0.
 * ChangeRate() opens the wizard on an existing rate's grid. There a DataGrid[row, column] value
 * lands in that row's day slot; for example, grid[2, 12] = 400 becomes mAdultpp[2].
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class RateTests
    {
        /// <summary>
        /// First day of the current month; Values() uses only its month and year, and AddMonths
        /// steps to later months.
        /// </summary>
        private static readonly DateTime ThisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// First throws when no item matches, so a missing name or id fails the test here.
        /// </summary>
        private static void Select(Control pForm, string pList, Func<ListViewItem, bool> pWanted)
        {
            Dialogs.Named<ListView>(pForm, pList).Items.Cast<ListViewItem>().First(pWanted).Selected = true;
        }

        private static SdhRate.RateValues Values(int pRateNameID, DateTime pMonth, Func<SdhRate.RateValues, bool> pWanted)
        {
            byte[] data;
            // Rates download per venue, channel, month, year and rate name; Single then needs
            // exactly one entry matching pWanted.
            Assert.True(AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ActiveChannel.ChannelID, pMonth.Month, pMonth.Year, pRateNameID, out data));
            return DataConverter.Deserialize<SdhRate>(data).mRateVals.Single(pWanted);
        }

        private static SdhRateName RateName(string pName)
        {
            // The cache is reloaded first so that rates saved during the test are seen;
            // SingleOrDefault gives null when the name is absent.
            SdlCache.ReloadRateNames();
            return SdlCache.RateNames.SingleOrDefault(r => r.Name == pName);
        }

        /// <summary>Opens the room rates wizard on an existing rate's month grid.</summary>
        private static RateWizard ChangeRate(int pRateNameID)
        {
            RateWizard wizard = new RateWizard();
            wizard.Show();
            // Next without AddRadioButton checked leads to the list of existing rates, whose items
            // carry their RateNameID in Tag.
            Dialogs.Click(wizard, "NextButton");
            Select(wizard, "RateListView", i => (int)i.Tag == pRateNameID);
            // The second Next opens the month grid for the selected rate.
            Dialogs.Click(wizard, "NextButton");
            return wizard;
        }

        [Fact]
        public void NewRateIsSavedWithItsMonthOfValues()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = new RateWizard();
            wizard.Show();
            Dialogs.Named<RadioButton>(wizard, "AddRadioButton").Checked = true;
            Dialogs.Click(wizard, "NextButton");
            Dialogs.Named<TextBox>(wizard, "NametextBox").Text = "Summer";
            Dialogs.Named<TextBox>(wizard, "DescTextBox").Text = "Summer rates";
            DataGrid grid = Dialogs.Named<DataGrid>(wizard, "RatesDataGrid");
            Select(Dialogs.Named<SulMonthRates>(wizard, "SulMonthRates"), "ProductListView", i => i.Text == "Standard");
            // Row 0, column 5 holds the Standard value that copy down spreads to every row, which
            // shows below as every mSingle equal to 950.
            grid[0, 5] = 950m;
            grid.CurrentCell = new DataGridCell(0, 5);
            Dialogs.Click(wizard, "CopyDownButton");
            Select(Dialogs.Named<SulMonthRates>(wizard, "SulMonthRates"), "ProductListView", i => i.Text == "Family");
            // Per-person pricing for Family is stored as mRateType 1, against 2 for Standard.
            Dialogs.Named<RadioButton>(wizard, "PerPersonRadioButton").Checked = true;
            // Row 2, column 12 lands in mAdultpp[2].
            grid[2, 12] = 400m;

            using (Dialogs dialogs = new Dialogs("OK"))
            {
                // Next on the last page saves the rate and hides the wizard.
                Dialogs.Click(wizard, "NextButton");
                Assert.Equal(new[] { "Rate saved successfully !" }, dialogs.Seen);
            }

            Assert.False(wizard.Visible);
            // RateName reloads the cache, so the new rate's id is found.
            int id = RateName("Summer").RateNameID;
            SdhRate.RateValues standard = Values(id, ThisMonth, v => v.mProductTypeID == 1);
            Assert.Equal(2, standard.mRateType);
            Assert.All(standard.mSingle, d => Assert.Equal(950m, d));
            SdhRate.RateValues family = Values(id, ThisMonth, v => v.mProductTypeID == 2);
            Assert.Equal(1, family.mRateType);
            Assert.Equal(400m, family.mAdultpp[2]);
        }

        [Fact]
        public void RateWithoutNameIsNotSaved()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = new RateWizard();
            wizard.Show();
            Dialogs.Named<RadioButton>(wizard, "AddRadioButton").Checked = true;
            Dialogs.Click(wizard, "NextButton");
            // Only the description is given, so Next must refuse to save.
            Dialogs.Named<TextBox>(wizard, "DescTextBox").Text = "No name";

            using (Dialogs dialogs = new Dialogs("OK", "OK"))
            {
                Dialogs.Click(wizard, "NextButton");
                // The name check is followed by a save failure message, and the wizard stays open.
                Assert.Equal(new[] { "First specify the name !", "Rate could not be saved !" }, dialogs.Seen);
            }

            Assert.True(wizard.Visible);
            SdlCache.ReloadRateNames();
            // The two rates the environment started with are still the only ones.
            Assert.Equal(2, SdlCache.RateNames.Length);
            wizard.Close();
        }

        [Fact]
        public void MonthIsCopiedToTheFollowingMonths()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Rate 2's month grid; row 0, column 12 is day one's per-adult rate, 500 before this
            // edit.
            RateWizard wizard = ChangeRate(2);
            Dialogs.Named<DataGrid>(wizard, "RatesDataGrid")[0, 12] = 555m;
            // The copy targets two months, from next month to the month after.
            DateTime from = ThisMonth.AddMonths(1), to = ThisMonth.AddMonths(2);

            using (Dialogs dialogs = new Dialogs((Action<Form>)(f =>
            {
                // Month combos start with January at index 0, so SelectedIndex is Month - 1, while
                // the year combos take the year as text.
                Dialogs.Named<ComboBox>(f, "FromYearCombo").Text = from.Year.ToString();
                Dialogs.Named<ComboBox>(f, "FromMonthCombo").SelectedIndex = from.Month - 1;
                Dialogs.Named<ComboBox>(f, "ToYearCombo").Text = to.Year.ToString();
                Dialogs.Named<ComboBox>(f, "ToMonthCombo").SelectedIndex = to.Month - 1;
                Dialogs.Press(f, "Select");
            }), "OK"))
            {
                Dialogs.Click(wizard, "CopyButton");
                Assert.Equal("Rate successfully copied !", dialogs.Seen.Last());
            }

            // Months 0 to 2 hold 555, so the copy also saved this month's edit; month 3 keeps the
            // original 500.
            for (int i = 0; i <= 3; i++)
                Assert.Equal(i < 3 ? 555m : 500m, Values(2, ThisMonth.AddMonths(i), v => v.mProductTypeID == 1).mAdultpp[0]);
            wizard.Close();
        }

        [Fact]
        public void ClosedMonthRangeCopiesNothing()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = ChangeRate(2);
            Dialogs.Named<DataGrid>(wizard, "RatesDataGrid")[0, 12] = 555m;

            // Closing the month range form ends the copy after one dialog.
            using (Dialogs dialogs = new Dialogs("Close"))
            {
                Dialogs.Click(wizard, "CopyButton");
                Assert.Single(dialogs.Seen);
            }

            // Neither this month nor next changed, so the unsaved 555 was not written.
            Assert.Equal(500m, Values(2, ThisMonth, v => v.mProductTypeID == 1).mAdultpp[0]);
            Assert.Equal(500m, Values(2, ThisMonth.AddMonths(1), v => v.mProductTypeID == 1).mAdultpp[0]);
            wizard.Close();
        }

        [Fact]
        public void AnotherMonthIsImported()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = ChangeRate(2);
            // 610 is saved to this month first, so the import has it to copy.
            Dialogs.Named<DataGrid>(wizard, "RatesDataGrid")[0, 12] = 610m;
            using (new Dialogs("OK"))
                Dialogs.Click(wizard, "SaveButton");
            // The grid moves on to next month, the import target.
            Dialogs.Click(wizard, "MonthNextButton");

            using (Dialogs dialogs = new Dialogs((Action<Form>)(f =>
            {
                // The import source is this month and year.
                Dialogs.Named<ComboBox>(f, "MonthCombo").SelectedIndex = ThisMonth.Month - 1;
                Dialogs.Named<NumericUpDown>(f, "YearUpDown").Value = ThisMonth.Year;
                Dialogs.Press(f, "Import");
            }), "OK"))
            {
                Dialogs.Click(wizard, "ImportButton");
                Assert.Equal("Rate successfully Imported !", dialogs.Seen.Last());
            }

            // Day one took the imported 610, and day two still has 500, as in this month.
            SdhRate.RateValues next = Values(2, ThisMonth.AddMonths(1), v => v.mProductTypeID == 1);
            Assert.Equal(610m, next.mAdultpp[0]);
            Assert.Equal(500m, next.mAdultpp[1]);
            wizard.Close();
        }

        [Fact]
        public void RoomTypeIsCopiedToTheOthers()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = ChangeRate(1);
            // Standard is the source room type for Copy Type.
            Select(Dialogs.Named<SulMonthRates>(wizard, "SulMonthRates"), "ProductListView", i => i.Text == "Standard");

            // Three messages are answered; the second one reports the copy.
            using (Dialogs dialogs = new Dialogs("OK", "OK", "OK"))
            {
                Dialogs.Click(wizard, "CopyTypeButton");
                Dialogs.Click(wizard, "NextButton");
                Assert.Equal("Rate successfully copied to other room type(s)", dialogs.Seen[1]);
            }

            // Under rate 1, room type 2 now carries Standard's single rate of 900 on day one.
            Assert.Equal(900m, Values(1, ThisMonth, v => v.mProductTypeID == 2).mSingle[0]);
        }

        [Fact]
        public void DefaultRateCannotBeDeactivated()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            RateWizard wizard = new RateWizard();
            wizard.Show();
            Dialogs.Click(wizard, "NextButton");
            Select(wizard, "RateListView", i => (int)i.Tag == 2);
            // Makes rate 2 the venue default, which is checked on the stored venue.
            Dialogs.Click(wizard, "DefaultRateButton");
            byte[] data = null;
            Assert.True(AppConfig.LITE2WEB.LoadVenue(TestEnv.LiteVenue, ref data));
            Assert.Equal(2, DataConverter.Deserialize<SdlVenue>(data).DefaultRateNameID);

            // With the default rate selected, deactivation is off, while rate 1 can still be
            // deactivated.
            Select(wizard, "RateListView", i => (int)i.Tag == 2);
            Assert.False(Dialogs.Named<Button>(wizard, "DeActivateButton").Enabled);
            Select(wizard, "RateListView", i => (int)i.Tag == 1);
            Dialogs.Click(wizard, "DeActivateButton");

            Assert.False(RateName("Rack Rate").IsActive);
            Assert.True(RateName("Winter Special").IsActive);
            // Only the active rate is left in the list, marked as the venue default.
            Assert.Equal("Winter Special (Venue Default)", Dialogs.Named<ListView>(wizard, "RateListView").Items.Cast<ListViewItem>().Single().Text);
            wizard.Close();
        }

        [Fact]
        public void PackageWithOneProductIsSavedAndMadeTheDefault()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            PackageWizard wizard = new PackageWizard();
            wizard.Show();
            Dialogs.Named<RadioButton>(wizard, "AddRadioButton").Checked = true;
            Dialogs.Click(wizard, "NextButton");
            ListView products = Dialogs.Named<ListView>(wizard, "ProductListView");
            // Next with no product ticked shows the message and stays on the page.
            using (Dialogs dialogs = new Dialogs("OK"))
            {
                Dialogs.Click(wizard, "NextButton");
                Assert.Equal(new[] { "Select at least one product !" }, dialogs.Seen);
            }
            // Product 51's Tag is its ProductID, which Values later matches as mProductID 51.
            products.Items.Cast<ListViewItem>().First(i => (int)i.Tag == 51).Checked = true;
            Dialogs.Click(wizard, "NextButton");
            Dialogs.Named<TextBox>(wizard, "NametextBox").Text = "Bed and Breakfast";
            Dialogs.Named<TextBox>(wizard, "DescTextBox").Text = "Room with breakfast";
            // Row 0, column 5 becomes room type 1's mSingle[0] of 1000.
            Dialogs.Named<DataGrid>(wizard, "RatesDataGrid")[0, 5] = 1000m;
            Dialogs.Click(wizard, "NextButton");
            // Index 2 is stored as a quantity of 2, seen at day index 30.
            Dialogs.Named<ComboBox>(wizard, "QuantityComboBox").SelectedIndex = 2;
            // Row 0, column 11 sets the product's unit price, mUnit[0] = 120, with mRateType 0.
            Dialogs.Named<DataGrid>(wizard, "RatesDataGrid")[0, 11] = 120m;
            Dialogs.Click(wizard, "NextButton");

            Assert.False(wizard.Visible);
            SdhRateName package = RateName("Bed and Breakfast");
            Assert.True(package.IsPackage);
            SdhRate.RateValues breakfast = Values(package.RateNameID, ThisMonth, v => v.mProductID == 51);
            Assert.Equal(0, breakfast.mRateType);
            Assert.Equal(120m, breakfast.mUnit[0]);
            Assert.Equal(2, breakfast.mQuantity[30]);
            Assert.Equal(1000m, Values(package.RateNameID, ThisMonth, v => v.mProductTypeID == 1).mSingle[0]);

            // A fresh wizard lists the new package, and the default button updates
            // SdlCache.DefaultRateNameID.
            wizard = new PackageWizard();
            wizard.Show();
            Dialogs.Click(wizard, "NextButton");
            Select(wizard, "RateListView", i => (int)i.Tag == package.RateNameID);
            Dialogs.Click(wizard, "ReserDefaultRateButton");
            Assert.Equal(package.RateNameID, SdlCache.DefaultRateNameID);
            wizard.Close();
        }
    }
}
