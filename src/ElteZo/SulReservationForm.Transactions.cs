/*
 * Handles the transactions side of the reservation form: adding product charges with levies,
 * editing and reversing charges, posting payments, write-offs and commission payments, re-charging
 * accommodation, and producing final or proforma invoices. Each change builds an SdlTransaction or
 * SdlInvoice, serializes it with DataConverter into the shared dataBuffer field and sends it
 * through SdlDefault.AppConfig.LITE2WEB. After a successful server call the code marks the
 * reservation as last saved and calls loadTransactions, which refetches mTransList and the
 * balances and then calls packTransactions to rebuild the charges list. The bill account selected
 * in listViewAccounts decides whether new charges, listed rows and invoices belong to the guest
 * side or the company (on-account) side. The remarks box and the charges list can each be toggled
 * between a small and a large layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
	public partial class SulReservationForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Opens the product picker for the arrival date and, on OK, turns the chosen product into
        /// a charge on this reservation, works out its levies, saves it and refreshes the list.
        /// Nothing is saved if the dialog is not confirmed.
        /// </summary>
        private void buttonAddCharge_Click(object sender, System.EventArgs e)
        {
            SulProduct frmPro = new SulProduct(mRes.DateArrival);
	        frmPro.ShowDialog(this);
			if (frmPro.DialogResult == DialogResult.OK)
			{
				SdlTransaction trans = new SdlTransaction();
				trans.DateEffective = frmPro.Product.EffectiveDate;
                trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
				trans.Row_ReservationID = mRes.Row_ReservationID;
				trans.Comments = frmPro.Product.Description;
				// The quantity is narrowed to short for the stored field, while the amount below
				// is computed from the product's own quantity.
				trans.Quantity = (short) frmPro.Product.Quantity;
				trans.ProductID = frmPro.Product.ProductID;
				trans.UserID = SdlCache.ActiveUser.UserID;

				trans.UnitPrice = frmPro.Product.Price;
				// Amount is quantity times unit price, for example 3 x 20.00 = 60.00, before any
				// inclusive levy is added further down.
				trans.Amount = frmPro.Product.Quantity * frmPro.Product.Price;

                //Update tran.OnAccount
                trans.OnAccount = isAccountSelected();

                //Calculate Levies on product and add
                if (trans.Amount != 0 && trans.ProductID > 0) {
                    // Levies are only worked out when at least one levy has a positive rate and at
                    // least one is marked as applying to this product; otherwise both levy totals
                    // are left as they are.
                    if ((SdlCache.Levy1Percentage > 0 || SdlCache.Levy2Percentage > 0) && (SdlCache.GetLevy1Applied(trans.ProductID) || SdlCache.GetLevy2Applied(trans.ProductID))) {
                        // The transaction's tax percentage is needed by the exclusive branch,
                        // where it is stripped out of the amount together with the exclusive levy
                        // rates.
                        float tax = SdlCache.GetTaxPercentage(trans);
                        
                        // Sums the percentages that are already contained in the amount: each
                        // exclusive levy rate, plus the tax rate once the exclusive branch runs.
                        double accumulatedRates = 0.0f;
                        // Levy1Total first holds the raw percentage; rate types 1 (Normal) and 3
                        // (Inclusive) turn it into amount times percentage / 100, for example
                        // 60.00 at 5% gives 3.00. Rate type 2 (Exclusive) only adds the rate to
                        // accumulatedRates here, and the total is replaced further down. Credits
                        // with a negative amount skip this block.
                        if (SdlCache.Levy1Percentage > 0 && SdlCache.GetLevy1Applied(trans.ProductID) && trans.Amount >= 0) {
                            trans.Levy1Total = Convert.ToDecimal(SdlCache.Levy1Percentage);
                            switch (SdlCache.Levy1RateType) {
                                case 1: // Normal
                                    trans.Levy1Total = (trans.Amount * trans.Levy1Total) / 100;
                                    break;
                                case 2: // Exclusive
                                    accumulatedRates += SdlCache.Levy1Percentage;
                                    break;
                                case 3: // Inclusive
                                    trans.Levy1Total = (trans.Amount * trans.Levy1Total) / 100;
                                    break;
                            }

                        }
                        // Same rules as for levy 1, applied to levy 2 with its own rate, rate type
                        // and product flag.
                        if (SdlCache.Levy2Percentage > 0 && SdlCache.GetLevy2Applied(trans.ProductID) && trans.Amount >= 0) {
                            trans.Levy2Total = Convert.ToDecimal(SdlCache.Levy2Percentage);
                            switch (SdlCache.Levy2RateType) {
                                case 1: // Normal
                                    trans.Levy2Total = (trans.Amount * trans.Levy2Total) / 100;
                                    break;
                                case 2: // Exclusive
                                    accumulatedRates += SdlCache.Levy2Percentage;
                                    break;
                                case 3: // Inclusive
                                    trans.Levy2Total = (trans.Amount * trans.Levy2Total) / 100;
                                    break;
                            }
                        }

                        // handle exclusive tax rates
                        if (SdlCache.Levy1RateType == 2 || SdlCache.Levy2RateType == 2) {
                            Decimal amt = trans.Amount;
                            accumulatedRates += tax;

                            amt = trans.Amount - ((trans.Amount * Convert.ToDecimal(accumulatedRates)) / Convert.ToDecimal(accumulatedRates + 100));

                            // Each levy is recomputed from the net base only if it is itself
                            // exclusive, has a positive rate and applies to the product, so a
                            // Normal or Inclusive levy keeps the value worked out above.
                            if (SdlCache.Levy1RateType == 2 && SdlCache.Levy1Percentage > 0 && SdlCache.GetLevy1Applied(trans.ProductID)) {
                                trans.Levy1Total = (amt * Convert.ToDecimal(SdlCache.Levy1Percentage)) / 100;
                            }

                            if (SdlCache.Levy2RateType == 2 && SdlCache.Levy2Percentage > 0 && SdlCache.GetLevy2Applied(trans.ProductID)) {
                                trans.Levy2Total = (amt * Convert.ToDecimal(SdlCache.Levy2Percentage)) / 100;
                            }
                            
                        } 
                        // handle inclusive tax rates
                        else if (SdlCache.Levy1RateType == 3) {
                            // Amount + Levies 
                            trans.Amount += trans.LevyTotal;
                        }                        
					}
                }
                //End Levies

                dataBuffer = DataConverter.Serialize(trans);
                // The tax percentage is passed with the serialized transaction. The last-saved
                // mark and the reload only happen when the server reports success.
                if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction2(
                    SdlCache.GetTaxPercentage(trans),
                    trans.Row_ReservationID, dataBuffer)) {
                    SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                    loadTransactions();
                }
			}
		}

		/// <summary>
		/// Edits the single selected charge in SulEditTrans. Invoiced transactions are refused and
		/// the edit button is disabled for them. After any other path, including a cancelled edit,
		/// the deposit is recalculated.
		/// </summary>
		private void buttonEditTran_Click(object sender, System.EventArgs e)
		{
			// Editing needs exactly one selected row; with none or several selected, nothing
			// happens and no deposit recalculation runs.
			if (listViewCharges.SelectedItems.Count != 1) return;

			if (mRes != null)
			{
				SdlTransaction pTran;
                // Each row's Tag holds the SdlTransaction it was built from, as set in
                // packTransactions.
                pTran = (SdlTransaction)listViewCharges.SelectedItems[0].Tag;

                if (pTran.OnInvoice) {
                    this.buttonEditTran.Enabled = false;
                    MessageBox.Show(this, "Transaction may not be altered.\n\nSelected transaction has already been invoiced !", "Transactions",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }

				SulEditTrans frmTran = new SulEditTrans(pTran);
				frmTran.ShowDialog(this);
                // The edit dialog is expected to have stored the change itself; this form only
                // marks the reservation as saved and reloads.
                if (frmTran.DialogResult == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                    loadTransactions();

                    this.Cursor = Cursors.Default;
                }
			}
            this.buttonCalculateDeposit_Click(null, null);
		}

		/// <summary>
		/// Reverses every selected transaction that is not yet invoiced, after asking for a reason
		/// that is sent with the cancellation together with the active user's ID.
		/// </summary>
		private void buttonRemoveTran_Click(object sender, System.EventArgs e)
		{
            if (listViewCharges.SelectedItems.Count <= 0) return;

			if (mRes != null)
			{
                SulReason frm = new SulReason("Please enter a reason for reversing the transaction(s)");
				frm.ShowDialog(this);
				// Cancelling the reason dialog aborts before any wait dialog or cursor change.
				if (frm.Cancel) return;

                splash = new SulWaitDiag("Removing Transactions","Removing");
                this.Cursor = Cursors.WaitCursor;

                Boolean alreadyInvoiced = false;

                List<SdlTransaction> _tran = new List<SdlTransaction>();
				// Splits the selection: invoiced rows are left out and only raise a warning flag,
				// all others go into the list sent for cancellation. If every selected row is
				// invoiced, an empty list is still sent.
				foreach (ListViewItem item in listViewCharges.SelectedItems)
				{
					SdlTransaction trans = new SdlTransaction();
                    trans = (SdlTransaction)item.Tag;
                    if (trans.OnInvoice) {
                        alreadyInvoiced = true;
                    } else { 
                        _tran.Add(trans);
                    }
				}

                dataBuffer = DataConverter.Serialize(_tran);
                // The return value of CancelTransactions is not checked; the list is reloaded
                // either way so it shows what the server now holds.
                SdlDefault.AppConfig.LITE2WEB.CancelTransactions(frm.ReasonString, SdlCache.ActiveUser.UserID, dataBuffer);

                this.Cursor = Cursors.Default;
                splash.kill();

                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
				loadTransactions();

                if (alreadyInvoiced) {
                    MessageBox.Show(this, "One or more transaction has already been invoiced and could not be reversed !", "Transactions", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
			}
		}

        /// <summary>
        /// Double-clicking a row opens the edit path unless the reservation is invoiced, inactive,
        /// locked by the PMS, flagged by mReserExist or has status 3 (checked out).
        /// </summary>
        private void listViewCharges_DoubleClick(object sender, System.EventArgs e)
        {
            if (mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist || 
                        mRes.ReservationStatusID == 3/*CheckedOut*/) {
                return;
            }
            // PerformClick raises Click only when the button can be selected, so a disabled edit
            // button also blocks editing by double-click.
            buttonEditTran.PerformClick();
        }

        private void RemSizeButton_Click(object sender, System.EventArgs e)
        {
            resizeRemarks(false);
            textBoxReMarks.Focus();
        }

        /// <summary>
        /// Toggles the remarks box between a small area over the button panel and a large area over
        /// the guest group box. With forceSmall the result is always the small layout, whatever the
        /// previous state.
        /// </summary>
        private void resizeRemarks(bool forceSmall)
        {
            // The box is hidden while it is moved and resized, then brought to the front and shown
            // again, so it is not drawn half-way.
            textBoxReMarks.Visible = false;
            // The flag is flipped first and then overridden, so forceSmall wins over the toggle.
            mRemarksTextSmall = !mRemarksTextSmall;
            if (forceSmall)
            {
                mRemarksTextSmall = true;
            }

            if (mRemarksTextSmall)
            {
                textBoxReMarks.Top = buttonProFormaTrans.Top;
                textBoxReMarks.Left = buttonAddAccom.Left;
                textBoxReMarks.Width = (buttonExpenses.Right - textBoxReMarks.Left);

                // The small layout runs from the proforma button down to the bottom of the close
                // button and across to the right edge of the expenses button.
                textBoxReMarks.Height = (buttonClose.Bottom - textBoxReMarks.Top);
            }
            else
            {
                textBoxReMarks.Top = GuestGroupBox.Top;
                textBoxReMarks.Left = GuestGroupBox.Left;
                textBoxReMarks.Width = GuestGroupBox.Width;

                // The large layout covers the guest group box and stops 2 pixels above the close
                // button.
                textBoxReMarks.Height = (buttonClose.Top - 2 - textBoxReMarks.Top);
            }

            // The resize button is pinned inside the top-right corner of the box, 1 pixel in from
            // each edge.
            RemSizeButton.Top = textBoxReMarks.Top + 1;
            RemSizeButton.Left = (textBoxReMarks.Right - (RemSizeButton.Width +1));

            textBoxReMarks.BringToFront();
            RemSizeButton.BringToFront();
            textBoxReMarks.Visible = true;
        }

        /// <summary>
        /// Any resize of the form puts the remarks box back into its small layout, so it follows
        /// the new positions of the controls.
        /// </summary>
        private void SulReservationForm_Resize(object sender, System.EventArgs e)
        {
            resizeRemarks(true);
        }

        /// <summary>
        /// Picks an existing touring operator and copies its name into the operator box before
        /// AssignValues runs; a cancelled picker changes nothing.
        /// </summary>
        private void buttonChangeReferral_Click(object sender, System.EventArgs e)
        {
            SulAccountsSelectForm frm = new SulAccountsSelectForm(AccountType.TouringOperator);
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                textBoxInternationalTouringOperator.Text = frm.AccountName;
                AssignValues();
            }
        }

        /// <summary>
        /// Clears the touring operator name and runs AssignValues so the change is taken up.
        /// </summary>
        private void buttonClearReferral_Click(object sender, System.EventArgs e)
        {
            textBoxInternationalTouringOperator.Text = "";
            AssignValues();
        }

        /// <summary>
        /// Writes the committed referral text straight into the reservation object.
        /// </summary>
        private void comboBoxReferral_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            mRes.Referral = comboBoxReferral.Text;
        }

        /// <summary>
        /// Creates a new touring operator account. Any result other than Abort, Cancel included,
        /// copies the dialog's account name into the box.
        /// </summary>
        private void buttonNewOperator_Click(object sender, System.EventArgs e)
        {
            SulAccountForm formAcc = new SulAccountForm(AccountType.TouringOperator);
            formAcc.ShowDialog(this);
            if (formAcc.DialogResult != DialogResult.Abort)
            {
                textBoxInternationalTouringOperator.Text = formAcc.AccountName;
                AssignValues();
            }
        }

        /// <summary>
        /// Re-charges accommodation after saving the reservation, and asks the user first when room
        /// charges already exist.
        /// </summary>
        private void buttonAddAccom_Click(object sender, System.EventArgs e)
        {
            Boolean foundAccommodation = false;
            // A group member that is not charged to the master room and is not the master itself
            // counts as already having accommodation, because the group is re-charged as a whole.
            if (mRes.CRS_GroupID > 0 && !mRes.ChargeMasterRoom && mRes.Row_ReservationID != mRes.CRS_GroupID) {
                foundAccommodation = true;
            }

            // Otherwise any accommodation transaction in the loaded list that has not been
            // cancelled means existing room charges would be reversed.
            if (!foundAccommodation && mTransList != null) { 
                foreach (SdlTransaction t in mTransList) {
                    if (t.IsAccommodation && !t.IsCancelled) {
                        foundAccommodation = true;
                        break;
                    }
                }
            }

            if (foundAccommodation) { 
                if (MessageBox.Show(this, "This function will reverse and re-charge all room charges.\n\nFor groups all rooms in the group will be re-charged." +
                    "\n\nContinue ?",
                    "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                    return;
                }
            }

            // The reservation must save successfully before charging. The result of doAccomCharges
            // is not checked, so the deposit and last-saved mark are updated either way.
            if (!save(false, true)) return;
            doAccomCharges();

            this.buttonCalculateDeposit_Click(null, null);
            SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);        
        }

        /// <summary>
        /// Only when the unit price box is zero, checks the per-person rates against the guest
        /// counts and asks before going on with a zero rate. Returns false, with the offending box
        /// focused and selected, when the user answers No; otherwise returns true.
        /// </summary>
        private Boolean checkCustomRate() {
            Boolean foundZero = false;
            if (getAmount(textBoxUnitPrice) == 0) {
                try {
                    // If any guest count box does not parse as a whole number, the empty catch
                    // ends all checks and the method returns true.
                    Int32 pax0 = Int32.Parse(textBoxAdults.Text);
                    Int32 pax1 = Int32.Parse(textBoxChild1.Text);
                    Int32 pax2 = Int32.Parse(textBoxChild2.Text);
                    Int32 pax3 = Int32.Parse(textBoxChild3.Text);

                    // The adult rate that applies depends on the adult count: 1 uses the single
                    // rate, 2 the sharing rate, more than 2 the extra-adult rate, and 0 checks
                    // none.
                    if (pax0 == 1) {
                        foundZero = getAmount(textBoxSingleAdultRate) == 0;
                    } else if (pax0 == 2) {
                        foundZero = getAmount(textBoxSharingAdultRate) == 0;
                    } else if (pax0 > 2) {
                        foundZero = getAmount(textBoxExtraAdultRate) == 0;
                    }

                    if (foundZero) {
                        if (MessageBox.Show(this, "Zero rate specified for the number of adults.\n\nDo you want to continue ?",
                            "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                            if (pax0 == 1) {
                                textBoxSingleAdultRate.Focus();
                                textBoxSingleAdultRate.SelectAll();
                            } else if (pax0 == 2) {
                                textBoxSharingAdultRate.Focus();
                                textBoxSharingAdultRate.SelectAll();
                            } else if (pax0 > 2) {
                                textBoxExtraAdultRate.Focus();
                                textBoxExtraAdultRate.SelectAll();
                            }
                            return false;
                        }
                    }

                    // Each child category is checked only when it has at least one child, against
                    // that category's rate box; the labels come from SdlCache.
                    if (pax1 > 0 && getAmount(textBoxChildAge0to7Rate) == 0) {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child1Label + "\n\nDo you want to continue ?",
                            "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                            textBoxChildAge0to7Rate.Focus();
                            textBoxChildAge0to7Rate.SelectAll();
                            return false;
                        }
                    }
                    if (pax2 > 0 && getAmount(textBoxChildAge7to12Rate) == 0) {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child2Label + "\n\nDo you want to continue ?",
                            "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                            textBoxChildAge7to12Rate.Focus();
                            textBoxChildAge7to12Rate.SelectAll();
                            return false;
                        }
                    }
                    if (pax3 > 0 && getAmount(textBoxChildAge13to17) == 0) {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child3Label + "\n\nDo you want to continue ?",
                            "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                            textBoxChildAge13to17.Focus();
                            textBoxChildAge13to17.SelectAll();
                            return false;
                        }
                    }
                } catch {
                }
            }
            return true;
        }

        /// <summary>
        /// Serializes the reservation and asks the server to charge its accommodation. Returns true
        /// only when the call succeeds and no error message comes back.
        /// </summary>
        private Boolean doAccomCharges() { 
            this.Cursor = Cursors.WaitCursor;

            dataBuffer = DataConverter.Serialize(mRes);
            String errMsg;
            // The flags say whether the booked-by name is a guest and whether the pay-by name is
            // an account. The tax, commission-tax and levy settings from SdlCache are passed so
            // the server can apply them to room charges.
            if (SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation1(
                dataBuffer,
                IsGuest(mRes.BookedByName),
                !IsGuest(mRes.PayByName),
                SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,
                SdlDefault.AppConfig.ActiveVenueID,
                SdlDefault.AppConfig.ChannelID, 
                SdlCache.ActiveUser.UserID, 
                SdlCache.GetCommissionTaxPercentage(),
                SdlCache.GetAccommodationTaxPercentage(),
                SdlCache.Levy1Name, SdlCache.Levy2Name, 
                SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
                SdlCache.Levy1RateType, SdlCache.Levy2RateType,
                SdlCache.CurrencySymbol,  
                out errMsg)) {
                // The list is reloaded as soon as the server call returns true, even if an error
                // message is then shown and false returned.
                loadTransactions();

                if (!string.IsNullOrEmpty(errMsg)) {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, errMsg, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                this.Cursor = Cursors.Default;
                return true;
            } else {
                this.Cursor = Cursors.Default;
                return false;
            }
        }
        
        /// <summary>
        /// Reads the text of the given box and applies the string rule below.
        /// </summary>
        private Boolean IsGuest(TextBox pTextBox) {
            return IsGuest(pTextBox.Text);
        }

        /// <summary>
        /// A name counts as a guest when it is null, empty or only whitespace, or exactly
        /// "&lt;Guest&gt;"; the placeholder is compared without trimming.
        /// </summary>
        private Boolean IsGuest(String pAccount) {
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>") {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums the amounts of payment transactions (PaymentTypeID &gt; 0) on one side only:
        /// company-side rows when pOnAccount is true, guest-side rows otherwise. Gives 0 when no
        /// transactions are loaded.
        /// </summary>
        private decimal getTotalPayments(bool pOnAccount) {
            decimal pay = 0;

            if (mTransList != null) {
                foreach (SdlTransaction transaction in mTransList) {
                    if (pOnAccount && !transaction.OnAccount) continue;
                    if (!pOnAccount && transaction.OnAccount) continue;

                    if (transaction.PaymentTypeID > 0) {
                        pay += transaction.Amount;
                    }
                }
            }
            return pay;
        }

        /// <summary>
        /// Opens the payment dialog for this reservation on the side of the selected bill account.
        /// The deposit is recalculated even if the dialog is cancelled.
        /// </summary>
        private void buttonAddPayment_Click(object sender, System.EventArgs e)
        {
            SulPayment frm = new SulPayment(mRes.Row_ReservationID, mRes.DateArrival, isAccountSelected());
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();
            }
            this.buttonCalculateDeposit_Click(null, null);
        }

        /// <summary>
        /// Posts a transaction that brings the balance of the selected side to zero, after asking
        /// the user to confirm.
        /// </summary>
        private void buttonWriteoffBalance_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when the overall balance is zero or the selected side's own balance
            // is zero.
            if (mRes.BalanceTotal == 0)
            {
                return;
            }

            Boolean onAccount = isAccountSelected();

            decimal balance = 0;
            if (onAccount)
            {
                balance = mRes.BalanceCompany;
            }
            else
            {
                balance = mRes.BalanceGuest;
            }

            if (balance == 0)
            {
                return;
            }

            if (MessageBox.Show(this, "Are you sure you want to write off the balance?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            SdlTransaction trans = new SdlTransaction();
            trans.DateEffective = DateTime.Now;
            trans.ChannelID = SdlDefault.AppConfig.ChannelID;
            trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            trans.Row_ReservationID = mRes.Row_ReservationID;
            trans.UserID = SdlCache.ActiveUser.UserID;
            // The write-off is the negated balance, for example a balance of 250.00 gives -250.00,
            // so the side's balance becomes zero.
            trans.Amount = balance * -1;
            trans.OnAccount = onAccount;
            // A positive balance is written off as a credit with expense type 14, a negative one
            // as a debit with expense type 15.
            if (balance > 0)
            {
                trans.Comments = "Write Off Credit";
                trans.ExpenseTypeID = 14;
            }
            else
            {
                trans.Comments = "Write Off Debit";
                trans.ExpenseTypeID = 15;
            }

            dataBuffer = DataConverter.Serialize(trans);
            if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(trans), trans.Row_ReservationID, dataBuffer)) {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();
            }
        }

        /// <summary>
        /// Refetches the transactions and both balances from the server and rebuilds the charges
        /// list; every change in this form ends here.
        /// </summary>
        private void loadTransactions() {
            this.Cursor = Cursors.WaitCursor;

            // The list is cleared first, so a failed load leaves it null and the view shows no
            // rows.
            mTransList = null;
            byte[] buffer = null;
            // With "entire group" checked and a group ID present, the transactions of the whole
            // group are loaded; otherwise only this reservation's.
            if (checkBoxEntireGroup.Checked && mRes.CRS_GroupID > 0) {
                if (SdlDefault.AppConfig.LITE2WEB.LoadGroupResTrans(mRes.CRS_GroupID, ref buffer)) {
                    mTransList = (SdlTransaction[])DataConverter.Deserialize<SdlTransaction[]>(buffer);
                }
            } else {
                if (SdlDefault.AppConfig.LITE2WEB.LoadResTrans(mRes.Row_ReservationID, ref buffer)) {
                    mTransList = (SdlTransaction[])DataConverter.Deserialize<SdlTransaction[]>(buffer);
                }
            }

            decimal guestBalance = 0;
            decimal compBalance = 0;

            // The balances are always worked out for this reservation alone, even when the list
            // shows the whole group.
            SdlDefault.AppConfig.LITE2WEB.CalcReservationBalance(mRes.Row_ReservationID, ref guestBalance, ref compBalance);

            mRes.BalanceGuest = guestBalance;
            mRes.BalanceCompany = compBalance;
            textBoxGuestBalance.Text = mRes.BalanceGuest.ToString("0.00");
            textBoxAccountBalance.Text = mRes.BalanceCompany.ToString("0.00");

            packTransactions();

            this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// True only when an account row is selected and carries a BillAccount in its Tag.
		/// </summary>
		private Boolean isAnySelected()
		{
			if (listViewAccounts.SelectedItems.Count <= 0) return false;
            if (listViewAccounts.SelectedItems[0].Tag == null) return false;
			return true;
		}

		/// <summary>
		/// False when nothing usable is selected, which means the guest side.
		/// </summary>
		private Boolean isAccountSelected()
		{
			if (!isAnySelected()) return false;
			BillAccount pAcc = (BillAccount) listViewAccounts.SelectedItems[0].Tag;
			return pAcc.OnAccount;
		}

		/// <summary>
		/// Falls back to a new BillAccount with empty display text on the guest side, so callers
		/// can always read DisplayText and OnAccount.
		/// </summary>
		private BillAccount getSelectedBillAccount()
		{
			BillAccount pAcc = new BillAccount();
			pAcc.DisplayText = "";
			pAcc.OnAccount = false;

			if (!isAnySelected()) return pAcc;
			pAcc = (BillAccount) listViewAccounts.SelectedItems[0].Tag;
			return pAcc;
		}

        /// <summary>
        /// Fills the charges list from mTransList for the selected bill account and names the
        /// invoice and proforma buttons after it.
        /// </summary>
        private void packTransactions() {
            this.Cursor = Cursors.WaitCursor;
            BillAccount pAccount = getSelectedBillAccount();

            this.buttonInvoiceTrans.Text = "Invoice " + pAccount.DisplayText;
            this.buttonProFormaTrans.Text = "Proforma " + pAccount.DisplayText;

            // BeginUpdate and EndUpdate wrap the refill so the list is redrawn once rather than
            // for each added row.
            this.listViewCharges.BeginUpdate();
            this.listViewCharges.Items.Clear();

            //Load transactions
            if (mTransList != null) {
                foreach (SdlTransaction trans in mTransList) {
                    // Rows are filtered by side only when neither "entire group" nor "display all"
                    // is checked: a company account shows on-account rows and the guest side shows
                    // the rest.
                    if (!checkBoxEntireGroup.Checked && !checkBoxDisplayAllTrans.Checked) {
                        if (pAccount.OnAccount && !trans.OnAccount) {
                            continue;
                        } else if (!pAccount.OnAccount && trans.OnAccount) {
                            continue;
                        }
                    }

                    ListViewItem lstItem = new ListViewItem(trans.DateEffective.ToString("dd MMMM yyyy"));
                    // The bank date is shown only for payments.
                    lstItem.SubItems.Add((trans.PaymentTypeID > 0 ? trans.BankDate.ToString("dd MMMM yyyy") : ""));
                    lstItem.SubItems.Add(trans.Comments);
                    // Company-side rows show the booked-by name; guest-side rows show the text of
                    // the first entry in the accounts list.
                    if (trans.OnAccount) {
                        lstItem.SubItems.Add(mRes.BookedByName);
                    } else {
                        lstItem.SubItems.Add(listViewAccounts.Items[0].Text);
                    }
                    // Invoice numbers of zero or less show as blank, meaning not yet invoiced.
                    lstItem.SubItems.Add((trans.InvoiceID <= 0 ? "" : trans.InvoiceID.ToString()));

                    // Quantity and unit price are only shown for product charges that are not
                    // accommodation.
                    if (trans.ProductID > 0 && !trans.IsAccommodation) {
                        lstItem.SubItems.Add(trans.Quantity.ToString());
                        lstItem.SubItems.Add(trans.UnitPrice.ToString("0.00"));
                    } else {
                        lstItem.SubItems.Add("");
                        lstItem.SubItems.Add("");
                    }
                    lstItem.SubItems.Add(trans.Amount.ToString("0.00"));
                    

                    //Amount less Tax and Levies
                    lstItem.SubItems.Add((trans.Amount - (trans.Tax + trans.LevyTotal)).ToString("0.00"));

                    //Tax
                    lstItem.SubItems.Add(trans.Tax.ToString("0.00"));

                    // Levy columns are filled only for product transactions and left blank for
                    // other rows.
                    if (trans.IsProduct) {
                        //Levies
                        lstItem.SubItems.Add(trans.Levy1Total.ToString("0.00"));
                        lstItem.SubItems.Add(trans.Levy2Total.ToString("0.00"));
                    } else {
                        //Levies
                        lstItem.SubItems.Add("");
                        lstItem.SubItems.Add("");
                    }

                    lstItem.Tag = trans;
                    lstItem.ForeColor = Color.Black;
                    // Colour order matters: products are green, then payments blue, then expenses
                    // orange; anything else stays black.
                    if (trans.IsProduct) {
                        lstItem.ForeColor = Color.Green;
                    } else if (trans.PaymentTypeID > 0) {
                        lstItem.ForeColor = Color.Blue;
                    } else if (trans.ExpenseTypeID > 0) {
                        lstItem.ForeColor = Color.Orange;
                    }

                    this.listViewCharges.Items.Add(lstItem);
               }
           }
           this.listViewCharges.EndUpdate();
           // Refilling clears the selection, so edit and remove are disabled until a row is
           // selected again.
           this.buttonEditTran.Enabled = this.buttonRemoveTran.Enabled = false;
           this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Accommodation can always be charged when the pay-by box names a guest; otherwise only
		/// when a company account is selected. The list is then refiltered for the new selection.
		/// </summary>
		private void listViewAccounts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (IsGuest(textBoxPayBy)) {
                buttonAddAccom.Enabled = true;
            } else {
                buttonAddAccom.Enabled = isAccountSelected();
            }

            packTransactions();
		}

		/// <summary>
		/// Posts a "Commissions Paid" entry for commission accrued but not yet paid.
		/// </summary>
		private void buttonPayComms_Click(object sender, System.EventArgs e)
		{
			decimal comms = 0;
			decimal pays = 0;
			if (mTransList != null)
			{
				foreach (SdlTransaction pTran in mTransList)
				{
					// Paid commissions (expense type 6) are stored as negative amounts, so they
					// are negated here; accrued commissions (expense type 2) are summed as stored.
					if (pTran.ExpenseTypeID == 6)
					{   //THIS IS COMMS PAID
						pays += pTran.Amount * -1;
					}
					else if (pTran.ExpenseTypeID == 2)
					{   //THIS IS COMMS ACCRUED
						comms += pTran.Amount;
					}
				}
			}
			// Nothing is posted when accrued and paid are equal.
			if (comms == pays) return;

			SdlTransaction pTransaction = new SdlTransaction();
			pTransaction.DateEffective = DateTime.Now;
            pTransaction.ChannelID = SdlDefault.AppConfig.ChannelID;
			pTransaction.VenueID = SdlDefault.AppConfig.ActiveVenueID;
			pTransaction.Row_ReservationID = mRes.Row_ReservationID;
			pTransaction.UserID = SdlCache.ActiveUser.UserID;
			// The new entry pays the difference as a negative amount: accrued 300.00 and paid
			// 100.00 give -200.00. It always goes on the company side.
			pTransaction.Amount = (comms - pays) * -1;
			pTransaction.OnAccount = true;
			pTransaction.Comments = "Commissions Paid";
			pTransaction.ExpenseTypeID = 6;

            dataBuffer = DataConverter.Serialize(pTransaction);
            if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(pTransaction), pTransaction.Row_ReservationID, dataBuffer)) {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();
            }
		}

		/// <summary>
		/// Creates a final tax invoice for all uninvoiced transactions on the selected side, after
		/// confirmation. With none to invoice it returns without asking.
		/// </summary>
		private void buttonInvoiceTrans_Click(object sender, System.EventArgs e)
		{
			SdlTransaction[] uTrans = getUninvoicedTransactions();
			if (uTrans == null || uTrans.Length == 0) return;	//No uninvoiced transactionsavailable

			if (MessageBox.Show(this, "This function will create a final tax invoice.\n\nDo you wish to continue ?", "Create Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

			BillAccount pAccount = getSelectedBillAccount();
            doInvoice(pAccount.OnAccount, uTrans);
        }

        /// <summary>
        /// Builds the invoice, addresses it to the company account or to the main contact, saves
        /// it, opens its PDF with the new invoice ID and reloads.
        /// </summary>
        private void doInvoice(bool pOnAccount, SdlTransaction[] pTrans)
        {
            SdlInvoice pInv = new SdlInvoice();
            pInv.DateCreated = DateTime.Now;

            pInv.Row_ReservationID = mRes.Row_ReservationID;
            pInv.Transactions = pTrans;
            pInv.UserID = SdlCache.ActiveUser.UserID;
            pInv.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            pInv.ChannelID = SdlDefault.AppConfig.ChannelID;

            // On-account invoices look up the account ID from the booked-by text; guest invoices
            // use the reservation's main contact.
            if (pOnAccount)
            {
                pInv.AccountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
            }
            else
            {
                pInv.ContactID = mRes.GetMainContact().Row_ContactID;
            }
            // Without a positive account ID or contact ID the invoice is dropped without a
            // message.
            if (pInv.AccountID <= 0 && pInv.ContactID <= 0) return;

            dataBuffer = DataConverter.Serialize(pInv);

            int invoiceID = -1;

            if (SdlDefault.AppConfig.LITE2WEB.SaveInvoice(dataBuffer, ref invoiceID)) {
                new SulPDFApplication(mRes, invoiceID);
                loadTransactions();
            }
        }

        /// <summary>
        /// Produces a proforma PDF of the uninvoiced transactions on the selected side; nothing is
        /// saved and no transaction is marked as invoiced.
        /// </summary>
        private void buttonProFormaTrans_Click(object sender, System.EventArgs e)
        {
            SdlTransaction[] uTrans = getUninvoicedTransactions();
            if (uTrans == null || uTrans.Length == 0) return;	//No uninvoiced transactionsavailable

            BillAccount pAccount = getSelectedBillAccount();

            new SulPDFApplication(mRes, uTrans, pAccount.OnAccount);
        }

        /// <summary>
        /// Uses the side of the selected bill account, the guest side when none is selected.
        /// </summary>
        private SdlTransaction[] getUninvoicedTransactions() {
            return getUninvoicedTransactions(getSelectedBillAccount().OnAccount);
        }

		/// <summary>
		/// Collects transactions with no invoice on the given side. The result is never null and is
		/// empty when nothing is loaded.
		/// </summary>
		private SdlTransaction[] getUninvoicedTransactions(bool pOnAccount)
		{
			List<SdlTransaction> uTrans = new List<SdlTransaction>();
			
			if (mTransList != null)
			{
				foreach (SdlTransaction pTran in mTransList)
				{
					if (pTran.OnInvoice) continue;

					if (pOnAccount && !pTran.OnAccount) continue;
					if (!pOnAccount && pTran.OnAccount) continue;

					uTrans.Add(pTran);
				}
			}
			return uTrans.ToArray();
		}

		/// <summary>
		/// Shows the reservation's invoices; the list is reloaded only if an invoice was voided
		/// there, since voiding frees its transactions.
		/// </summary>
		private void buttonInvoices_Click(object sender, System.EventArgs e)
		{
			SuhInvoices frm = new SuhInvoices(mRes);
			frm.ShowDialog(this);
			if (frm.HasVoided)
			{
                loadTransactions();
			}

		}

        /// <summary>
        /// Toggles the charges list between the size of the rates group box and a large layout over
        /// the guest box. The list is hidden while being moved, and the resize button is pinned 1
        /// pixel inside its top-right corner.
        /// </summary>
        private void buttonResizeTran_Click(object sender, System.EventArgs e)
        {
            listViewCharges.Visible = false;
            mTransViewSmall = !mTransViewSmall;
            if (mTransViewSmall)
            {
                listViewCharges.Top = groupBoxRates.Top;
                listViewCharges.Left = buttonAddAccom.Left;
                listViewCharges.Width = GuestGroupBox.Right - listViewCharges.Left;
                listViewCharges.Height = groupBoxRates.Height;
            }
            else
            {
                listViewCharges.Top = GuestGroupBox.Top;
                listViewCharges.Left = GuestGroupBox.Left;
                listViewCharges.Width = GuestGroupBox.Width;
                listViewCharges.Height = groupBoxRates.Bottom - listViewCharges.Top;
            }

            buttonResizeTran.Top = listViewCharges.Top + 1;
            buttonResizeTran.Left = listViewCharges.Right - (buttonResizeTran.Width + 1);

            listViewCharges.BringToFront();
            buttonResizeTran.BringToFront();
            listViewCharges.Visible = true;
        }

        /// <summary>
        /// Changing "display all" refetches from the server, and the reload repacks the list with
        /// the new filter.
        /// </summary>
        private void checkBoxDisplayAllTrans_CheckedChanged(object sender, EventArgs e) {
            loadTransactions();
        }
	}
}
