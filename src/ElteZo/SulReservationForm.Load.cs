/*
 * Runs the reservation window: its constructors build the form, load a reservation into mRes
 * through AppConfig.LITE2WEB and DataConverter, and can seed a new one from a calendar selection.
 * initialise must run first. It creates the controls and fills the status, contact-text and
 * nationality combo boxes, and LoadIntoResForm later picks items from those lists to match mRes.
 * doFormDisable asks the server whether another user holds the reservation, then locks or unlocks
 * the controls and refreshes the title through doText. Several methods share the dataBuffer
 * scratch field and the mIgnoreEvents flag. mIgnoreEvents stays true until the end of
 * LoadIntoResForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
    public partial class SulReservationForm : System.Windows.Forms.Form
    {
        private SdlTransaction[] mTransList = null;
        private bool mRemarksTextSmall = true;
        private bool mTransViewSmall = true;
        /// <summary>
        /// Starts true and is first cleared as the last step of LoadIntoResForm. LoadContacs sets
        /// it to true only while it rebuilds the contact list.
        /// </summary>
        private bool mIgnoreEvents = true;
        private bool NightsChanged;
        /// <summary>
        /// The reservation being edited. initialise always replaces it with a new or deserialized
        /// SdlReservation, so it is not null once construction has finished. It is also exposed
        /// read-only through Reservation.
        /// </summary>
        public SdlReservation mRes;
        /// <summary>
        /// Filled by getCompanyRateNames and reset to an empty list when that lookup fails.
        /// getCompanyDefaultRateNameID then finds no default and returns -1.
        /// </summary>
        private List<SdlAccount.AccountRateNames> mCompanyRates = new List<SdlAccount.AccountRateNames>();
        private List<SdlReservation.GroupReserStatus> mGroupReservationStatuses;
        /// <summary>
        /// Scratch buffer shared by every LITE2WEB call here. Each caller passes it by ref and
        /// deserializes it straight afterwards, so its contents mean something only right after a
        /// successful call. doFormDisable also reuses it to hold the serialized mRes.
        /// </summary>
        private byte[] dataBuffer;
        /// <summary>
        /// Static, so a value set through CreatedBy is shared by every instance of the form.
        /// </summary>
        private static string mCreatedBy;
        /// <summary>
        /// Holds the ID of the status item that LoadIntoResForm selected. If no item matches, it
        /// keeps its earlier value.
        /// </summary>
        private int mReservationStatusID;
        /// <summary>
        /// True means another user holds this reservation. doFormDisable then makes the form
        /// read-only and doText adds the "Held by another employee" suffix.
        /// </summary>
        private bool mReserExist = false;
        private SulWaitDiag splash;
        /// <summary>
        /// Set to true in LoadIntoResForm once the reservation status has been selected.
        /// </summary>
        private bool mayCheck = false;
        private bool ratePopulated = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GuestGroupBox;
        private System.Windows.Forms.Button buttonAddGuest;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave_Close;
        private System.Windows.Forms.TextBox textBoxWebRef;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFolioNr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxRoom;
        private System.Windows.Forms.DateTimePicker dateTimePickerArival_Date;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelChild2;
        private System.Windows.Forms.TextBox textBoxChild1;
        private System.Windows.Forms.Label labelChild1;
        private System.Windows.Forms.TextBox textBoxAdults;
        private System.Windows.Forms.Label labelAdults;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepartureDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dateTimePickerETD;
        private System.Windows.Forms.DateTimePicker dateTimePickerETA;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxChild3;
        private System.Windows.Forms.Label labelChild3;
        private System.Windows.Forms.TextBox textBoxChild2;
        private System.Windows.Forms.TextBox textBoxNights;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxReMarks;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label labelPmsFolio;
        private System.Windows.Forms.TextBox textBoxPMSFolioNR;
        private System.Windows.Forms.ComboBox comboBoxReservationStatus;
        private System.Windows.Forms.TextBox textBoxGuestBalance;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBoxFolios;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelRateChild2;
        private System.Windows.Forms.Label labelRateChild1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxChildAge13to17;
        private System.Windows.Forms.TextBox textBoxChildAge7to12Rate;
        private System.Windows.Forms.TextBox textBoxChildAge0to7Rate;
        private System.Windows.Forms.TextBox textBoxExtraAdultRate;
        private System.Windows.Forms.TextBox textBoxSharingAdultRate;
        private System.Windows.Forms.TextBox textBoxSingleAdultRate;
        private System.Windows.Forms.Label labelRateChild3;
        private System.Windows.Forms.Button buttonDeleteContact;
        private System.Windows.Forms.Button buttonMoreContactDetails;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateOfBirth;
        private System.Windows.Forms.ComboBox comboBoxNationality;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelContactText2;
        private System.Windows.Forms.Label labelContactText1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxVoucherNr;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxInternationalTouringOperator;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxCreatedBy;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button buttonCancelReservation;
        private System.Windows.Forms.TextBox textBoxdatecreatedOn;
        private System.Windows.Forms.TextBox textBoxUnitPrice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxContacText1;
        private System.Windows.Forms.ComboBox comboBoxContactText2;
        private System.Windows.Forms.TextBox textBoxCRSGroupFolio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.Button buttonGroup;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button WordButton;
        private System.Windows.Forms.TextBox textBoxPayBy;
        private System.Windows.Forms.Button buttonNewBookedByContactPerson;
        private System.Windows.Forms.Button buttonNewBookedBy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonChangePayBy;
        private System.Windows.Forms.Button buttonContactMore;
        private System.Windows.Forms.Button buttonContactChange;
        private System.Windows.Forms.Button buttonMore;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxTelephoneNR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxContactPerson;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxBookedBy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button buttonRemoveTran;
        private System.Windows.Forms.Button buttonEditTran;
        private System.Windows.Forms.Button buttonAddCharge;
        private System.Windows.Forms.ListView listViewCharges;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Button RemSizeButton;
        private System.Windows.Forms.Button buttonChangeOperator;
        private System.Windows.Forms.Button buttonClearOperator;
        private System.Windows.Forms.ComboBox comboBoxReferral;
        private System.Windows.Forms.Button buttonNewOperator;
        private System.Windows.Forms.GroupBox groupBoxAccounts;
        private System.Windows.Forms.ListView listViewAccounts;
        private System.Windows.Forms.Button buttonAddAccom;
        private System.Windows.Forms.Button buttonInvoiceTrans;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeaderTax;
        private System.Windows.Forms.GroupBox groupBoxRates;
        private System.Windows.Forms.Button buttonAddPayment;
        private System.Windows.Forms.Button buttonWriteoffBalance;
        private System.Windows.Forms.TextBox textBoxAccountBalance;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonPayComms;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Button buttonProFormaTrans;
        private System.Windows.Forms.Button buttonInvoices;
        private System.Windows.Forms.ColumnHeader columnHeaderExclTax;
        private System.Windows.Forms.ColumnHeader columnHeaderLevy1;
        private System.Windows.Forms.ColumnHeader columnHeaderLevy2;
        private System.Windows.Forms.Button buttonResizeTran;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.CheckBox checkBoxDisplayAllTrans;
        private System.Windows.Forms.ComboBox comboBoxRate;
        private System.Windows.Forms.CheckBox checkBoxEntireGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonMembersPays;
        private System.Windows.Forms.Button buttonChangeGroupAllocation;
        private System.Windows.Forms.RadioButton radioButtonMasterPays;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox NoMoveCheckBox;
        private System.Windows.Forms.Button buttonHistoryTrans;
        private System.Windows.Forms.Button buttonUnlock;
        private System.Windows.Forms.Button buttonMoreInfo;
        private System.Windows.Forms.Label labelDepositDue;
        private System.Windows.Forms.TextBox textBoxDepositDue;
        private System.Windows.Forms.GroupBox groupBoxDeposits;
        private System.Windows.Forms.Label labelDepositPerc;
        private System.Windows.Forms.TextBox textBoxDepositPerc;
        private System.Windows.Forms.Button buttonCalculateDeposit;
        private System.Windows.Forms.Button SurveyButton;
        private System.Windows.Forms.Button buttonExpenses;

        public List<SdlReservation.GroupReserStatus> GroupReservationStatuses
        {
            get { return mGroupReservationStatuses; }
        }

        public SdlReservation Reservation
        {
            get { return mRes; }
        }

        /// <summary>
        /// Write-only. A value set here applies to all forms because the backing field is static.
        /// </summary>
        public static string CreatedBy
        {
            set
            {
                mCreatedBy = value;
            }
        }
        /// <summary>
        /// mReserExist is set before initialise. Passing true makes doFormDisable skip its server
        /// check and treat the reservation as held.
        /// </summary>
        public SulReservationForm(int pResID, bool pReserExist)
        {
            mReserExist = pReserExist;
            initialise(pResID);
        }

        /// <summary>
        /// Opens the form from a calendar selection. It loads mFolio when that is positive. If no
        /// stored reservation results (Row_ReservationID at or below zero), it seeds room, room
        /// type, dates and folio from calVals. mReserExist is forced to false after initialise.
        /// </summary>
        public SulReservationForm(SuhWhere calVals)
        {
            initialise(calVals.mFolio);
            mReserExist = false;
            if (mRes.Row_ReservationID <= 0)
            {
                mRes.ProductID = calVals.mRmID;
                mRes.ProductTypeID = calVals.mRmTypeID;
                mRes.DateArrival = calVals.mDateArr;
                mRes.DateDeparture = calVals.mDateDep;
                mRes.Row_ReservationID = calVals.mFolio;
                // The type name joins room name and description with " - ", so "12" and "Sea view"
                // give "12 - Sea view".
                mRes.ProductTypeName = calVals.mRmName + " - " + calVals.mRmDesc;
                if (calVals.mContactID > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The contact is added only when LoadContact succeeds and fills dataBuffer.
                    // The cursor is reset either way.
                    if (SdlDefault.AppConfig.LITE2WEB.LoadContact(calVals.mContactID, ref dataBuffer))
                    {
                        SdlContact con = DataConverter.Deserialize<SdlContact>(dataBuffer);
                        mRes.addContact(con);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Creates the controls and fills the lookup combo boxes before mRes exists, then loads the
        /// reservation. Any ID at or below zero, and any failed load, leaves mRes as a blank new
        /// SdlReservation.
        /// </summary>
        private void initialise(int pResID)
        {
            // Zero and negative IDs both fail the pResID > 0 test below, so each yields a new
            // reservation.
            if (pResID == 0)
                pResID = -1;

            // Must come first, because every call after it touches controls that the designer code
            // creates.
            InitializeComponent();

            InitialiseValidationChecking();
            PopulateComboBoxReserVationStatus();
            PopulateContactTextComboBoxes();
            PopuLateNationalityComboBox();
            SetReservationLabelNames();
            resizeRemarks(true);

            // Assigned before the load so that mRes is non-null even when LoadReservation returns
            // false.
            mRes = new SdlReservation();
            if (pResID > 0)
            {
                if (SdlDefault.AppConfig.LITE2WEB.LoadReservation(pResID, ref dataBuffer))
                    mRes = DataConverter.Deserialize<SdlReservation>(dataBuffer);
            }
            // The survey button is made visible only when the active venue has GuestRevuActive
            // set. Otherwise it keeps its designer setting.
            if (SdlDefault.AppConfig.ActiveVenue.GuestRevuActive)
            {
                SurveyButton.Visible = true;
            }
        }

        /// <summary>
        /// Builds the window title. For folio 1234 in group 55 named "Tour", with a main contact
        /// first name A and last name B, and cancelled, the title is "Reservation Details - Folio
        /// #1234 - A B on Group Folio #55 - Tour     (Cancelled)". Only the first status that
        /// applies is appended: cancelled, then no-show, invoiced, held, PMS-locked.
        /// </summary>
        private void doText()
        {
            if (mRes.Row_ReservationID <= 0)
            {
                this.Text = "New Reservation";
                return;
            }
            this.Text = "Reservation Details - Folio #" + mRes.Row_ReservationID.ToString();
            if (mRes.Contacts != null)
            {
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    // The name comes from the contact whose Row_ContactID equals CRSContactID. If
                    // none matches, no name is added.
                    if (mRes.Contacts[i].Row_ContactID == mRes.CRSContactID)
                    {
                        this.Text = this.Text + " - " + mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName;
                        break;
                    }
                }
            }
            if (mRes.CRS_GroupID > 0)
                this.Text = this.Text + " on Group Folio #" + mRes.CRS_GroupID.ToString() + " - " + mRes.GroupName;
            // The five-space gap is added for every saved reservation, even when no status suffix
            // follows.
            this.Text = this.Text + "     ";
            if (!mRes.IsActive)
            {
                this.Text = this.Text + "(Cancelled)";
                return;
            }
            if (mRes.NoShow)
            {
                this.Text = this.Text + "(No Show)";
                return;
            }
            if (mRes.IsInvoiced)
            {
                this.Text = this.Text + "(Invoiced by venue)";
                return;
            }
            if (mReserExist)
            {
                this.Text = this.Text + "(Held by another employee)";
                return;
            }
            if (SdlDefault.AppConfig.IsLockedByPMS(mRes))
            {
                this.Text = this.Text + "(Locked by venue)";
                return;
            }
        }

        /// <summary>
        /// Decides whether the form is editable. If the reservation is not already marked as held,
        /// it asks the server for saved reservations. When another holder is reported, the user may
        /// take the reservation over. Read-only mode applies to invoiced, inactive, PMS-locked or
        /// held reservations, but browsing and closing controls stay usable.
        /// </summary>
        private void doFormDisable()
        {
            if (mRes != null)
            {
                if (!mReserExist)
                {
                    // Serialization runs for new reservations as well, but only saved ones (ID
                    // above zero) are checked with the server.
                    dataBuffer = DataConverter.Serialize(mRes);
                    if (mRes.Row_ReservationID > 0)
                    {
                        string memBy;
                        int v;
                        // Returns whether the reservation is held, plus a message (memBy) and a
                        // value v that is passed back on takeover.
                        mReserExist = AppConfig.LITE2WEB.ReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, out memBy, out v);
                        // The user is asked only when the server returns a message. Otherwise
                        // mReserExist keeps the returned value unchanged.
                        if (!string.IsNullOrEmpty(memBy))
                        {
                            if (mReserExist)
                            {
                                if (System.Windows.Forms.MessageBox.Show(this, memBy, "Semper", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    mReserExist = false;
                                    // On Yes, the reservation stays marked as held only if
                                    // UpdateReservationExist returns false.
                                    mReserExist = !AppConfig.LITE2WEB.UpdateReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, v);
                                }
                            }
                        }
                    }
                }
                if (mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist)
                {
                    // Only the form's direct children are changed. WinForms controls inside a
                    // container follow its Enabled state, so groupBoxAccounts is re-enabled as a
                    // whole below.
                    foreach (Control c in this.Controls)
                        c.Enabled = false;

                    textBoxReMarks.ReadOnly = true;
                    // Group buttons stay usable in read-only mode only when the reservation
                    // belongs to a group (global or local group ID above zero).
                    checkBoxEntireGroup.Enabled = buttonGroup.Enabled = (mRes.CRS_GlobalGroupID > 0 || mRes.CRS_GroupID > 0);
                    // These controls are re-enabled so a locked reservation can still be read,
                    // resized, exported and closed.
                    buttonClose.Enabled = buttonResizeTran.Enabled = RemSizeButton.Enabled = textBoxReMarks.Enabled = groupBoxAccounts.Enabled = listViewCharges.Enabled = WordButton.Enabled = buttonMoreInfo.Enabled = listViewAccounts.Enabled = true;
                }
                else
                {
                    foreach (Control c in this.Controls)
                    {
                        c.Enabled = true;
                    }
                    textBoxReMarks.ReadOnly = false;
                }
                // Unlock is enabled only for an active reservation that came from the PMS and
                // whose arrival date is not PMS-locked. It is hidden on lite channels.
                buttonUnlock.Enabled = !SdlDefault.AppConfig.IsLockedByPMS(mRes.DateArrival) && mRes.FromPMS() && mRes.IsActive;
                buttonUnlock.Visible = !SdlDefault.AppConfig.ActiveChannel.IsLiteChannel;
            }
            // Runs last so the title reflects the mReserExist value worked out above.
            doText();
        }
        /// <summary>
        /// Copies mRes into the controls, stamps venue, channel and creator on new reservations,
        /// then loads rates, contacts and transactions. The combo boxes must already be populated
        /// by initialise. Event suppression is lifted only at the very end, after every control
        /// holds its loaded value.
        /// </summary>
        private void LoadIntoResForm()
        {
            this.Cursor = Cursors.WaitCursor;
            // A negative status ID falls back to the item whose ID is 0. If no item matches,
            // nothing is selected.
            if (mRes.ReservationStatusID >= 0)
            {
                foreach (AppConfig.ComboBoxItem k in comboBoxReservationStatus.Items)
                {
                    if (k.ID == mRes.ReservationStatusID)
                    {
                        comboBoxReservationStatus.SelectedItem = k;
                        mReservationStatusID = k.ID;
                        break;
                    }
                }
            }
            else
            {
                foreach (AppConfig.ComboBoxItem i in comboBoxReservationStatus.Items)
                {
                    if (i.ID == 0)
                    {
                        comboBoxReservationStatus.SelectedItem = i;
                        mReservationStatusID = i.ID;
                        break;
                    }
                }
            }
            mayCheck = true;
            // A new reservation cannot be cancelled yet. It takes the current user as creator and
            // the active venue and channel.
            if (mRes.Row_ReservationID <= 0)
            {
                buttonCancelReservation.Enabled = false;
                textBoxCreatedBy.Text = SdlCache.ActiveUser.DisplayName;
                mRes.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                mRes.ChannelID = SdlDefault.AppConfig.ChannelID;
            }
            else
                buttonCancelReservation.Enabled = true;

            // New reservations show an empty folio box instead of a zero or negative number.
            textBoxFolioNr.Text = mRes.Row_ReservationID > 0 ? mRes.Row_ReservationID.ToString() : "";

            dateTimePickerArival_Date.Value = mRes.DateArrival;
            dateTimePickerDepartureDate.Value = mRes.DateDeparture;
            dateTimePickerETA.Text = mRes.TimeArive;
            dateTimePickerETD.Text = mRes.TimeDepart;
            textBoxRoom.Text = mRes.ProductTypeName;

            textBoxReMarks.Text = mRes.Remarks;
            NoMoveCheckBox.Checked = mRes.NoMove;
            textBoxDepositPerc.Text = mRes.DepositPerc.ToString("0.0");
            // Group-related buttons are usable only when a global or local group ID is above zero.
            checkBoxEntireGroup.Enabled = buttonChangeGroupAllocation.Enabled = buttonGroup.Enabled = (mRes.CRS_GlobalGroupID > 0 || mRes.CRS_GroupID > 0);

            if (mRes.CRS_GroupID > 0)
            {
                // The label is hidden when GroupName is empty. Otherwise it shows "Group Name: "
                // plus the name.
                if (mRes.GroupName == string.Empty)
                    labelGroupName.Visible = false;
                else
                {
                    labelGroupName.Visible = true;
                    labelGroupName.Text = "Group Name: " + mRes.GroupName;
                }
                // The two radio buttons mirror ChargeMasterRoom, and they are set only for
                // reservations on a group folio.
                radioButtonMasterPays.Checked = mRes.ChargeMasterRoom;
                radioButtonMembersPays.Checked = !mRes.ChargeMasterRoom;
            }
            buttonGroup.Visible = (mRes.CRS_GroupID > 0);
            labelContactText1.Text = SdlCache.ContactText1Label + ":";
            labelContactText2.Text = SdlCache.ContactText2Label + ":";
            // New reservations replace the ETA and ETD copied from mRes above with the cached
            // defaults.
            if (mRes.Row_ReservationID <= 0)
            {
                dateTimePickerETA.Text = SdlCache.TimeArrive;
                dateTimePickerETD.Text = SdlCache.TimeDepart;
            }
            // Both contact-text combos match the first contact's text against item display text.
            // If nothing matches, the raw text is typed in, so values outside the list are kept.
            if (mRes.Contacts != null && mRes.Contacts.Length > 0)
            {
                if (comboBoxContacText1.Items != null)
                {
                    foreach (AppConfig.ComboBoxItem k in comboBoxContacText1.Items)
                    {
                        if (mRes.Contacts[0].UserText1 == k.DisplayText)
                        {
                            comboBoxContacText1.SelectedItem = k;
                            break;
                        }
                    }
                }
                if (comboBoxContacText1.SelectedItem == null)
                    comboBoxContacText1.Text = mRes.Contacts[0].UserText1;

                if (comboBoxContactText2.Items != null)
                {
                    foreach (AppConfig.ComboBoxItem k in comboBoxContactText2.Items)
                    {
                        if (mRes.Contacts[0].UserText2 == k.DisplayText)
                        {
                            comboBoxContactText2.SelectedItem = k;
                            break;
                        }
                    }
                }
                if (comboBoxContactText2.SelectedItem == null)
                    comboBoxContactText2.Text = mRes.Contacts[0].UserText2;
            }
            // Same matching as the contact texts: an exact display-text match is selected,
            // otherwise the stored referral is shown as free text.
            if (comboBoxReferral.Items != null)
            {
                foreach (AppConfig.ComboBoxItem k in comboBoxReferral.Items)
                {
                    if (mRes.Referral == k.DisplayText)
                    {
                        comboBoxReferral.SelectedItem = k;
                        break;
                    }
                }
            }
            if (comboBoxReferral.SelectedItem == null)
                comboBoxReferral.Text = mRes.Referral;

            textBoxAdults.Text = mRes.Adults.ToString();
            textBoxChild1.Text = mRes.Child1.ToString();
            textBoxChild2.Text = mRes.Child2.ToString();
            textBoxChild3.Text = mRes.Child3.ToString();
            // Called after the guest counts are written, so those counts are already in their
            // boxes when it runs.
            enableRateBoxes();
            textBoxBookedBy.Text = mRes.BookedByName;
            // Reads textBoxBookedBy, so it must follow the line that fills that box.
            getCompanyRateNames();
            textBoxContactPerson.Text = mRes.BookedByContactPerson;
            textBoxTelephoneNR.Text = mRes.BookedByTell.ToString();
            textBoxPayBy.Text = mRes.PayByName;
            doButtonsEnable();
            textBoxWebRef.Text = mRes.WebResNumber;
            // The PMS folio box is written only when the PMS reservation ID is positive.
            if (mRes.ReservationID > 0)
                textBoxPMSFolioNR.Text = mRes.ReservationID.ToString();
            textBoxInternationalTouringOperator.Text = mRes.InternationalGroundHandler;
            textBoxVoucherNr.Text = mRes.Voucher;
            if (mRes.Row_ReservationID > 0)
                textBoxCreatedBy.Text = mRes.CreatedBy;
            // Uses a two-digit day, the full month name and a two-digit year.
            textBoxdatecreatedOn.Text = mRes.CreatedOn.ToString("dd MMMM yy");
            textBoxCRSGroupFolio.Text = mRes.CRS_GroupID > 0 ? mRes.CRS_GroupID.ToString() : "";
            LoadContacs();
            // applyRate(false) runs first. Then, for a saved reservation with RateNameID -1, the
            // stored per-day prices overwrite the rate boxes with two decimals, so 1250.5 shows as
            // "1250.50".
            applyRate(false);
            if (mRes.Row_ReservationID > 0)
            {
                if (mRes.RateNameID == -1)
                {
                    textBoxSingleAdultRate.Text = mRes.PricePerDaySingle.ToString("0.00");
                    textBoxSharingAdultRate.Text = mRes.PricePerDaySharing.ToString("0.00");
                    textBoxExtraAdultRate.Text = mRes.PricePerDayExtraAdult.ToString("0.00");
                    textBoxUnitPrice.Text = mRes.PricePerDayUnit.ToString("0.00");
                    textBoxChildAge0to7Rate.Text = mRes.PricePerDayChild1.ToString("0.00");
                    textBoxChildAge7to12Rate.Text = mRes.PricePerDayChild2.ToString("0.00");
                    textBoxChildAge13to17.Text = mRes.PricePerDayChild3.ToString("0.00");
                }
            }
            loadTransactions();
            // Cleared only after every control, including transactions, has been filled.
            mIgnoreEvents = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fetches the rate names for the booked-by account, looked up by its display text together
        /// with the active channel, venue and lite flag. It skips the fetch when IsGuest reports
        /// true for the booked-by box. A failed call leaves an empty list, never null.
        /// </summary>
        private void getCompanyRateNames()
        {
            if (IsGuest(textBoxBookedBy))
                return;
            if (SdlDefault.AppConfig.LITE2WEB.GetAccountRateNamesForReser(textBoxBookedBy.Text, SdlDefault.AppConfig.ActiveChannel.ChannelID, SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, ref dataBuffer))
            {
                mCompanyRates = DataConverter.Deserialize<List<SdlAccount.AccountRateNames>>(dataBuffer);
                return;
            }
            mCompanyRates = new List<SdlAccount.AccountRateNames>();
        }

        /// <summary>
        /// Returns the RateNameID of the first entry flagged IsDefault, or -1 when the list is
        /// null, empty or has no default. For entries with IDs 3 (not default), 7 (default) and 9
        /// (default), it returns 7.
        /// </summary>
        private int getCompanyDefaultRateNameID()
        {
            int pID = -1;
            if (mCompanyRates != null && mCompanyRates.Count > 0)
            {
                foreach (var item in mCompanyRates)
                {
                    if (item.IsDefault)
                    {
                        pID = item.RateNameID;
                        break;
                    }
                }
            }
            return pID;
        }

        /// <summary>
        /// Rebuilds the guest list from mRes.Contacts. Sub-item 0 is blank, and sub-items 2 and 3
        /// are first and last name, which loadBillAcounts reads. Tag holds Row_ContactID. A row is
        /// checked when it is the only contact or is the main contact (CRSContactID).
        /// </summary>
        private void LoadContacs()
        {
            listView1.BeginUpdate();
            listView1.Items.Clear();
            ListViewItem lst;
            // The earlier value is restored rather than forced to false, so a call made during
            // LoadIntoResForm leaves suppression on.
            bool igcur = mIgnoreEvents;
            mIgnoreEvents = true;
            if (mRes.Contacts != null)
            {
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    lst = new ListViewItem("");
                    lst.SubItems.Add(mRes.Contacts[i].Title);
                    lst.SubItems.Add(mRes.Contacts[i].FirstName);
                    lst.SubItems.Add(mRes.Contacts[i].LastName);
                    lst.SubItems.Add(mRes.Contacts[i].Email);
                    lst.SubItems.Add(mRes.Contacts[i].TellWork);
                    lst.SubItems.Add(mRes.Contacts[i].Cell);
                    lst.SubItems.Add(mRes.Contacts[i].FaxHome);
                    lst.SubItems.Add(mRes.Contacts[i].IsBlackListed ? "Yes" : "No");
                    lst.SubItems.Add(mRes.Contacts[i].CarReg);
                    lst.Tag = mRes.Contacts[i].Row_ContactID;
                    lst.Checked = mRes.Contacts.Length == 1 || mRes.CRSContactID == mRes.Contacts[i].Row_ContactID;
                    listView1.Items.Add(lst);
                }
            }
            listView1.EndUpdate();
            mIgnoreEvents = igcur;
            // Runs after the list and the flag are restored, in this order: main-contact check,
            // selected-contact display, then remarks.
            checkMainContact();
            showSelectedContact();
            doRemarks();
        }

        /// <summary>
        /// The value stored in each accounts row's Tag. OnAccount is false for the guest row and
        /// true for the booked-by account row.
        /// </summary>
        struct BillAccount
        {
            public Boolean OnAccount;
            public string DisplayText;
        }

        /// <summary>
        /// Lists at most two billing targets. The guest row comes first, and only when exactly one
        /// contact is checked. The booked-by account follows when IsGuest is false for that box. If
        /// pay-by is a guest, row 0 is selected. Otherwise row 1 is selected, but only when both
        /// rows exist.
        /// </summary>
        private void loadBillAcounts()
        {
            listViewAccounts.BeginUpdate();
            listViewAccounts.Items.Clear();
            BillAccount billAccount;
            billAccount = new BillAccount();
            if (listView1.CheckedItems.Count == 1)
            {
                billAccount = new BillAccount();
                billAccount.OnAccount = false;
                billAccount.DisplayText = listView1.CheckedItems[0].SubItems[2].Text + " " + listView1.CheckedItems[0].SubItems[3].Text;
                ListViewItem lst = new ListViewItem(billAccount.DisplayText);
                lst.Tag = billAccount;
                listViewAccounts.Items.Add(lst);
            }
            if (!IsGuest(textBoxBookedBy))
            {
                billAccount = new BillAccount();
                billAccount.OnAccount = true;
                billAccount.DisplayText = textBoxBookedBy.Text;
                ListViewItem lst = new ListViewItem(billAccount.DisplayText);
                lst.Tag = billAccount;
                listViewAccounts.Items.Add(lst);
            }
            if (IsGuest(textBoxPayBy))
            {
                if (listViewAccounts.Items.Count > 0)
                    listViewAccounts.Items[0].Selected = true;
            }
            else
            {
                if (listViewAccounts.Items.Count > 1)
                    listViewAccounts.Items[1].Selected = true;
            }
            listViewAccounts.EndUpdate();
        }

        /// <summary>
        /// Appends each contact's special requirements to the remarks as "First Last requirements",
        /// one per line. Remarks "Late" plus a contact A B needing "Vegetarian" become "Late\r\nA B
        /// Vegetarian". Running it again adds nothing, because the name is now present.
        /// </summary>
        private void doRemarks()
        {
            if (mRes.Contacts != null)
            {
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    // The check is a plain substring test on the full name, so any earlier mention
                    // of that name stops the requirements from being appended.
                    if (mRes.Contacts[i].SpecialRequirements.Trim().Length > 0 && !mRes.Remarks.Contains(mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName))
                    {
                        if (mRes.Remarks.Length > 0)
                            mRes.Remarks = mRes.Remarks + "\r\n";
                        mRes.Remarks += mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName + " " + mRes.Contacts[i].SpecialRequirements;
                    }
                }
            }
            textBoxReMarks.Text = mRes.Remarks;
        }

        /// <summary>
        /// Opens the contact search. If the user aborts, or declines the warning for a blacklisted
        /// contact, nothing changes. Otherwise the contact is added and LoadContacs rebuilds the
        /// list, which also updates the remarks.
        /// </summary>
        private void buttonAddGuest_Click(object sender, EventArgs e)
        {
            SulSearchContactForm frm = new SulSearchContactForm(-1, -1);
            frm.ShowDialog(this);
            if (frm.DialogResult == System.Windows.Forms.DialogResult.Abort) return;
            // Yes is the default button, so pressing Enter continues with a blacklisted contact.
            if (frm.Contact.IsBlackListed && MessageBox.Show(this, "This person is black listed !\n\nDo you wish to continue ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            this.Cursor = Cursors.WaitCursor;
            mRes.addContact(frm.Contact);
            LoadContacs();
            this.Cursor = Cursors.Default;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form closes only when save reports success.
        /// </summary>
        private void buttonSave_Close_Click(object sender, EventArgs e)
        {
            if (save(true, true))
                this.Close();
        }

        /// <summary>
        /// Same save call as Save &amp; Close, but the form stays open whatever the result.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            save(true, true);
        }
    }
}
