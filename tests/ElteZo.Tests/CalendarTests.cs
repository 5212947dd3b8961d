/*
 * Checks that the booking popup for a calendar entry shows the entry's description split into
 * lines under its room, and returns OK only when Open is pressed.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ElteZo.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void ClickedBookingShowsItsDetailsAndOpensOnlyWithOpen()
        {
            SuhWhere where = new SuhWhere { mFolio = 7, mRmName = "102", mRmDesc = "Standard",
                mDesc = "Folio=7 - Ann Smith - Ad=2 Ch=0 - In=04/12/2026 - Out=07/12/2026" };
            string details = null;
            // The first dialog reads the label and presses Open; the second gets "Close", which
            // ends in Abort.
            using (new Dialogs((Action<Form>)(f => { details = Dialogs.Named<Label>(f, "DetailsLabel").Text; Dialogs.Press(f, "Open"); }), "Close"))
            {
                Assert.Equal(DialogResult.OK, new SulCalndrBook(where).ShowDialog());
                Assert.Equal(DialogResult.Abort, new SulCalndrBook(where).ShowDialog());
            }
            Assert.Equal("Room 102 (Standard)\nFolio=7\nAnn Smith\nAd=2 Ch=0\nIn=04/12/2026\nOut=07/12/2026", details);
        }
    }
}
