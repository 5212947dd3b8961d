/*
 * Checks the lists and lookups SdlCache serves for each seeded channel, its tax and levy rules,
 * and that a venue setting survives a restart of the service. Each test first calls TestEnv.Start,
 * which connects a new service and nulls SdlCache's non-public static fields, so values come from
 * the seed and not from an earlier test. Setting changes such as UseTax or Levy1Name last only
 * until the next start.
 */
using System.Linq;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class SdlCacheTests
    {
        [Fact]
        public void LiteChannelListsComeFromTheVenue()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);

            Assert.Equal("Lordalia Lodge", SdlCache.Venues.Single().Name);
            Assert.Equal(5, SdlCache.Rooms.Length);
            Assert.Equal(4, SdlCache.GetProductID("201"));
            Assert.Equal("Family", SdlCache.GetRoomTypeName(2));
            Assert.Equal("Breakfast", SdlCache.GetProductName(51));
            Assert.Equal(new[] { "Rack Rate", "Winter Special" }, SdlCache.RateNames.Select(r => r.Name));
            Assert.Equal(3, SdlCache.Referrals.Length);
            Assert.Equal(2, SdlCache.GetCountryID("Namibia"));
            Assert.Contains(SdlCache.ExpenseTypes, x => x.ExpenseTypeID == 20);
            Assert.Equal("R", SdlCache.CurrencySymbol);
        }

        [Fact]
        public void CrsChannelSwitchesVenueAndReloadsItsRooms()
        {
            TestEnv.Start(TestEnv.CrsChannel, TestEnv.CrsVenue);

            // The CRS channel sees two venues, and its referrals, expense types and invoice name
            // differ from the lite seed. Expense type 20 exists for the lite venue only.
            Assert.Equal(2, SdlCache.Venues.Length);
            Assert.Equal("Sea View", SdlCache.GetRoomTypeName(3));
            Assert.Equal("Call centre", SdlCache.Referrals[0].Name);
            Assert.DoesNotContain(SdlCache.ExpenseTypes, x => x.ExpenseTypeID == 20);
            Assert.Equal("Lordalia Reservations", SdlCache.CompanyInvoiceName);

            // SetActiveVenue switches AppConfig.ActiveVenueID, and the room, room type and rate
            // lists read afterwards must already be venue 3's, with no new TestEnv.Start.
            SdlCache.SetActiveVenue(3);

            Assert.Equal(3, AppConfig.ActiveVenueID);
            Assert.Equal(new[] { "C1", "C2" }, SdlCache.Rooms.Select(r => r.ProductName));
            Assert.Equal("Chalet", SdlCache.GetRoomTypeName(5));
            Assert.Equal(4, SdlCache.RateNames.Single().RateNameID);
        }

        [Fact]
        public void TaxFollowsAccommodationProductTypeAndExpenseType()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);

            // Accommodation and product 51 carry 14 percent and product 55 is untaxed. Expense
            // type 20 with product 55 still gives 14, so the expense type's taxability is expected
            // to override the product's; Refund is untaxed.
            Assert.Equal(14, SdlCache.GetTaxPercentage(new SdlTransaction { IsAccommodation = true }));
            Assert.Equal(14, SdlCache.GetTaxPercentage(new SdlTransaction { ProductID = 51 }));
            Assert.Equal(0, SdlCache.GetTaxPercentage(new SdlTransaction { ProductID = 55 }));
            Assert.Equal(14, SdlCache.GetTaxPercentage(new SdlTransaction { ProductID = -2 }));
            Assert.Equal(0, SdlCache.GetTaxPercentage(new SdlTransaction { ExpenseTypeID = (int)ExpenseTypes.Refund }));
            Assert.Equal(14, SdlCache.GetTaxPercentage(new SdlTransaction { ExpenseTypeID = 20, ProductID = 55 }));
            Assert.Equal(14, SdlCache.GetCommissionTaxPercentage());

            // UseTax false must bring the accommodation rate to 0.
            SdlCache.UseTax = false;
            Assert.Equal(0, SdlCache.GetAccommodationTaxPercentage());
        }

        [Fact]
        public void LevyAppliesOnlyWhenNamedAndToItsProductTypes()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);

            // Product 53 gets the levy only once Levy1Name is non-empty; product 51 does not get
            // it even then.
            Assert.False(SdlCache.GetLevy1Applied(53));
            SdlCache.Levy1Name = "Tourism Levy";
            Assert.True(SdlCache.GetLevy1Applied(53));
            Assert.False(SdlCache.GetLevy1Applied(51));
        }

        [Fact]
        public void SavedVenueIsThereAfterTheServiceStartsAgain()
        {
            // Both starts use the same data file, so the second service loads what the first
            // saved.
            string file = TestEnv.NewDataFile();
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue, file);
            SdlCache.TaxName = "GST";
            // Only AppConfig.ActiveVenue is saved, so the test relies on SdlCache.TaxName writing
            // through to that object.
            Assert.True(AppConfig.LITE2WEB.SaveVenue(DataConverter.Serialize(AppConfig.ActiveVenue)));

            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue, file);

            Assert.Equal("GST", SdlCache.TaxName);
        }
    }
}
