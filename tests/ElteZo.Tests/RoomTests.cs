/*
 * Works the room type, room and extra product windows through the scripted `Dialogs` queue and
 * checks the form lists against `SdlCache`. Each test starts a fresh test environment.
 * `openRoomTypes` shows the room types form and returns its list, which `row` searches by column
 * text. The seeded Lite venue has room types Standard and Family and rooms 101, 102, 103, 201 and
 * 202. The forms are not disposed by the tests, and each test closes its form at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
    public class RoomTests
    {
        private static ListView openRoomTypes()
        {
            // A fresh environment for each test, so changes to rooms and types don't carry over
            // between tests.
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            SulRoomTypesForm form = new SulRoomTypesForm();
            form.Show();
            return Dialogs.Named<ListView>(form, "listViewRoomTypes");
        }

        private static ListViewItem row(ListView pList, int pColumn, string pText)
        {
            // Single fails unless exactly one row has pText in that column.
            return pList.Items.Cast<ListViewItem>().Single(i => i.SubItems[pColumn].Text == pText);
        }

        [Fact]
        public void RoomTypeIsAddedAndRemoved()
        {
            ListView list = openRoomTypes();
            using (new Dialogs((Action<Form>)(f =>
            {
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "Deluxe";
                Dialogs.Named<TextBox>(f, "textBoxDescription").Text = "King bed";
                Dialogs.Named<NumericUpDown>(f, "numericUpDownMaxPax").Value = 3;
                Dialogs.Press(f, "OK");
            })))
                Dialogs.Press(list.Parent, "Add New");

            ListViewItem added = row(list, 1, "Deluxe");
            // The columns after the first two hold the description, the max pax and a 0.
            Assert.Equal(new[] { "King bed", "3", "0" }, added.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
            Assert.Contains(SdlCache.RoomTypes, t => t.ProductTypeName == "Deluxe");

            added.Selected = true;
            using (new Dialogs("Yes"))
                Dialogs.Press(list.Parent, "Remove");

            Assert.DoesNotContain(SdlCache.RoomTypes, t => t.ProductTypeName == "Deluxe");
            // With the new type removed, the two seeded types remain.
            Assert.Equal(2, list.Items.Count);
            list.FindForm().Close();
        }

        [Fact]
        public void RoomTypeWithRoomsIsNotRemoved()
        {
            ListView list = openRoomTypes();
            row(list, 1, "Standard").Selected = true;
            using (Dialogs d = new Dialogs("OK"))
            {
                Dialogs.Press(list.Parent, "Remove");
                Assert.StartsWith("You may not remove room types with rooms", d.Seen.Single());
            }

            // Reloaded from the store, so the check does not rest on the cache the form kept.
            SdlCache.ReloadRoomTypes();
            Assert.Contains(SdlCache.RoomTypes, t => t.ProductTypeName == "Standard");
            list.FindForm().Close();
        }

        [Fact]
        public void RoomsAreAllocatedToATypeAndAdded()
        {
            ListView list = openRoomTypes();
            row(list, 1, "Family").Selected = true;
            Dialogs d;
            using (d = new Dialogs((Action<Form>)(f =>
            {
                // Room 103 is moved to Family. Adding "101" again is refused, because the venue
                // already has a room of that name.
                row(Dialogs.Named<ListView>(f, "listViewRooms"), 0, "103").Selected = true;
                Dialogs.Press(f, "Allocate Selected Rooms");
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "101";
                Dialogs.Press(f, "Add Room");
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "203";
                Dialogs.Named<TextBox>(f, "textBoxDescription").Text = "Loft";
                Dialogs.Press(f, "Add Room");
                Dialogs.Press(f, "Close");
            }), "OK"))
                Dialogs.Press(list.Parent, "Allocate Rooms");

            // d.Seen[1] is the refusal, which "OK" answered.
            Assert.StartsWith("Please enter a room name that the venue does not have", d.Seen[1]);

            Assert.Equal("2", row(list, 1, "Standard").SubItems[4].Text);
            // Column 4 now shows 2 Standard rooms and 4 Family rooms, counting the moved room 103
            // and the new room 203.
            Assert.Equal("4", row(list, 1, "Family").SubItems[4].Text);
            SdlRoom added = SdlCache.Rooms.Single(r => r.ProductName == "203");
            // The new room gets type 2 (Family) and venue 1.
            Assert.Equal(new object[] { 2, 1, "Loft" }, new object[] { added.ProductTypeID, added.VenueID, added.Description });
            list.FindForm().Close();
        }

        [Fact]
        public void DisplaySequenceIsTheOrderOfTheRooms()
        {
            ListView list = openRoomTypes();
            using (new Dialogs((Action<Form>)(f =>
            {
                row(Dialogs.Named<ListView>(f, "listViewRooms"), 0, "202").Selected = true;
                // Two presses move 202 up two places, to between 102 and 103.
                Dialogs.Press(f, "Move Up");
                Dialogs.Press(f, "Move Up");
                Dialogs.Press(f, "Save");
            })))
                Dialogs.Press(list.Parent, "Display Sequence");

            Assert.Equal(new[] { "101", "102", "202", "103", "201" }, SdlCache.Rooms.Select(r => r.ProductName));
            list.FindForm().Close();
        }

        [Fact]
        public void RoomIsChanged()
        {
            ListView list = openRoomTypes();
            using (new Dialogs((Action<Form>)(f =>
            {
                row(Dialogs.Named<ListView>(f, "listViewRooms"), 0, "102").Selected = true;
                Dialogs.Named<TextBox>(f, "textBoxName").Text = "102A";
                Dialogs.Named<TextBox>(f, "textBoxDescription").Text = "Sea side";
                Dialogs.Press(f, "Save");
                Dialogs.Press(f, "Close");
            })))
                Dialogs.Press(list.Parent, "Change Room");

            Assert.Equal("Sea side", SdlCache.Rooms.Single(r => r.ProductName == "102A").Description);
            // Renaming keeps the room's product id, which is still 2.
            Assert.Equal(2, SdlCache.GetProductID("102A"));
            list.FindForm().Close();
        }

        [Theory]
        [InlineData(TestEnv.LiteChannel, TestEnv.LiteVenue)]
        [InlineData(TestEnv.CrsChannel, TestEnv.CrsVenue)]
        public void ExtraProductAndItsTypeAreAdded(int pChannelID, int pVenueID)
        {
            TestEnv.Start(pChannelID, pVenueID);
            SulProductTypes form = new SulProductTypes();
            form.Show();
            Dialogs.Named<TextBox>(form, "textBoxType").Text = "Spa";
            Dialogs.Named<CheckBox>(form, "checkBoxLevy1").Checked = true;
            Dialogs.Press(form, "Add Type");
            // The new type must be selected before the product is added, so the product goes under
            // it.
            row(Dialogs.Named<ListView>(form, "listViewTypes"), 0, "Spa").Selected = true;
            Dialogs.Named<TextBox>(form, "textBoxCode").Text = "Massage";
            Dialogs.Press(form, "Add Product");

            SdlProductType spa = SdlCache.ProductTypes.Single(t => t.Type == "Spa");
            Assert.True(spa.Levy1Applied);
            // The product is linked to the new type's id.
            Assert.Equal(spa.ProductTypeID, SdlCache.Products.Single(p => p.Code == "Massage").ProductTypeID);
            Assert.Equal("Massage", row(Dialogs.Named<ListView>(form, "listViewProducts"), 0, "Massage").Text);
            form.Close();
        }
    }
}
