/*
 * Drives the cancellation form over a guest with two payments and an accommodation charge,
 * checking how a fee is split against the payments and when cancelling is refused.
 */
using System.Windows.Forms;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class CancelReservationTests
    {
        private static SuhCancelReservation open()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            // Only the 1000 payment not on account is counted: at 20 % the fee is 200 and the
            // refund 800, where 1500 as a base would give 300.
            SdlTransaction[] trans =
            {
                new SdlTransaction { PaymentTypeID = 2, Amount = -1000 },
                new SdlTransaction { PaymentTypeID = 2, Amount = -500, OnAccount = true },
                new SdlTransaction { IsAccommodation = true, Amount = 1500 }
            };
            SuhCancelReservation form = new SuhCancelReservation(trans, "Jane Guest", false);
            form.Show();
            return form;
        }

        [Fact]
        public void FeeSplitsTheGuestsPaymentsIntoFeeAndRefund()
        {
            SuhCancelReservation form = open();
            Dialogs.Find<TextBox>(form, t => t.Name == "CancelPercTextBox").Text = "20";

            Assert.Equal("200.00", Dialogs.Find<TextBox>(form, t => t.Name == "CancelTextBox").Text);
            Assert.Equal("800.00", Dialogs.Find<TextBox>(form, t => t.Name == "RefundTextBox").Text);
            // Yes answers the fee confirmation, whose text is kept in Seen.
            using (Dialogs d = new Dialogs("Yes"))
            {
                Dialogs.Press(form, "Cancel Reservation");
                Assert.Contains("fee of\nR 200.00", d.Seen[0]);
            }
            // The form's public results carry the split for its caller.
            Assert.True(form.MayCancel);
            Assert.Equal(200, form.CanFeeAmount);
            Assert.Equal(800, form.RefundAmount);
        }

        [Fact]
        public void FeeAbovePaymentsOrNoFeeCannotCancel()
        {
            SuhCancelReservation form = open();
            TextBox fee = Dialogs.Find<TextBox>(form, t => t.Name == "CancelTextBox");
            Button cancel = Dialogs.Find<Button>(form, b => b.Name == "CancelResButton");

            // 1200 is above the 1000 counted as paid, so the button is disabled.
            fee.Text = "1200";
            Assert.False(cancel.Enabled);

            // An empty fee leaves the button clickable, but the click shows only the
            // invalid-amount message and MayCancel stays false.
            fee.Text = "";
            using (Dialogs d = new Dialogs())
            {
                cancel.PerformClick();
                Assert.Equal(new[] { "Enter a valid amount !" }, d.Seen);
            }
            Assert.False(form.MayCancel);
            form.Close();
        }
    }
}
