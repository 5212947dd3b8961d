using System.Linq;
using System.Windows.Forms;
using SPMS2CRS;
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
            quote.AccProducts.Add(new SdhWaitlist.SdhWaitlistProduct { ProductID = 1, Adults = 2, Child1 = 1 });
            quote.AccProducts.Add(new SdhWaitlist.SdhWaitlistProduct { ProductID = 4, Adults = 1 });
            SuhCustomRateForm.CustomRate rate = new SuhCustomRateForm.CustomRate();
            rate.Initialise();
            SuhCustomRateForm form = new SuhCustomRateForm(quote, rate);
            form.Show();

            Assert.Equal(new[] { true, true, false, true, false, false, true },
                new[] { "textBoxSingleAdultRate", "textBoxSharingRate", "textBoxExtraAdultRate", "textBoxChild1Rate", "textBoxChild2Rate", "textBoxChild3Rate", "textBoxUnitPrice" }
                .Select(n => Dialogs.Named<TextBox>(form, n).Enabled));
            Dialogs.Named<TextBox>(form, "textBoxUnitPrice").Text = "2000";
            Dialogs.Named<TextBox>(form, "textBoxSharingRate").Text = "650";
            Assert.Equal("0.00", Dialogs.Named<TextBox>(form, "textBoxUnitPrice").Text);
            Dialogs.Named<TextBox>(form, "textBoxSingleAdultRate").Text = "900";
            Dialogs.Named<CheckBox>(form, "checkBoxChild1").Checked = true;
            Dialogs.Named<RadioButton>(form, "radioButtonGuestPays").Checked = true;
            Dialogs.Press(form, "OK");

            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { 0m, 900m, 650m, 0m }, new[] { form.customRate.UnitPrice, form.customRate.SingleAdualPrice, form.customRate.SharingPrice, form.customRate.Child1Price });
            Assert.True(form.customRate.NoChargeChild1);
            Assert.False(form.customRate.ChargeMasterRoom);
        }
    }
}
