/*
 * Drives the allocation form end to end on the lite venue. It allocates rooms by weeks from a
 * start ten days ahead, allocates again for a second room, deletes one allocation, and then
 * allocates by months from 31 January of next year. After each step it checks the rows of the
 * form's current-allocations list. The form is created without using and closed at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElteZo.Tests
{
    public class AllocationTests
    {
        [Fact]
        public void AllocationByWeeksSkipsOverlapsIsDeletedAndByMonthsKeepsItsDay()
        {
            TestEnv.Start(TestEnv.LiteChannel, TestEnv.LiteVenue);
            DateTime start = DateTime.Today.AddDays(10);
            SulAllocForm form = new SulAllocForm();
            form.Show();
            ListView rooms = Dialogs.Named<ListView>(form, "NewAlloclistView"), current = Dialogs.Named<ListView>(form, "CurAlloclistView");
            rooms.Items[0].Selected = true;
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerStart").Value = start;
            Dialogs.Named<RadioButton>(form, "radioButtonWeeks").Checked = true;
            Dialogs.Named<ComboBox>(form, "comboBoxWeeks").SelectedIndex = 2;
            Dialogs.Named<ComboBox>(form, "comboBoxDays").SelectedIndex = 1;
            // Weeks index 2 and days index 1 give three allocations. The third starts start+14 and
            // ends start+16, so the weeks are 7 days apart; for example, a start of the 5th gives
            // the 19th to the 21st.
            Dialogs.Press(form, "Allocate");

            Assert.Equal(3, current.Items.Count);
            Assert.Equal(new[] { "101 - Standard", "Lodge", "< None >", "", start.AddDays(14).ToShortDateString(), start.AddDays(16).ToShortDateString(), "7 Days" },
                current.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Replace("Lordalia ", "")));

            rooms.Items[1].Selected = true;
            Dialogs.Press(form, "Allocate");

            // Room 101 still has three rows after the second press, so no overlapping allocation
            // is added for it, while 102 gets its three.
            Assert.Equal(3, current.Items.Cast<ListViewItem>().Count(i => i.Text == "101 - Standard"));
            Assert.Equal(3, current.Items.Cast<ListViewItem>().Count(i => i.Text == "102 - Standard"));

            current.Items[0].Selected = true;
            Dialogs.Press(form, "Delete");
            // Six rows less the deleted one leave five.
            Assert.Equal(5, current.Items.Count);

            // By months from the 31st: each month's allocation starts on its last day at most.
            DateTime last = new DateTime(DateTime.Today.Year + 1, 1, 31);
            rooms.Items[2].Selected = true;
            Dialogs.Named<DateTimePicker>(form, "dateTimePickerStart").Value = last;
            Dialogs.Named<RadioButton>(form, "radioButtonMonths").Checked = true;
            Dialogs.Named<ComboBox>(form, "comboBoxMonths").SelectedIndex = 2;
            Dialogs.Press(form, "Allocate");
            // AddMonths clamps to the month's last day but keeps the 31st when the month has one.
            // From 31 January, the second allocation falls on 28 (or 29) February and the third on
            // 31 March, not on the 28th. Each allocation is one day long.
            Assert.Equal(new[] { last, last.AddMonths(1), last.AddMonths(2) }.Select(d => d.ToShortDateString() + " " + d.AddDays(1).ToShortDateString()),
                current.Items.Cast<ListViewItem>().Where(i => i.Text == "103 - Standard").Select(i => i.SubItems[4].Text + " " + i.SubItems[5].Text));
            form.Close();
        }
    }
}
