/*
 * Rate and group-billing logic for the reservation form, plus its dialog-opening event handlers.
 * applyRate refreshes the rate combo box and first tries updateRateValues, which serializes a
 * clone of the reservation and asks the LITE2WEB service to fill in its rates. If that call fails,
 * applyRate downloads the month's venue rates and shows the arrival day's values for the
 * reservation's product type. Both paths reuse the dataBuffer field as the serialized payload and
 * fill the rate text boxes. Handlers that change billing, unlock status or expenses finish by
 * reloading the transactions list.
 */
namespace ElteZo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SdlDefault;
    using SPMS2CRS;


    public partial class SulReservationForm : Form
    {
        /// <summary>
        /// Returns true only when the month-rate download path finds a non-empty mRateVals array,
        /// even if no entry matches the product type. It returns false when updateRateValues
        /// succeeds or when no rate name is selected.
        /// </summary>
        private bool applyRate(bool fromComboBox)
        {
            bool valuesFromPMS = false;
            
            this.PopulateRateCombobox(fromComboBox);
            
            if (this.mRes.RateNameID > 0)
            {
                // Every box is zeroed first because each rate type fills only some of them. For
                // example, ePackerUnit sets only the unit price, so the adult and child boxes keep
                // showing 0.00.
                this.Cursor = Cursors.WaitCursor;
                this.textBoxSingleAdultRate.Text = "0.00";
                this.textBoxSharingAdultRate.Text = "0.00";
                this.textBoxExtraAdultRate.Text = "0.00";
                this.textBoxUnitPrice.Text = "0.00";
                this.textBoxChildAge0to7Rate.Text = "0.00";
                this.textBoxChildAge7to12Rate.Text = "0.00";
                this.textBoxChildAge13to17.Text = "0.00";

                // Stage 1 Download any the VenueSpecific rate values.
                if (!this.updateRateValues())
                {
                    // If the download returns false, rate stays a freshly constructed SdhRate and
                    // is only used if its mRateVals happens to be non-empty.
                    this.dataBuffer = null;
                    SdhRate rate = new SdhRate();

                    if (AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ActiveChannel.ChannelID, this.mRes.DateArrival.Month, this.mRes.DateArrival.Year, this.mRes.RateNameID, out this.dataBuffer))
                    {
                        rate = DataConverter.Deserialize<SdhRate>(this.dataBuffer);
                    } // IF

                    if (rate.mRateVals != null && rate.mRateVals.Length != 0)
                    {
                        valuesFromPMS = true;

                        // Each RateValues holds per-day arrays for the month, indexed by day of
                        // month minus one. An arrival on the 15th reads index 14.
                        foreach (SdhRate.RateValues vals in rate.mRateVals)
                        {
                            if (vals.mProductTypeID == this.mRes.ProductTypeID)
                            {
                                switch (vals.mRateType)
                                {
                                    case IdhDefaultRates.PerPacker.ePackerSingle:
                                        this.textBoxSingleAdultRate.Text = vals.mSingle[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxSharingAdultRate.Text = vals.mSharing[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxExtraAdultRate.Text = vals.mExtraAdult[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge0to7Rate.Text = vals.mChild1[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge7to12Rate.Text = vals.mChild2[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge13to17.Text = vals.mChild3[mRes.DateArrival.Day-1].ToString("0.00");
                                        break;

                                    case IdhDefaultRates.PerPacker.ePackerPP:
                                        // Per-person rates have a single adult value, so that
                                        // value is copied into the single, sharing and extra-adult
                                        // boxes alike.
                                        this.textBoxSingleAdultRate.Text = this.textBoxSharingAdultRate.Text = this.textBoxExtraAdultRate.Text = vals.mAdultpp[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge0to7Rate.Text = vals.mChild1pp[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge7to12Rate.Text = vals.mChild2pp[mRes.DateArrival.Day-1].ToString("0.00");
                                        this.textBoxChildAge13to17.Text = vals.mChild3pp[mRes.DateArrival.Day-1].ToString("0.00");
                                        break;

                                    case IdhDefaultRates.PerPacker.ePackerUnit:
                                        this.textBoxUnitPrice.Text = vals.mUnit[mRes.DateArrival.Day-1].ToString("0.00");
                                        break;
                                } // switch vals.mRateType

                                // Leaves the foreach after the first entry whose product type
                                // matches, so any later entries for the same product type are
                                // ignored.
                                break;
                            } // IF this.mRes.ProductTypeID == vals.mProductTypeID
                        } // foreach vals
                    } // IF rate.mRateVals
                } // IF !this.updateRateValues()
            } // IF this.mRes.RateNameID > 0
            else
            {
                // With no rate name chosen, the boxes show the per-day prices already stored on
                // the reservation.
                this.setTextBoxRateValues(this.mRes);
            }

            // Runs on every path, including those where the wait cursor was never set.
            this.Cursor = Cursors.Default;
            this.enableRateBoxes();
            return valuesFromPMS;
        }
        
        #region Events

        /// <summary>
        /// Toggles the group's billing mode. If master-pays is currently checked, room charges are
        /// spread back to each room account; otherwise they all move to the master room. Saved
        /// reservations ask for confirmation and check for invoices before the server transfer
        /// runs.
        /// </summary>
        private void buttonChangeGroupAllocation_Click(object sender, EventArgs e)
        {
            bool chargeMasterRoom = true;
            if (this.radioButtonMasterPays.Checked)
            {
                if (this.mRes.Row_ReservationID > 0 && MessageBox.Show(this, "This will re-allocate only room charges to each room account.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }

                chargeMasterRoom = false;
            } // IF
            else
            {
                if (this.mRes.Row_ReservationID > 0 && MessageBox.Show(this, "This will re-allocate ALL room charges to the master room. " +
                    "All other transactions will remain as is.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }

                chargeMasterRoom = true;
            } // ELSE

            // Unsaved reservations (Row_ReservationID of 0 or less) skip the server work, and only
            // the local mode below changes.
            if (this.mRes.Row_ReservationID > 0)
            {
                // First check if there is any invoiced transtactions.
                if (chargeMasterRoom)
                {
                    // Moving charges to the master is blocked if any reservation in the group has
                    // invoiced transactions. Moving them to members checks only the master
                    // reservation, as the two messages state.
                    if (AppConfig.LITE2WEB.AccommInvoiced(this.mRes.CRS_GroupID, false))
                    {
                        MessageBox.Show(this, "There are transactions that are invoiced on one or more reservations.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                } // IF
                else
                {
                    if (AppConfig.LITE2WEB.AccommInvoiced(this.mRes.CRS_GroupID, true))
                    {
                        MessageBox.Show(this, "There are transactions that are invoiced on the group master reservation.\nPlease cancel invoice/s first...", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                } // ELSE

                // The transaction list is reloaded only when the transfer reports success.
                if (AppConfig.LITE2WEB.TransferGroupTransactions(this.mRes.CRS_GroupID, SdlCache.ActiveUser.UserID, chargeMasterRoom))
                {
                    this.loadTransactions();
                }
            }

            // The radio buttons and mRes.ChargeMasterRoom are set to the new mode whether or not
            // the transfer call succeeded.
            this.radioButtonMasterPays.Checked = chargeMasterRoom;
            this.radioButtonMembersPays.Checked = !chargeMasterRoom;
            this.mRes.ChargeMasterRoom = this.radioButtonMasterPays.Checked;

            // A group member whose charges go to the master cannot add accommodation. The master
            // itself, whose Row_ReservationID equals CRS_GroupID, keeps the button enabled.
            if (this.mRes.ChargeMasterRoom && this.mRes.Row_ReservationID != this.mRes.CRS_GroupID)
            {
                this.buttonAddAccom.Enabled = false;

            } // IF
            else
            {
                this.buttonAddAccom.Enabled = true;
            }
        }

        private void checkBoxEntireGroup_CheckedChanged(object sender, EventArgs e)
        {
            this.loadTransactions();
        }

        private void buttonHistoryTrans_Click(object sender, EventArgs e)
        {
            SulOldTrans frm = new SulOldTrans(this.mRes);
            frm.ShowDialog(this);
            this.loadTransactions();
        }

        /// <summary>
        /// Unlocking is refused for invoiced reservations and for arrival dates that
        /// AppConfig.IsLockedByPMS reports as locked. After confirmation, the reservation takes
        /// this application's channel ID.
        /// </summary>
        private void buttonUnlock_Click(object sender, EventArgs e)
        {
            if (this.mRes.IsInvoiced)
            {
                MessageBox.Show(this, "This reservation has already been invoiced at the venue.\n\nIf you wish to unlock, the invoice needs to be cancelled at the venue.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (AppConfig.IsLockedByPMS(this.mRes.DateArrival))
            {
                MessageBox.Show(this, "Only future reservations may be unlocked.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (MessageBox.Show(this, "This is a reservation created by the venue.\n\nIf you unlock it, the reservation will be transferred to your control.\nMake sure you enter a rate and generate the accommodation transactions.\n\nAny accommodation transactions generated by the venue will be deleted and replaced by the ones you create.\nAll other transactions generated by the venue will be left unchanged.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.mRes.ChannelID = AppConfig.ChannelID;

                // The form is disabled and the group's channel ID is updated only after the save
                // succeeds, so a failed save leaves the group record unchanged.
                if (this.save(true, true))
                {
                    this.doFormDisable();
                    AppConfig.LITE2WEB.UpdateGroupChannelID(this.mRes.ChannelID, this.mRes.CRS_GroupID, this.mRes.VenueID);
                }
            }
        }

        /// <summary>
        /// The four reservation texts are edited in a dialog and written back only when DoSave is
        /// set. PerformClick then sends the change through the form's normal save handler.
        /// </summary>
        private void buttonMoreInfo_Click(object sender, EventArgs e)
        {
            SulExtraInfo frm = new SulExtraInfo();
            frm.ReservationText1 = this.mRes.ReservationText1;
            frm.ReservationText2 = this.mRes.ReservationText2;
            frm.ReservationText3 = this.mRes.ReservationText3;
            frm.ReservationText4 = this.mRes.ReservationText4;
            frm.ShowDialog();

            if (frm.DoSave)
            {
                this.mRes.ReservationText1 = frm.ReservationText1;
                this.mRes.ReservationText2 = frm.ReservationText2;
                this.mRes.ReservationText3 = frm.ReservationText3;
                this.mRes.ReservationText4 = frm.ReservationText4;
                this.buttonSave.PerformClick();
            } // IF
        }

        /// <summary>
        /// Deposit due is the balance times the percentage, minus what has already been paid, and
        /// never goes below zero. For example, if the two getTotalPayments calls sum to -200,
        /// totalPayments is 200. With BalanceTotal 800 the balance is 1000, and at 30 percent the
        /// due amount is 300 - 200 = 100.
        /// </summary>
        private void buttonCalculateDeposit_Click(object sender, EventArgs e)
        {
            float depPerc;
            if (!float.TryParse(this.textBoxDepositPerc.Text, out depPerc))
            {
                // A percentage that does not parse as a float leaves the deposit box unchanged.
                return;
            }
            decimal totalPayments = (this.getTotalPayments(true) + this.getTotalPayments(false)) * -1;
            decimal balance = this.mRes.BalanceTotal + totalPayments;

            // Rewrites the percentage in its parsed form, so "30.0" becomes "30".
            this.textBoxDepositPerc.Text = Convert.ToString(depPerc);
            if ((Convert.ToDecimal(balance) * (Convert.ToDecimal(depPerc) / 100)) - totalPayments < 0)
            {
                this.textBoxDepositDue.Text = "0.00";
            } // IF
            else
            {
                this.textBoxDepositDue.Text = ((Convert.ToDecimal(balance) * (Convert.ToDecimal(depPerc) / 100)) - totalPayments).ToString("0.00");
            } // ELSE
        }

        private void SurveyButton_Click(object sender, EventArgs e)
        {
            SulSurveys frm = new SulSurveys(this.mRes.CRSContactID);
            frm.ShowDialog(this);
        }

        private void textBoxNights_TextChanged(object sender, System.EventArgs e)
        {
            // mIgnoreEvents suppresses the refresh while the form sets values itself. The success
            // flag from updateRateValues is discarded here.
            if (this.mIgnoreEvents) return;
            this.updateRateValues();
        }

        /// <summary>
        /// A clone receives the picker dates, so mRes keeps its own dates while the service prices
        /// the stay. On success, the service's rewritten buffer is deserialized and displayed. On
        /// failure, the text boxes are left unchanged and the method returns false.
        /// </summary>
        private bool updateRateValues()
        {
            SdlReservation rRes = this.mRes.Clone();
            rRes.DateArrival = this.dateTimePickerArival_Date.Value;
            rRes.DateDeparture = this.dateTimePickerDepartureDate.Value;
            this.dataBuffer = DataConverter.Serialize(rRes);

            if (AppConfig.LITE2WEB.SetRateValues(ref this.dataBuffer, rRes.RateNameID))
            {
                rRes = (SdlReservation)DataConverter.Deserialize(typeof(SdlReservation), this.dataBuffer);
                this.setTextBoxRateValues(rRes);
                return true;
            }

            return false;
        }

        private void setTextBoxRateValues(SdlReservation pRes)
        {
            // Each box's Name receives the unformatted price string, while Text below shows the
            // same price with two decimals.
            this.textBoxSingleAdultRate.Name = pRes.PricePerDaySingle.ToString();
            this.textBoxSharingAdultRate.Name = pRes.PricePerDaySharing.ToString();
            this.textBoxExtraAdultRate.Name = pRes.PricePerDayExtraAdult.ToString();
            this.textBoxUnitPrice.Name = pRes.PricePerDayUnit.ToString();
            this.textBoxChildAge0to7Rate.Name = pRes.PricePerDayChild1.ToString();
            this.textBoxChildAge7to12Rate.Name = pRes.PricePerDayChild2.ToString();
            this.textBoxChildAge13to17.Name = pRes.PricePerDayChild3.ToString();

            this.textBoxSingleAdultRate.Text = pRes.PricePerDaySingle.ToString("0.00");
            this.textBoxSharingAdultRate.Text = pRes.PricePerDaySharing.ToString("0.00");
            this.textBoxExtraAdultRate.Text = pRes.PricePerDayExtraAdult.ToString("0.00");
            this.textBoxUnitPrice.Text = pRes.PricePerDayUnit.ToString("0.00");
            this.textBoxChildAge0to7Rate.Text = pRes.PricePerDayChild1.ToString("0.00");
            this.textBoxChildAge7to12Rate.Text = pRes.PricePerDayChild2.ToString("0.00");
            this.textBoxChildAge13to17.Text = pRes.PricePerDayChild3.ToString("0.00");
        }
        #endregion

        private void buttonExpenses_Click(object sender, EventArgs e)
        {
            ExpenseForm frm = new ExpenseForm(this.mRes.Row_ReservationID, this.mRes.DateArrival, this.isAccountSelected());
            frm.ShowDialog();

            // Only an OK result marks the reservation as last saved and reloads its transactions;
            // cancelling changes nothing.
            if(frm.DialogResult == DialogResult.OK) 
            {
                AppConfig.LITE2WEB.SetLastSaved(this.mRes.Row_ReservationID);
                this.loadTransactions();
            }
        }

        #region  Windows Form Designer generated code 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose call, not when disposing
            // is false.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
