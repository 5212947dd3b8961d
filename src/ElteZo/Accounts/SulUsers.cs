using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>The employees (users) of the active venue.</summary>
    public partial class SulUsers : Form
    {
        public SulUsers()
        {
            InitializeComponent();

            byte[] dataBuffer = null;
            if (AppConfig.LITE2WEB.loadAllvenueUsers(AppConfig.ActiveVenueID, ref dataBuffer))
            {
                foreach (SdlUser user in DataConverter.Deserialize<SdlUser[]>(dataBuffer))
                {
                    ListViewItem item = listViewUsers.Items.Add(user.DisplayName);
                    item.SubItems.Add(user.HasAdminRights ? "Yes" : "No");
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
