/*
 * Loads the active venue's users and lists each one's display name and admin flag. Add builds a
 * user for that venue from the trimmed name and the admin tick, then saves it serialized. On
 * success, Add appends the user to the list and clears the inputs.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>The employees (users) of the active venue; a new one is added by name, with or without admin rights.</summary>
    public partial class SulUsers : Form
    {
        public SulUsers()
        {
            InitializeComponent();

            byte[] dataBuffer = null;
            if (AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref dataBuffer))
            {
                foreach (SdlUser user in DataConverter.Deserialize<SdlUser[]>(dataBuffer))
                    addUser(user);
            }
        }

        private void addUser(SdlUser user)
        {
            ListViewItem item = listViewUsers.Items.Add(user.DisplayName);
            item.SubItems.Add(user.HasAdminRights ? "Yes" : "No");
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A name made only of whitespace trims to "" and is rejected here.
            if (textBoxName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter the employee's name.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            SdlUser user = new SdlUser();
            user.VenueID = AppConfig.ActiveVenueID;
            user.DisplayName = textBoxName.Text.Trim();
            user.HasAdminRights = checkBoxAdmin.Checked;
            if (AppConfig.LITE2WEB.SaveUser(DataConverter.Serialize(user)))
            {
                // The row is built from the local object instead of reloading the list. If the
                // save fails, nothing is added and the inputs keep their values.
                addUser(user);
                textBoxName.Text = "";
                checkBoxAdmin.Checked = false;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
