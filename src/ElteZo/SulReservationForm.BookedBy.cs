/*
 * Manages the booked-by and pay-by parties, the booked-by contact person and per-guest contact
 * details on the reservation form, and keeps the form's enabled and disabled controls consistent
 * with them. Account changes follow one path: the text boxes are updated, AssignValues copies them
 * into mRes, reloads bill accounts and re-runs doButtonsEnable, and then rates are reapplied or
 * the reservation is saved and transactions are moved through LITE2WEB. Group leaders, where
 * Row_ReservationID equals CRS_GroupID, also push the change to the whole group. The mIgnoreEvents
 * flag is shared with the list view handlers so that checking items in code does not re-enter
 * them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using SuCRSReport;

namespace ElteZo {
public partial class SulReservationForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Fills the two contact-text combos and the referral combo from SdlCache, one item per cached
    /// entry with its name as display text and its ID. A null cache list leaves that combo
    /// unchanged. Existing items are not cleared, so each call appends. BeginUpdate/EndUpdate stop
    /// the combo repainting after every Add.
    /// </summary>
    private void PopulateContactTextComboBoxes()
    {
        comboBoxContacText1.BeginUpdate();

        // Its fields are set without construction, which only compiles for a value type, so each
        // Add stores its own copy and reusing the variable across loops does not alter earlier
        // items.
        SdlDefault.AppConfig.ComboBoxItem item;

        if (SdlCache.ContactText1 != null)
        {
            foreach (SdContactText1 contactText1 in SdlCache.ContactText1)
            {
                item.DisplayText = contactText1.Name;
                item.ID = contactText1.ContactText1ID;
                comboBoxContacText1.Items.Add(item);
            }
        }
        comboBoxContacText1.EndUpdate();

        comboBoxContactText2.BeginUpdate();
        if (SdlCache.ContactText2 != null)
        {
            foreach (SdContactText2 contactText2 in SdlCache.ContactText2)
            {
                item.DisplayText = contactText2.Name;
                item.ID = contactText2.ContactText2ID;
                comboBoxContactText2.Items.Add(item);
            }
        }
        comboBoxContactText2.EndUpdate();

        comboBoxReferral.BeginUpdate();
        if (SdlCache.Referrals != null)
        {
            foreach (SdlReferral referral in SdlCache.Referrals)
            {
                item.DisplayText = referral.Name;
                item.ID = referral.ReferralID;
                comboBoxReferral.Items.Add(item);
            }
        }
        comboBoxReferral.EndUpdate();
    }



    /// <summary>
    /// Registers each text box with SulValidateText, giving a maximum length and an
    /// allowed-character spec. Remarks allow up to 8000 characters from a wide set, guest counts 6
    /// digits, nights 3 digits, and rates and the deposit percentage also allow "." so decimal
    /// values can be typed.
    /// </summary>
    public void InitialiseValidationChecking()
    {
        SdlDefault.SulValidateText.initialise(textBoxReMarks, 8000, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

    SdlDefault.SulValidateText.initialise(textBoxAdults, 6, "0-9", false);
    SdlDefault.SulValidateText.initialise(textBoxChild1, 6, "0-9", false);
    SdlDefault.SulValidateText.initialise(textBoxChild2, 6, "0-9", false);
    SdlDefault.SulValidateText.initialise(textBoxChild3, 6, "0-9", false);

    SdlDefault.SulValidateText.initialise(textBoxChildAge0to7Rate, 12, "0-9,.", false);
    SdlDefault.SulValidateText.initialise(textBoxChildAge7to12Rate, 12, "0-9,.", false);
    SdlDefault.SulValidateText.initialise(textBoxChildAge13to17, 12, "0-9,.", false);

    SdlDefault.SulValidateText.initialise(textBoxExtraAdultRate, 12, "0-9,.", false);

    SdlDefault.SulValidateText.initialise(textBoxNights, 3, "0-9", false);

    SdlDefault.SulValidateText.initialise(textBoxSharingAdultRate, 12, "0-9,.", false);
    SdlDefault.SulValidateText.initialise(textBoxSingleAdultRate, 12, "0-9,.", false);
    SdlDefault.SulValidateText.initialise(textBoxUnitPrice, 12, "0-9,.", false);
    SdlDefault.SulValidateText.initialise(textBoxDepositPerc, 6, "0-9,.", false);

    }


    /// <summary>
    /// Re-evaluates which rate boxes apply each time a guest count is typed. Any exception from the
    /// following cast or assignment is swallowed.
    /// </summary>
    private void textBoxPax_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        enableRateBoxes();

        try
        {
            ((TextBox) sender).Name = ((TextBox) sender).Text;
        }
        catch {}
    }
    

    private void textBoxRate_TextChanged(object sender, System.EventArgs e)
    {
        CheckTextboxes((TextBox) sender);
    }


    /// <summary>
    /// A reservation whose status ID is 5 closes the form before anything is loaded. Lite channels
    /// hide the PMS folio field and narrow the folio group box to 540.
    /// </summary>
    private void ReservationForm_Load(object sender, System.EventArgs e)
    {
        if(mRes != null) if(mRes.ReservationStatusID == 5) {Close(); return;}
        if(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
        {
            labelPmsFolio.Visible = false;
            textBoxPMSFolioNR.Visible = false;
            groupBoxFolios.Width = 540;
        }

        // Loading must come first because the enable/disable pass works on the values loaded from
        // mRes.
        LoadIntoResForm();	// Fill form with data from Res
        doFormDisable(); // Disable/enable form
        // Setting TopMost on and then off brings the form to the front without leaving it always
        // on top.
        TopMost = true;
        TopMost = false;
    }

    
    /// <summary>
    /// Selecting all on entry lets a typed value replace the current rate instead of being appended
    /// to it.
    /// </summary>
    private void textBoxSingleAdultRate_Enter(object sender, System.EventArgs e)
    {
        ((TextBox) sender).SelectAll();
    }


    /// <summary>
    /// Opens the group dialog only when the reservation belongs to a global group or a group. After
    /// the dialog closes, for any result, its statuses are kept in mGroupReservationStatuses and
    /// this form closes.
    /// </summary>
    private void buttonGroup_Click(object sender, System.EventArgs e)
    {
        if(mRes.CRS_GlobalGroupID > 0 | mRes.CRS_GroupID > 0)
        {
            SulGroupForm form = new SulGroupForm(mRes.CRS_GroupID, mRes.CRS_GlobalGroupID, mReserExist);
            form.ShowDialog(this);	
            mGroupReservationStatuses = form.GroupReservationStatuses;
            Close();
            return;
        }
    }

    
    /// <summary>
    /// Only a custom rate, where RateNameID is negative, lets the user enter rates. Each rate box
    /// is enabled only when matching guests exist. For example, adults=2, child1=0 and child2=1
    /// enable unit price, sharing-adult and the 7-to-12 rate, and disable the others. All four
    /// counts are parsed before any box changes, so an empty or non-numeric count throws and leaves
    /// every box as it was.
    /// </summary>
    private void enableRateBoxes()
    {
        if(mRes.RateNameID < 0) // custom rate
        {
            try
            {
                int adults = int.Parse(textBoxAdults.Text);
                int child1 = int.Parse(textBoxChild1.Text);
                int child2 = int.Parse(textBoxChild2.Text);
                int child3 = int.Parse(textBoxChild3.Text);


                textBoxUnitPrice.Enabled = true;
                textBoxSingleAdultRate.Enabled = (adults == 1);
                textBoxSharingAdultRate.Enabled = (adults == 2);
                textBoxExtraAdultRate.Enabled = (adults >= 3);
                textBoxChildAge0to7Rate.Enabled = (child1 > 0);
                textBoxChildAge7to12Rate.Enabled = (child2 > 0);
                textBoxChildAge13to17.Enabled = (child3 > 0);
            }
            catch
            {}
        }
        else
        {
            // A rate chosen from a rate name locks every rate box.
            textBoxUnitPrice.Enabled 
                = textBoxSingleAdultRate.Enabled 
                = textBoxSharingAdultRate.Enabled 
                = textBoxExtraAdultRate.Enabled 
                = textBoxChildAge0to7Rate.Enabled 
                = textBoxChildAge7to12Rate.Enabled 
                = textBoxChildAge13to17.Enabled 
                = false;
        }
    }
    
	
    /// <summary>
    /// Requires a selected guest. The list view row index is used directly as the index into
    /// mRes.Contacts, so both must stay in the same order. The contact is read, given the picker's
    /// date and stored back at the same index.
    /// </summary>
    private void dateTimePicker_Enter(object sender, System.EventArgs e)
    {
        if(listView1.SelectedItems.Count <= 0)
        {
            MessageBox.Show(this, "Please select a guest in the listview first.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        SdlContact info = (SdlContact) mRes.Contacts[listView1.SelectedItems[0].Index];
        info.BirthDate = dateTimePickerDateOfBirth.Value;
        mRes.Contacts[listView1.SelectedItems[0].Index] = info;
    }

    /// <summary>
    /// Ensures one guest is the main contact. If the list has items and none is checked, the first
    /// item is checked and its Tag becomes CRSContactID. The previous mIgnoreEvents value is saved
    /// and restored rather than reset, so a caller that already suppresses events keeps that
    /// suppression while Checked is set in code. Bill accounts are reloaded in every case.
    /// </summary>
    private void checkMainContact()
    {
        bool ignore = mIgnoreEvents;
        mIgnoreEvents = true;
        if(listView1.Items.Count > 0 && listView1.CheckedItems.Count <= 0)
        {
            listView1.Items[0].Checked = true;
            mRes.CRSContactID = (int) listView1.Items[0].Tag;
        }
        
        loadBillAcounts();
        mIgnoreEvents = ignore;
    }

    /// <summary>
    /// Gives the checkboxes single-choice behaviour. The item that raised the event, found by
    /// comparing Tag objects, becomes the main contact, and every other checked item is unchecked
    /// with events suppressed. If the user unchecks the only checked item, nothing stays checked,
    /// and checkMainContact then checks the first item and makes it the main contact.
    /// </summary>
    private void listView1_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
        if(mIgnoreEvents) return;
        mIgnoreEvents = true;

        for(int i = 0; i < listView1.Items.Count; i ++)
        {
            if(listView1.Items[i].Checked)
            {
                if(listView1.Items[i].Tag == e.Item.Tag)
                {
                    mRes.CRSContactID = (int) listView1.Items[i].Tag;
                }
                else
                {
                    listView1.Items[i].Checked = false;
                }
            }
        }
        mIgnoreEvents = false;

        checkMainContact();
    }

	/// <summary>
	/// Copies the chosen nationality into the selected guest's contact and writes it back at the
	/// same index. The two contact-text handlers below do the same for UserText1 and UserText2.
	/// </summary>
	private void comboBoxNationality_SelectionChangeCommitted(object sender, System.EventArgs e)
	{
        if(listView1.SelectedItems.Count <= 0)
        {
            MessageBox.Show(this, "Please select a guest in the listview first.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

		SdlContact info = (SdlContact) mRes.Contacts[listView1.SelectedItems[0].Index];
		info.Nationality = comboBoxNationality.Text; 
        mRes.Contacts[listView1.SelectedItems[0].Index] = info;
	}

	private void comboBoxContacText1_SelectionChangeCommitted(object sender, System.EventArgs e)
	{
        if(listView1.SelectedItems.Count <= 0)
        {
            MessageBox.Show(this, "Please select a guest in the listview first.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

		SdlContact info = (SdlContact) mRes.Contacts[listView1.SelectedItems[0].Index];
		info.UserText1 = comboBoxContacText1.Text; 
        mRes.Contacts[listView1.SelectedItems[0].Index] = info;
	}

	private void comboBoxContactText2_SelectionChangeCommitted(object sender, System.EventArgs e)
	{
        if(listView1.SelectedItems.Count <= 0)
        {
            MessageBox.Show(this, "Please select a guest in the listview first.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

		SdlContact info = (SdlContact) mRes.Contacts[listView1.SelectedItems[0].Index];
		info.UserText2 = comboBoxContactText2.Text; 
        mRes.Contacts[listView1.SelectedItems[0].Index] = info;
	}

	/// <summary>
	/// Unlike the Enter handler, this quietly does nothing when no guest is selected, because the
	/// value also changes when the form itself sets the picker.
	/// </summary>
	private void dateTimePickerDateOfBirth_ValueChanged(object sender, System.EventArgs e)
	{
        if(listView1.SelectedItems.Count <= 0)
        {
            return;
        }

		SdlContact info = (SdlContact) mRes.Contacts[listView1.SelectedItems[0].Index];
		info.BirthDate = dateTimePickerDateOfBirth.Value; 
        mRes.Contacts[listView1.SelectedItems[0].Index] = info;
	}

    /// <summary>
    /// Shows the wait cursor for the whole time the modal Word dialog is open.
    /// </summary>
    private void WordButton_Click(object sender, System.EventArgs e)
    {
        Cursor = Cursors.WaitCursor;

        SulWordApplication form = new SulWordApplication(mRes, null, mTransList, false, false);
        form.ShowDialog(this);

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Refuses the change when the saved reservation has invoiced transactions on the current
    /// booked-by side. The flag passed is true when the booked-by is an account rather than
    /// "&lt;Guest&gt;". Otherwise an account is picked, and OK passes its name, contacts and ID to
    /// changeBookBy.
    /// </summary>
    private void buttonChange_Click(object sender, System.EventArgs e)
    {
		if(mRes.Row_ReservationID > 0 && SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !IsGuest(textBoxBookedBy))) 
		{
			MessageBox.Show(this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Book by",	MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
        SulAccountsSelectForm form = new SulAccountsSelectForm(AccountType.BookedBy);
        form.ShowDialog(this);

        if(form.DialogResult == DialogResult.OK)
        {
            changeBookBy(form.AccountName, form.AccountContacts, form.Row_AccountID);
        }
    }

	/// <summary>
	/// Choosing the same name does nothing, and the user must confirm before anything changes. The
	/// first account contact, if any, fills the contact person and telephone fields.
	/// </summary>
	private void changeBookBy(string pBookBy, ArrayList pContacts, int pAccountID)
	{
		if(textBoxBookedBy.Text == pBookBy) return;
		
		if(MessageBox.Show(this, "This action will reverse all accommodation transactions.\n\nDo you wish to continue ?", "Change Booked By", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
				
		textBoxBookedBy.Text = pBookBy;

		if(pContacts.Count > 0)
		{
			AccountContactsInfo contact = (AccountContactsInfo) pContacts[0];
			textBoxContactPerson.Text = contact.Cname;
			textBoxTelephoneNR.Text = contact.Tell;
		}
		else
		{
			textBoxContactPerson.Text = "";
			textBoxTelephoneNR.Text = "";
		}

		// Pushes the new names into mRes and refreshes bill accounts and button states before the
		// rate is chosen.
		AssignValues();

        // A positive account ID loads that company's rate names and uses its default. A guest or
        // unknown account falls back to the cached default rate name.
        if(pAccountID > 0)
        {
            getCompanyRateNames();
            mRes.RateNameID = getCompanyDefaultRateNameID();
        }
        else
        {
            mRes.RateNameID = SdlCache.DefaultRateNameID;
        }

		applyRate(false);

		// If the new booked-by is an account, the user is asked whether the company pays, but only
		// for a saved reservation whose payer is still the guest. Answering No saves, updates the
		// group when this is the leader, recalculates accommodation and returns with the payer
		// unchanged. In every other account case the payer becomes the account for accommodation
		// only. Going back to "<Guest>" makes the guest pay for all transactions.
		if(!IsGuest(textBoxBookedBy))
		{
			if(mRes.Row_ReservationID > 0 && IsGuest(textBoxPayBy) && MessageBox.Show("Will this company pay for the accommodation ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{		
				if(save(true, false))
				{
					// Equal IDs mark the group leader, so the booked-by and pay-by change is
					// applied to the whole group with the company's default rate.
					if(mRes.Row_ReservationID == mRes.CRS_GroupID)
					{
                        // autoAddNew is off only when an account books and the guest pays.
                        bool autoAddNew = true;
                        if(!IsGuest(textBoxBookedBy) && IsGuest(textBoxPayBy))
                            autoAddNew = false;

                        SdlDefault.AppConfig.LITE2WEB.ChangeGroupBookedByAndPayBy(mRes.CRS_GroupID, SdlCache.ActiveUser.UserID, 
                            textBoxBookedBy.Text, IsGuest(textBoxBookedBy), IsGuest(textBoxPayBy),
                            getCompanyDefaultRateNameID(), SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,
                            SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                            SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType,
                            SdlCache.CurrencySymbol, true, autoAddNew, true);
					}
					doAccomCharges();
				}
				return;
			}
			changePayBy(true, true, true);
		}
		else
		{
			changePayBy(false, false, true);
		}
	}
	
    /// <summary>
    /// Resolves the booked-by account ID from its name, channel and venue, and opens that account
    /// for editing. Only a changed account name on OK is applied: contacts are refreshed, the
    /// company default rate is applied and the reservation is saved. Unlike changeBookBy, there is
    /// no confirmation and no transaction transfer.
    /// </summary>
    private void buttonMore_Click(object sender, System.EventArgs e)
    {
        int accountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
        if(accountID > 0)
        {
            SulAccountForm form = new SulAccountForm(accountID);
            form.ShowDialog(this);
            if(form.DialogResult == DialogResult.OK)
            {
                if(textBoxBookedBy.Text == form.AccountName)
                    return;
                textBoxBookedBy.Text = form.AccountName;
                if(form.AccountContacts.Count > 0)
                {
                    AccountContactsInfo contact = (AccountContactsInfo) form.AccountContacts[0];
                    textBoxContactPerson.Text = contact.Cname;
                    textBoxTelephoneNR.Text = contact.Tell;
                }
                else
                {
                    textBoxContactPerson.Text = "";
                    textBoxTelephoneNR.Text = "";
                }

                AssignValues();

                getCompanyRateNames();
                mRes.RateNameID = getCompanyDefaultRateNameID();

                applyRate(false);
                save(true, false);
            }
        }
    }

    /// <summary>
    /// Uses the same invoice guard as the Change button, but creates a new booked-by account and
    /// passes it to changeBookBy.
    /// </summary>
    private void buttonNewBookedBy_Click(object sender, System.EventArgs e)
    {
		if(mRes.Row_ReservationID > 0 && SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !IsGuest(textBoxBookedBy))) 
		{
			MessageBox.Show(this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Book by",	MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
        SulAccountForm form = new SulAccountForm(AccountType.BookedBy);
        form.ShowDialog(this);

        if(form.DialogResult == DialogResult.OK)
        {
            changeBookBy(form.AccountName, form.AccountContacts, form.Row_AccountID);
        }
    }

    /// <summary>
    /// Lets the user pick another contact of the current booked-by account. Only name and telephone
    /// change, then values are reassigned.
    /// </summary>
    private void buttonContactChange_Click(object sender, System.EventArgs e)
    {
        int accountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
        if(accountID > 0)
        {
            SulAccountContactsSelectForm form = new SulAccountContactsSelectForm(accountID);
            form.ShowDialog(this);
            
            if(form.DialogResult == DialogResult.OK)
            {
                AccountContactsInfo info = (AccountContactsInfo) form.info;
                textBoxContactPerson.Text = info.Cname;
                textBoxTelephoneNR.Text = info.Tell;
                AssignValues();
            }
        }
    }

    /// <summary>
    /// Finds the contact record by account ID and the displayed contact name. If either lookup
    /// returns 0 or less, nothing opens. On OK, the contact person becomes first and last name
    /// joined by a space, with the work telephone.
    /// </summary>
    private void buttonContactMore_Click(object sender, System.EventArgs e)
    {
        int accountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
        if(accountID > 0)
        {
            int contactID = SdlDefault.AppConfig.LITE2WEB.GetAccountContactRowContactID(accountID, textBoxContactPerson.Text);
            if(contactID > 0)
            {
                SulSearchContactForm form = new SulSearchContactForm(contactID, accountID);
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK)
                {				
                    SPMS2CRS.SdlContact info = form.Contact;
                    textBoxContactPerson.Text = info.FirstName + " " + info.LastName;
                    textBoxTelephoneNR.Text = info.TellWork;
                    AssignValues();
                }
            }
        }
    }

	/// <summary>
	/// Opens the contact form with -1 as the contact ID for the current account. A contact with
	/// both names empty clears the fields. Otherwise the name is joined with a space, so "Ann" and
	/// "" give "Ann ".
	/// </summary>
	private void buttonNewBookedByContactPerson_Click(object sender, System.EventArgs e)
	{
        int accountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
        if(accountID > 0)
        {
            SulSearchContactForm form = new SulSearchContactForm( -1, accountID);
			form.ShowDialog(this);

			if(form.DialogResult == DialogResult.OK)
			{
                if(form.Contact.FirstName != "" || form.Contact.LastName != "")
                {
                    textBoxContactPerson.Text = form.Contact.FirstName + " " + form.Contact.LastName;
                    textBoxTelephoneNR.Text = form.Contact.TellWork;
                }
                else
                {
                    textBoxContactPerson.Text = "";
                    textBoxTelephoneNR.Text = "";
                }
			    AssignValues();
			}
        }
	}

	/// <summary>
	/// The invoice guard checks the pay-by side here. When both parties are guests, the payer stays
	/// "&lt;Guest&gt;". Otherwise the payer toggles: a guest payer becomes the booked-by account,
	/// and an account payer becomes "&lt;Guest&gt;". In both cases only accommodation is moved, and
	/// the rate is kept.
	/// </summary>
	private void buttonChangePayBy_Click(object sender, System.EventArgs e)
	{
		if(mRes.Row_ReservationID > 0 && SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mRes.Row_ReservationID, !IsGuest(textBoxPayBy))) 
		{
			MessageBox.Show(this, "There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...", "Change Payment Responsibility",	MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		if(IsGuest(textBoxBookedBy) && IsGuest(textBoxPayBy))
		{
			changePayBy(false, true, false);
		}
		else
		{
			changePayBy(IsGuest(textBoxPayBy), true, false);
		}
	}

	/// <summary>
	/// Sets the payer to the booked-by account or "&lt;Guest&gt;" and copies it into mRes.
	/// Transactions move only after a successful save. Accommodation is recalculated when the
	/// transfer reports success. A group leader then applies the change across the group, passing
	/// pChangeRate and pAccomOnly through, and recalculates again.
	/// </summary>
	private void changePayBy(bool pToAccount, bool pAccomOnly, bool pChangeRate)
	{
		if(pToAccount == true) // to account
		{
			textBoxPayBy.Text = textBoxBookedBy.Text;
		}
		else
		{
			textBoxPayBy.Text = "<Guest>";
		}
		AssignValues();			

		if(save(true, false))
		{
            bool autoAddNew = true;
            if(!IsGuest(textBoxBookedBy) && IsGuest(textBoxPayBy))
                autoAddNew = false;

            if(SdlDefault.AppConfig.LITE2WEB.TransferAllTransactions(mRes.Row_ReservationID, SdlCache.ActiveUser.UserID , pToAccount, pAccomOnly, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlCache.GetCommissionTaxPercentage(), autoAddNew))
		        doAccomCharges();
            if(mRes.Row_ReservationID == mRes.CRS_GroupID)
            {
                SdlDefault.AppConfig.LITE2WEB.ChangeGroupBookedByAndPayBy(mRes.CRS_GroupID, SdlCache.ActiveUser.UserID, 
                    textBoxBookedBy.Text, IsGuest(textBoxBookedBy), IsGuest(textBoxPayBy),getCompanyDefaultRateNameID(), 
                    SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), 
                    SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType,
                    SdlCache.CurrencySymbol, pChangeRate, autoAddNew, pAccomOnly);
                doAccomCharges();
            }
		}
	}
		
	/// <summary>
	/// Works in layers, and later steps override earlier ones. First every direct child control is
	/// enabled, then display-only fields are locked, then the transaction buttons are allowed only
	/// for a saved reservation.
	/// </summary>
	private void doButtonsEnable()
	{
		foreach(object o in Controls)
		{
			((Control)o).Enabled = true;
		}

		textBoxPMSFolioNR.Enabled = textBoxFolioNr.Enabled = false;
		buttonGroup.Enabled = textBoxCRSGroupFolio.Enabled = textBoxWebRef.Enabled = textBoxRoom.Enabled = textBoxCreatedBy.Enabled = textBoxdatecreatedOn.Enabled = 
			textBoxBookedBy.Enabled = textBoxContactPerson.Enabled = textBoxTelephoneNR.Enabled = 
			textBoxPayBy.Enabled = textBoxInternationalTouringOperator.Enabled = 
			textBoxGuestBalance.Enabled = textBoxAccountBalance.Enabled = 
			buttonEditTran.Enabled = buttonRemoveTran.Enabled = false; // fill them with info

		buttonAddAccom.Enabled = buttonAddCharge.Enabled = buttonAddPayment.Enabled = 
			buttonWriteoffBalance.Enabled = 
			buttonPayComms.Enabled  = 
			buttonInvoices.Enabled = 
			buttonProFormaTrans.Enabled = 
			buttonInvoiceTrans.Enabled = mRes.Row_ReservationID > 0;

		

		// A guest booked-by clears the contact fields, so the empty-contact check below also keeps
		// the contact buttons disabled.
		if(IsGuest(textBoxBookedBy)) // new rec or guest 
		{
			buttonNewBookedByContactPerson.Enabled 
				= buttonContactMore.Enabled 
				= buttonContactChange.Enabled 
				= buttonMore.Enabled 
				= false; // disable buttons
			textBoxBookedBy.Text = "<Guest>";
			textBoxContactPerson.Text = "";
			textBoxTelephoneNR.Text = "";
		}
		else
		{
			buttonNewBookedByContactPerson.Enabled 
				= buttonContactMore.Enabled 
				= buttonContactChange.Enabled
				= buttonMore.Enabled 
				= true; // enable buttons
		}

		if(IsGuest(textBoxPayBy)) 
		{
			textBoxPayBy.Text = "<Guest>";
		}

		if(textBoxContactPerson.Text.Trim() == "") // no contact exists
		{
			buttonContactChange.Enabled = buttonContactMore.Enabled = false;
			textBoxContactPerson.Text = "";
			textBoxTelephoneNR.Text = "";
		}
		else
			buttonContactChange.Enabled = buttonContactMore.Enabled = true;
		

		// In a group, only the leader may change booked-by or pay-by. All members lose contact and
		// operator editing. With ChargeMasterRoom set, only the leader may add accommodation.
		if(mRes.CRS_GroupID > 0) // group reservation
		{
			if(mRes.CRS_GroupID != mRes.Row_ReservationID) // not group leader
			{
				buttonChangePayBy.Enabled = buttonChange.Enabled = buttonMore.Enabled = buttonNewBookedBy.Enabled = false;
			}
			
			buttonContactChange.Enabled = buttonContactMore.Enabled = buttonNewBookedByContactPerson.Enabled = buttonNewOperator.Enabled = buttonChangeOperator.Enabled = buttonClearOperator.Enabled = false;

			if(mRes.ChargeMasterRoom == true)
			{
				if(mRes.Row_ReservationID != mRes.CRS_GroupID)
					buttonAddAccom.Enabled = false;
			}
		}
		
		
		// Overrides the earlier disable of buttonGroup whenever the reservation belongs to any
		// group.
		buttonGroup.Enabled = mRes.CRS_GlobalGroupID > 0 || mRes.CRS_GroupID > 0;
		buttonUnlock.Enabled = !SdlDefault.AppConfig.IsLockedByPMS(mRes.DateArrival) && mRes.FromPMS() && mRes.IsActive;
		buttonUnlock.Visible = !SdlDefault.AppConfig.ActiveChannel.IsLiteChannel;
		
		
		// Travel-agent reservations are read-only apart from a fixed set of payment, invoice,
		// sizing and viewing controls. Only admins may still change the status.
		if(mRes.ReservationStatusID == ReservationStatus.TravelAgent)
		{
			foreach(object o in Controls)
			{
				((Control)o).Enabled = false;
			}

			buttonAddPayment.Enabled = buttonWriteoffBalance.Enabled = buttonPayComms.Enabled = buttonInvoices.Enabled = buttonProFormaTrans.Enabled  = buttonInvoiceTrans.Enabled = 
				buttonClose.Enabled = buttonResizeTran.Enabled = RemSizeButton.Enabled = groupBoxAccounts.Enabled  = listViewCharges.Enabled = WordButton.Enabled = buttonMoreInfo.Enabled = listViewAccounts.Enabled = true;


			if(SdlCache.ActiveUser.HasAdminRights)
			{
				comboBoxReservationStatus.Enabled = true;
			}


		}
	}

	/// <summary>
	/// Copies the party text boxes into mRes and marks the reservation with SetLastSaved. Bill
	/// accounts and button states are then rebuilt, and doButtonsEnable may rewrite guest and empty
	/// fields in the boxes.
	/// </summary>
	private void AssignValues()
	{
		mRes.BookedByName = textBoxBookedBy.Text;
		mRes.BookedByContactPerson = textBoxContactPerson.Text;
		mRes.BookedByTell = textBoxTelephoneNR.Text;

		mRes.PayByName = textBoxPayBy.Text;
		mRes.InternationalGroundHandler = textBoxInternationalTouringOperator.Text;
		SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);

		loadBillAcounts();
		doButtonsEnable();
	}



	/// <summary>
	/// Does nothing while the reservation is invoiced, inactive, locked by the PMS, in the
	/// mReserExist state or with a travel agent. Otherwise any selection allows removal, and
	/// editing needs exactly one selected transaction that is not accommodation.
	/// </summary>
	private void listViewCharges_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if(mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist || mRes.ReservationStatusID == ReservationStatus.TravelAgent) return;
		
		buttonRemoveTran.Enabled = listViewCharges.SelectedItems.Count > 0;
		buttonEditTran.Enabled = listViewCharges.SelectedItems.Count == 1;
                
		if(listViewCharges.SelectedItems.Count == 1) 
		{
			SdlTransaction rec = (SdlTransaction) listViewCharges.SelectedItems[0].Tag;
			buttonEditTran.Enabled = !rec.IsAccommodation;
		}
	}
}
}
