/*
 * Loads the account's rate names for the active venue from a serialized buffer. It then shows
 * every cached rate name twice: as a tick box, and as an entry in the default combo. The combo's
 * index 0 is the "< None >" entry. Saving serializes the ticked rate names, plus the chosen
 * default, and sends the whole list back through the same service for the same account and venue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>Which of the active venue's rate names an account may book, and which is its default.</summary>
    public partial class SuhAccountRatesCommissions : Form
    {
        private int mAccountID;

        public SuhAccountRatesCommissions(int pAccountID)
        {
            InitializeComponent();
            mAccountID = pAccountID;
            this.Text = "Rates and Commissions - " + AppConfig.LITE2WEB.GetAccountName(mAccountID);

            // If the load fails the list stays empty, so every rate name starts unticked and the
            // default stays on "< None >".
            List<SdlAccount.AccountRateNames> rates = new List<SdlAccount.AccountRateNames>();
            byte[] dataBuffer = null;
            if (AppConfig.LITE2WEB.LoadAccountRateNames(mAccountID, AppConfig.ActiveVenueID, ref dataBuffer))
                rates = DataConverter.Deserialize<List<SdlAccount.AccountRateNames>>(dataBuffer);

            // ComboBoxItem is filled field by field without new, so it is a struct. Each Add
            // stores its own copy, which is why reusing item in the loop below leaves earlier
            // entries unchanged.
            AppConfig.ComboBoxItem item;
            item.ID = -1;
            item.DisplayText = "< None >";
            comboBoxDefault.Items.Add(item);
            comboBoxDefault.SelectedIndex = 0;

            foreach (SdhRateName rateName in SdlCache.RateNames)
            {
                SdlAccount.AccountRateNames rate = rates.Find(r => r.RateNameID == rateName.RateNameID);
                item.ID = rateName.RateNameID;
                item.DisplayText = rateName.Name;
                checkedListBoxRates.Items.Add(item, rate != null);
                comboBoxDefault.Items.Add(item);
                // The item was just appended, so its index is Count - 1. If more than one loaded
                // rate is flagged IsDefault, the last one in cache order wins.
                if (rate != null && rate.IsDefault)
                    comboBoxDefault.SelectedIndex = comboBoxDefault.Items.Count - 1;
            }
        }

        //The ticked rate names and the default one
        private void buttonSaveAndClose_Click(object sender, EventArgs e)
        {
            int defaultID = ((AppConfig.ComboBoxItem)comboBoxDefault.SelectedItem).ID;
            List<SdlAccount.AccountRateNames> rates = new List<SdlAccount.AccountRateNames>();
            for (int i = 0; i < checkedListBoxRates.Items.Count; i++)
            {
                int rateNameID = ((AppConfig.ComboBoxItem)checkedListBoxRates.Items[i]).ID;
                // The default rate name is saved even when its box is unticked. For example, with
                // 3 and 5 ticked and 7 chosen as default, the saved entries are 3, 5 and 7, and
                // only 7 has IsDefault.
                if (checkedListBoxRates.GetItemChecked(i) || rateNameID == defaultID)
                    rates.Add(new SdlAccount.AccountRateNames { RateNameID = rateNameID, IsDefault = rateNameID == defaultID });
            }

            // If the save call reports failure, DialogResult is not set and the dialog stays open.
            if (AppConfig.LITE2WEB.SaveAccountRateNames(mAccountID, AppConfig.ActiveVenueID, DataConverter.Serialize(rates)))
                this.DialogResult = DialogResult.OK;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
