/*
 * Edits one of four ID-and-name lookup lists, chosen by TableSetupType: business sources, contact
 * texts 1 and 2, and reservation texts. The constructor sets the title and fills the list box from
 * the matching SdlCache list; each entry is an AppConfig.ComboBoxItem that holds the row's ID. Add
 * passes ID -1 to save, and Rename passes the selected entry's ID. save serializes a new row
 * object of the matching type, sends it to LITE2WEB, reloads that cache list and refills the box.
 * mType is fixed for the form's lifetime, and every switch branches on it.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Each value selects the form's title, the cache list it shows and the save call it uses.
    /// </summary>
    public enum TableSetupType { ContactText1, ContactText2, Referral, ReservationText }

    /// <summary>A lookup list of the channel (CRS) or venue (Lite): business sources, contact texts 1-2 or reservation texts.</summary>
    public partial class SulTableSetupForm : Form
    {
        private TableSetupType mType;

        public SulTableSetupForm(TableSetupType pType)
        {
            InitializeComponent();

            mType = pType;
            switch (mType)
            {
                case TableSetupType.Referral: this.Text = "Business Sources"; break;
                case TableSetupType.ContactText1: this.Text = "Contact Text 1"; break;
                case TableSetupType.ContactText2: this.Text = "Contact Text 2"; break;
                case TableSetupType.ReservationText: this.Text = "Reservation Texts"; break;
            }
            loadList();
        }

        private void addItem(int pID, string pName)
        {
            AppConfig.ComboBoxItem item = new AppConfig.ComboBoxItem();
            item.ID = pID;
            item.DisplayText = pName;
            listBoxItems.Items.Add(item);
        }

        private void loadList()
        {
            // The box is cleared first so that a refill after a save does not duplicate entries; a
            // null cache list leaves it empty.
            listBoxItems.Items.Clear();
            switch (mType)
            {
                case TableSetupType.Referral:
                    if (SdlCache.Referrals != null)
                        foreach (SdlReferral row in SdlCache.Referrals)
                            addItem(row.ReferralID, row.Name);
                    break;
                case TableSetupType.ContactText1:
                    if (SdlCache.ContactText1 != null)
                        foreach (SdContactText1 row in SdlCache.ContactText1)
                            addItem(row.ContactText1ID, row.Name);
                    break;
                case TableSetupType.ContactText2:
                    if (SdlCache.ContactText2 != null)
                        foreach (SdContactText2 row in SdlCache.ContactText2)
                            addItem(row.ContactText2ID, row.Name);
                    break;
                case TableSetupType.ReservationText:
                    if (SdlCache.ReservationTexts != null)
                        foreach (SdReservationText row in SdlCache.ReservationTexts)
                            addItem(row.ReservationTextID, row.Name);
                    break;
            }
        }

        /// <summary>Saves the row (ID -1: a new one) of the channel, or of the venue on a Lite channel, and reloads SdlCache's list.</summary>
        private void save(int pID, string pName)
        {
            int channelID = AppConfig.ChannelID;
            // On a Lite channel the row is tied to the active venue; otherwise VenueID is -1 and
            // only ChannelID ties it.
            int venueID = AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : -1;
            bool saved = false;

            switch (mType)
            {
                case TableSetupType.Referral:
                    // Each case builds a fresh object from the ID, name, channel and venue alone,
                    // so a rename sends only these fields and every other field keeps its default
                    // value.
                    saved = AppConfig.LITE2WEB.SaveReferral(DataConverter.Serialize(new SdlReferral { ReferralID = pID, Name = pName, ChannelID = channelID, VenueID = venueID }));
                    // The cache is reloaded whether or not the save succeeded, so the refilled
                    // list shows whatever the reload returns.
                    SdlCache.ReloadReferrals();
                    break;
                case TableSetupType.ContactText1:
                    saved = AppConfig.LITE2WEB.SaveContactText1(DataConverter.Serialize(new SdContactText1 { ContactText1ID = pID, Name = pName, ChannelID = channelID, VenueID = venueID }));
                    SdlCache.ReloadContactText1();
                    break;
                case TableSetupType.ContactText2:
                    saved = AppConfig.LITE2WEB.SaveContactText2(DataConverter.Serialize(new SdContactText2 { ContactText2ID = pID, Name = pName, ChannelID = channelID, VenueID = venueID }));
                    SdlCache.ReloadContactText2();
                    break;
                case TableSetupType.ReservationText:
                    saved = AppConfig.LITE2WEB.SaveReservationText(DataConverter.Serialize(new SdReservationText { ReservationTextID = pID, Name = pName, ChannelID = channelID, VenueID = venueID }));
                    SdlCache.ReloadReservationText();
                    break;
            }

            // After a failed save the list is still refilled and the name box cleared, so the
            // typed name is lost.
            if (!saved)
                MessageBox.Show(this, "Could not save " + pName, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Error);
            loadList();
            textBoxName.Text = "";
        }

        private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxItems.SelectedItem != null)
                textBoxName.Text = listBoxItems.SelectedItem.ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() != "")
                save(-1, textBoxName.Text.Trim());
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            if (listBoxItems.SelectedItem != null && textBoxName.Text.Trim() != "")
                save(((AppConfig.ComboBoxItem)listBoxItems.SelectedItem).ID, textBoxName.Text.Trim());
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
