using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SdlDefault
{
    /// <summary>Limits what may be typed into a text box.</summary>
    public static class SulValidateText
    {
        /// <summary>The back colour of the fields whose labels the venue names itself.</summary>
        public static Color BackcolorUserFields = Color.LightYellow;

        /// <summary>
        /// pAllowed is a comma list of characters and ranges ("a-z,A-Z,0-9,.,-"); two commas in a row allow the comma.
        /// A box that may not stay empty gets back the text it had when it was entered.
        /// </summary>
        public static void initialise(TextBox pTextBox, int pMaxLength, string pAllowed, bool pMayBeEmpty)
        {
            List<char> chars = new List<char>();
            List<char[]> ranges = new List<char[]>();
            foreach (string item in pAllowed.Split(','))
            {
                if (item.Length == 0)
                    chars.Add(',');
                else if (item.Length == 3 && item[1] == '-')
                    ranges.Add(new char[] { item[0], item[2] });
                else
                    chars.AddRange(item.ToCharArray());
            }

            pTextBox.MaxLength = pMaxLength;
            pTextBox.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (char.IsControl(e.KeyChar) || chars.Contains(e.KeyChar))
                    return;
                foreach (char[] range in ranges)
                    if (e.KeyChar >= range[0] && e.KeyChar <= range[1])
                        return;
                e.Handled = true;
            };

            if (!pMayBeEmpty)
            {
                string entered = pTextBox.Text;
                pTextBox.Enter += delegate { entered = pTextBox.Text; };
                pTextBox.Leave += delegate
                {
                    if (pTextBox.Text.Trim().Length == 0)
                        pTextBox.Text = entered;
                };
            }
        }
    }

    /// <summary>A small window that says what the program is busy with, until kill().</summary>
    public class SulWaitDiag : Form
    {
        public SulWaitDiag(string pMessage, string pTitle)
        {
            Text = pTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 70);
            Controls.Add(new Label { Text = pMessage + "...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Show();
            Refresh();
        }

        public void kill()
        {
            if (!IsDisposed)
                Close();
        }
    }

    /// <summary>Sorts a list view by its first column.</summary>
    public class SulListViewSorterClass : System.Collections.IComparer
    {
        /// <summary>Sorts the items by their text; a list without its handle yet is sorted when it gets it (ListView.Sort does nothing before).</summary>
        public static void SortListView(ListView pListView)
        {
            if (!pListView.IsHandleCreated)
            {
                EventHandler sort = null;
                sort = delegate { pListView.HandleCreated -= sort; SortListView(pListView); };
                pListView.HandleCreated += sort;
                return;
            }
            pListView.ListViewItemSorter = new SulListViewSorterClass();
            pListView.Sort();
            pListView.ListViewItemSorter = null;
        }

        public int Compare(object x, object y)
        {
            return string.Compare(((ListViewItem)x).Text, ((ListViewItem)y).Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
