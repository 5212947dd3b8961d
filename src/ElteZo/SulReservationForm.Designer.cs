using SdlDefault;

namespace ElteZo
{
    partial class SulReservationForm
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxFolios = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFolioNr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxWebRef = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxCRSGroupFolio = new System.Windows.Forms.TextBox();
            this.labelPmsFolio = new System.Windows.Forms.Label();
            this.textBoxPMSFolioNR = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxCreatedBy = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxdatecreatedOn = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonMasterPays = new System.Windows.Forms.RadioButton();
            this.radioButtonMembersPays = new System.Windows.Forms.RadioButton();
            this.buttonChangeGroupAllocation = new System.Windows.Forms.Button();
            this.buttonGroup = new System.Windows.Forms.Button();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.WordButton = new System.Windows.Forms.Button();
            this.buttonMoreInfo = new System.Windows.Forms.Button();
            this.SurveyButton = new System.Windows.Forms.Button();
            this.buttonUnlock = new System.Windows.Forms.Button();
            this.GuestGroupBox = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.buttonAddGuest = new System.Windows.Forms.Button();
            this.buttonMoreContactDetails = new System.Windows.Forms.Button();
            this.buttonDeleteContact = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.dateTimePickerDateOfBirth = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBoxNationality = new System.Windows.Forms.ComboBox();
            this.labelContactText1 = new System.Windows.Forms.Label();
            this.comboBoxContacText1 = new System.Windows.Forms.ComboBox();
            this.labelContactText2 = new System.Windows.Forms.Label();
            this.comboBoxContactText2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxRoom = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBoxReservationStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePickerArival_Date = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePickerDepartureDate = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxNights = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePickerETA = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dateTimePickerETD = new System.Windows.Forms.DateTimePicker();
            this.NoMoveCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelAdults = new System.Windows.Forms.Label();
            this.textBoxAdults = new System.Windows.Forms.TextBox();
            this.labelChild1 = new System.Windows.Forms.Label();
            this.textBoxChild1 = new System.Windows.Forms.TextBox();
            this.labelChild2 = new System.Windows.Forms.Label();
            this.textBoxChild2 = new System.Windows.Forms.TextBox();
            this.labelChild3 = new System.Windows.Forms.Label();
            this.textBoxChild3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxVoucherNr = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBoxReferral = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxBookedBy = new System.Windows.Forms.TextBox();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonNewBookedBy = new System.Windows.Forms.Button();
            this.buttonMore = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxContactPerson = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxTelephoneNR = new System.Windows.Forms.TextBox();
            this.buttonContactChange = new System.Windows.Forms.Button();
            this.buttonNewBookedByContactPerson = new System.Windows.Forms.Button();
            this.buttonContactMore = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPayBy = new System.Windows.Forms.TextBox();
            this.buttonChangePayBy = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxInternationalTouringOperator = new System.Windows.Forms.TextBox();
            this.buttonChangeOperator = new System.Windows.Forms.Button();
            this.buttonNewOperator = new System.Windows.Forms.Button();
            this.buttonClearOperator = new System.Windows.Forms.Button();
            this.checkBoxDisplayAllTrans = new System.Windows.Forms.CheckBox();
            this.checkBoxEntireGroup = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxGuestBalance = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAccountBalance = new System.Windows.Forms.TextBox();
            this.listViewCharges = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderExclTax = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTax = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLevy1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLevy2 = new System.Windows.Forms.ColumnHeader();
            this.buttonResizeTran = new System.Windows.Forms.Button();
            this.buttonAddAccom = new System.Windows.Forms.Button();
            this.buttonAddCharge = new System.Windows.Forms.Button();
            this.buttonAddPayment = new System.Windows.Forms.Button();
            this.buttonEditTran = new System.Windows.Forms.Button();
            this.buttonRemoveTran = new System.Windows.Forms.Button();
            this.buttonWriteoffBalance = new System.Windows.Forms.Button();
            this.buttonPayComms = new System.Windows.Forms.Button();
            this.buttonHistoryTrans = new System.Windows.Forms.Button();
            this.buttonExpenses = new System.Windows.Forms.Button();
            this.textBoxReMarks = new System.Windows.Forms.TextBox();
            this.RemSizeButton = new System.Windows.Forms.Button();
            this.groupBoxRates = new System.Windows.Forms.GroupBox();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxSingleAdultRate = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxSharingAdultRate = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxExtraAdultRate = new System.Windows.Forms.TextBox();
            this.labelRateChild1 = new System.Windows.Forms.Label();
            this.textBoxChildAge0to7Rate = new System.Windows.Forms.TextBox();
            this.labelRateChild2 = new System.Windows.Forms.Label();
            this.textBoxChildAge7to12Rate = new System.Windows.Forms.TextBox();
            this.labelRateChild3 = new System.Windows.Forms.Label();
            this.textBoxChildAge13to17 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxUnitPrice = new System.Windows.Forms.TextBox();
            this.groupBoxAccounts = new System.Windows.Forms.GroupBox();
            this.listViewAccounts = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.buttonInvoices = new System.Windows.Forms.Button();
            this.buttonCancelReservation = new System.Windows.Forms.Button();
            this.buttonInvoiceTrans = new System.Windows.Forms.Button();
            this.buttonProFormaTrans = new System.Windows.Forms.Button();
            this.groupBoxDeposits = new System.Windows.Forms.GroupBox();
            this.labelDepositPerc = new System.Windows.Forms.Label();
            this.textBoxDepositPerc = new System.Windows.Forms.TextBox();
            this.buttonCalculateDeposit = new System.Windows.Forms.Button();
            this.labelDepositDue = new System.Windows.Forms.Label();
            this.textBoxDepositDue = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSave_Close = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxFolios.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GuestGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxRates.SuspendLayout();
            this.groupBoxAccounts.SuspendLayout();
            this.groupBoxDeposits.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFolios
            // 
            this.groupBoxFolios.Controls.Add(this.label1);
            this.groupBoxFolios.Controls.Add(this.textBoxFolioNr);
            this.groupBoxFolios.Controls.Add(this.label2);
            this.groupBoxFolios.Controls.Add(this.textBoxWebRef);
            this.groupBoxFolios.Controls.Add(this.label9);
            this.groupBoxFolios.Controls.Add(this.textBoxCRSGroupFolio);
            this.groupBoxFolios.Controls.Add(this.labelPmsFolio);
            this.groupBoxFolios.Controls.Add(this.textBoxPMSFolioNR);
            this.groupBoxFolios.Controls.Add(this.label36);
            this.groupBoxFolios.Controls.Add(this.textBoxCreatedBy);
            this.groupBoxFolios.Controls.Add(this.label37);
            this.groupBoxFolios.Controls.Add(this.textBoxdatecreatedOn);
            this.groupBoxFolios.Location = new System.Drawing.Point(8, 4);
            this.groupBoxFolios.Name = "groupBoxFolios";
            this.groupBoxFolios.Size = new System.Drawing.Size(640, 68);
            this.groupBoxFolios.TabIndex = 0;
            this.groupBoxFolios.Text = "Reservation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Folio :";
            // 
            // textBoxFolioNr
            // 
            this.textBoxFolioNr.ReadOnly = true;
            this.textBoxFolioNr.Location = new System.Drawing.Point(80, 17);
            this.textBoxFolioNr.Name = "textBoxFolioNr";
            this.textBoxFolioNr.Size = new System.Drawing.Size(80, 20);
            this.textBoxFolioNr.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 20);
            this.label2.Name = "label2";
            this.label2.Text = "Web ref :";
            // 
            // textBoxWebRef
            // 
            this.textBoxWebRef.ReadOnly = true;
            this.textBoxWebRef.Location = new System.Drawing.Point(230, 17);
            this.textBoxWebRef.Name = "textBoxWebRef";
            this.textBoxWebRef.Size = new System.Drawing.Size(100, 20);
            this.textBoxWebRef.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(340, 20);
            this.label9.Name = "label9";
            this.label9.Text = "Group folio :";
            // 
            // textBoxCRSGroupFolio
            // 
            this.textBoxCRSGroupFolio.ReadOnly = true;
            this.textBoxCRSGroupFolio.Location = new System.Drawing.Point(420, 17);
            this.textBoxCRSGroupFolio.Name = "textBoxCRSGroupFolio";
            this.textBoxCRSGroupFolio.Size = new System.Drawing.Size(100, 20);
            this.textBoxCRSGroupFolio.TabIndex = 2;
            // 
            // labelPmsFolio
            // 
            this.labelPmsFolio.AutoSize = true;
            this.labelPmsFolio.Location = new System.Drawing.Point(548, 14);
            this.labelPmsFolio.Name = "labelPmsFolio";
            this.labelPmsFolio.Text = "PMS folio :";
            // 
            // textBoxPMSFolioNR
            // 
            this.textBoxPMSFolioNR.ReadOnly = true;
            this.textBoxPMSFolioNR.Location = new System.Drawing.Point(548, 36);
            this.textBoxPMSFolioNR.Name = "textBoxPMSFolioNR";
            this.textBoxPMSFolioNR.Size = new System.Drawing.Size(84, 20);
            this.textBoxPMSFolioNR.TabIndex = 3;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 44);
            this.label36.Name = "label36";
            this.label36.Text = "Created by :";
            // 
            // textBoxCreatedBy
            // 
            this.textBoxCreatedBy.ReadOnly = true;
            this.textBoxCreatedBy.Location = new System.Drawing.Point(80, 41);
            this.textBoxCreatedBy.Name = "textBoxCreatedBy";
            this.textBoxCreatedBy.Size = new System.Drawing.Size(170, 20);
            this.textBoxCreatedBy.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(260, 44);
            this.label37.Name = "label37";
            this.label37.Text = "Created on :";
            // 
            // textBoxdatecreatedOn
            // 
            this.textBoxdatecreatedOn.ReadOnly = true;
            this.textBoxdatecreatedOn.Location = new System.Drawing.Point(340, 41);
            this.textBoxdatecreatedOn.Name = "textBoxdatecreatedOn";
            this.textBoxdatecreatedOn.Size = new System.Drawing.Size(180, 20);
            this.textBoxdatecreatedOn.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonMasterPays);
            this.groupBox1.Controls.Add(this.radioButtonMembersPays);
            this.groupBox1.Controls.Add(this.buttonChangeGroupAllocation);
            this.groupBox1.Location = new System.Drawing.Point(656, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 68);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Group payment";
            // 
            // radioButtonMasterPays
            // 
            this.radioButtonMasterPays.Location = new System.Drawing.Point(8, 18);
            this.radioButtonMasterPays.Name = "radioButtonMasterPays";
            this.radioButtonMasterPays.Size = new System.Drawing.Size(110, 20);
            this.radioButtonMasterPays.TabIndex = 0;
            this.radioButtonMasterPays.Text = "Master pays";
            // 
            // radioButtonMembersPays
            // 
            this.radioButtonMembersPays.Location = new System.Drawing.Point(8, 42);
            this.radioButtonMembersPays.Name = "radioButtonMembersPays";
            this.radioButtonMembersPays.Size = new System.Drawing.Size(110, 20);
            this.radioButtonMembersPays.TabIndex = 1;
            this.radioButtonMembersPays.Text = "Members pay";
            // 
            // buttonChangeGroupAllocation
            // 
            this.buttonChangeGroupAllocation.Location = new System.Drawing.Point(124, 28);
            this.buttonChangeGroupAllocation.Name = "buttonChangeGroupAllocation";
            this.buttonChangeGroupAllocation.Size = new System.Drawing.Size(100, 24);
            this.buttonChangeGroupAllocation.TabIndex = 2;
            this.buttonChangeGroupAllocation.Text = "Change";
            this.buttonChangeGroupAllocation.UseVisualStyleBackColor = true;
            this.buttonChangeGroupAllocation.Click += new System.EventHandler(this.buttonChangeGroupAllocation_Click);
            // 
            // buttonGroup
            // 
            this.buttonGroup.Location = new System.Drawing.Point(896, 8);
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Size = new System.Drawing.Size(96, 24);
            this.buttonGroup.TabIndex = 2;
            this.buttonGroup.Text = "Open group";
            this.buttonGroup.UseVisualStyleBackColor = true;
            this.buttonGroup.Click += new System.EventHandler(this.buttonGroup_Click);
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoSize = true;
            this.labelGroupName.Location = new System.Drawing.Point(896, 44);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Text = "Group Name :";
            // 
            // WordButton
            // 
            this.WordButton.Location = new System.Drawing.Point(998, 8);
            this.WordButton.Name = "WordButton";
            this.WordButton.Size = new System.Drawing.Size(94, 24);
            this.WordButton.TabIndex = 3;
            this.WordButton.Text = "Letters";
            this.WordButton.UseVisualStyleBackColor = true;
            this.WordButton.Click += new System.EventHandler(this.WordButton_Click);
            // 
            // buttonMoreInfo
            // 
            this.buttonMoreInfo.Location = new System.Drawing.Point(1098, 8);
            this.buttonMoreInfo.Name = "buttonMoreInfo";
            this.buttonMoreInfo.Size = new System.Drawing.Size(94, 24);
            this.buttonMoreInfo.TabIndex = 4;
            this.buttonMoreInfo.Text = "Extra info";
            this.buttonMoreInfo.UseVisualStyleBackColor = true;
            this.buttonMoreInfo.Click += new System.EventHandler(this.buttonMoreInfo_Click);
            // 
            // SurveyButton
            // 
            this.SurveyButton.Visible = false;
            this.SurveyButton.Location = new System.Drawing.Point(998, 38);
            this.SurveyButton.Name = "SurveyButton";
            this.SurveyButton.Size = new System.Drawing.Size(94, 24);
            this.SurveyButton.TabIndex = 5;
            this.SurveyButton.Text = "Survey";
            this.SurveyButton.UseVisualStyleBackColor = true;
            this.SurveyButton.Click += new System.EventHandler(this.SurveyButton_Click);
            // 
            // buttonUnlock
            // 
            this.buttonUnlock.Location = new System.Drawing.Point(1098, 38);
            this.buttonUnlock.Name = "buttonUnlock";
            this.buttonUnlock.Size = new System.Drawing.Size(94, 24);
            this.buttonUnlock.TabIndex = 6;
            this.buttonUnlock.Text = "Unlock";
            this.buttonUnlock.UseVisualStyleBackColor = true;
            this.buttonUnlock.Click += new System.EventHandler(this.buttonUnlock_Click);
            // 
            // GuestGroupBox
            // 
            this.GuestGroupBox.Controls.Add(this.listView1);
            this.GuestGroupBox.Controls.Add(this.buttonAddGuest);
            this.GuestGroupBox.Controls.Add(this.buttonMoreContactDetails);
            this.GuestGroupBox.Controls.Add(this.buttonDeleteContact);
            this.GuestGroupBox.Controls.Add(this.label26);
            this.GuestGroupBox.Controls.Add(this.dateTimePickerDateOfBirth);
            this.GuestGroupBox.Controls.Add(this.label28);
            this.GuestGroupBox.Controls.Add(this.comboBoxNationality);
            this.GuestGroupBox.Controls.Add(this.labelContactText1);
            this.GuestGroupBox.Controls.Add(this.comboBoxContacText1);
            this.GuestGroupBox.Controls.Add(this.labelContactText2);
            this.GuestGroupBox.Controls.Add(this.comboBoxContactText2);
            this.GuestGroupBox.Location = new System.Drawing.Point(8, 76);
            this.GuestGroupBox.Name = "GuestGroupBox";
            this.GuestGroupBox.Size = new System.Drawing.Size(640, 230);
            this.GuestGroupBox.TabIndex = 7;
            this.GuestGroupBox.Text = "Guests";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView1.CheckBoxes = true;
            this.listView1.MultiSelect = false;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Location = new System.Drawing.Point(8, 18);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(540, 140);
            this.listView1.TabIndex = 0;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Main";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Title";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "First name";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Last name";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Email";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tell (work)";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Cell";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Fax";
            this.columnHeader8.Width = 70;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Black listed";
            this.columnHeader9.Width = 70;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Car reg.";
            this.columnHeader10.Width = 70;
            // 
            // buttonAddGuest
            // 
            this.buttonAddGuest.Location = new System.Drawing.Point(556, 18);
            this.buttonAddGuest.Name = "buttonAddGuest";
            this.buttonAddGuest.Size = new System.Drawing.Size(76, 24);
            this.buttonAddGuest.TabIndex = 1;
            this.buttonAddGuest.Text = "Add";
            this.buttonAddGuest.UseVisualStyleBackColor = true;
            this.buttonAddGuest.Click += new System.EventHandler(this.buttonAddGuest_Click);
            // 
            // buttonMoreContactDetails
            // 
            this.buttonMoreContactDetails.Location = new System.Drawing.Point(556, 48);
            this.buttonMoreContactDetails.Name = "buttonMoreContactDetails";
            this.buttonMoreContactDetails.Size = new System.Drawing.Size(76, 24);
            this.buttonMoreContactDetails.TabIndex = 2;
            this.buttonMoreContactDetails.Text = "Edit";
            this.buttonMoreContactDetails.UseVisualStyleBackColor = true;
            this.buttonMoreContactDetails.Click += new System.EventHandler(this.buttonMoreContactDetails_Click);
            // 
            // buttonDeleteContact
            // 
            this.buttonDeleteContact.Location = new System.Drawing.Point(556, 78);
            this.buttonDeleteContact.Name = "buttonDeleteContact";
            this.buttonDeleteContact.Size = new System.Drawing.Size(76, 24);
            this.buttonDeleteContact.TabIndex = 3;
            this.buttonDeleteContact.Text = "Delete";
            this.buttonDeleteContact.UseVisualStyleBackColor = true;
            this.buttonDeleteContact.Click += new System.EventHandler(this.buttonDeleteContact_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 169);
            this.label26.Name = "label26";
            this.label26.Text = "Date of birth :";
            // 
            // dateTimePickerDateOfBirth
            // 
            this.dateTimePickerDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateOfBirth.ShowCheckBox = true;
            this.dateTimePickerDateOfBirth.Location = new System.Drawing.Point(100, 166);
            this.dateTimePickerDateOfBirth.Name = "dateTimePickerDateOfBirth";
            this.dateTimePickerDateOfBirth.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerDateOfBirth.TabIndex = 4;
            this.dateTimePickerDateOfBirth.Enter += new System.EventHandler(this.dateTimePicker_Enter);
            this.dateTimePickerDateOfBirth.ValueChanged += new System.EventHandler(this.dateTimePickerDateOfBirth_ValueChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(240, 169);
            this.label28.Name = "label28";
            this.label28.Text = "Nationality :";
            // 
            // comboBoxNationality
            // 
            this.comboBoxNationality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNationality.Location = new System.Drawing.Point(320, 166);
            this.comboBoxNationality.Name = "comboBoxNationality";
            this.comboBoxNationality.Size = new System.Drawing.Size(180, 21);
            this.comboBoxNationality.TabIndex = 5;
            this.comboBoxNationality.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNationality_SelectionChangeCommitted);
            // 
            // labelContactText1
            // 
            this.labelContactText1.AutoSize = true;
            this.labelContactText1.Location = new System.Drawing.Point(8, 199);
            this.labelContactText1.Name = "labelContactText1";
            this.labelContactText1.Text = "Text 1 :";
            // 
            // comboBoxContacText1
            // 
            this.comboBoxContacText1.Location = new System.Drawing.Point(100, 196);
            this.comboBoxContacText1.Name = "comboBoxContacText1";
            this.comboBoxContacText1.Size = new System.Drawing.Size(130, 21);
            this.comboBoxContacText1.TabIndex = 6;
            this.comboBoxContacText1.SelectionChangeCommitted += new System.EventHandler(this.comboBoxContacText1_SelectionChangeCommitted);
            // 
            // labelContactText2
            // 
            this.labelContactText2.AutoSize = true;
            this.labelContactText2.Location = new System.Drawing.Point(240, 199);
            this.labelContactText2.Name = "labelContactText2";
            this.labelContactText2.Text = "Text 2 :";
            // 
            // comboBoxContactText2
            // 
            this.comboBoxContactText2.Location = new System.Drawing.Point(320, 196);
            this.comboBoxContactText2.Name = "comboBoxContactText2";
            this.comboBoxContactText2.Size = new System.Drawing.Size(180, 21);
            this.comboBoxContactText2.TabIndex = 7;
            this.comboBoxContactText2.SelectionChangeCommitted += new System.EventHandler(this.comboBoxContactText2_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(656, 83);
            this.label3.Name = "label3";
            this.label3.Text = "Room :";
            // 
            // textBoxRoom
            // 
            this.textBoxRoom.ReadOnly = true;
            this.textBoxRoom.Location = new System.Drawing.Point(740, 80);
            this.textBoxRoom.Name = "textBoxRoom";
            this.textBoxRoom.Size = new System.Drawing.Size(200, 20);
            this.textBoxRoom.TabIndex = 8;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(950, 83);
            this.label32.Name = "label32";
            this.label32.Text = "Status :";
            // 
            // comboBoxReservationStatus
            // 
            this.comboBoxReservationStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReservationStatus.Location = new System.Drawing.Point(1010, 80);
            this.comboBoxReservationStatus.Name = "comboBoxReservationStatus";
            this.comboBoxReservationStatus.Size = new System.Drawing.Size(180, 21);
            this.comboBoxReservationStatus.TabIndex = 9;
            this.comboBoxReservationStatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxReservationStatus_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(656, 109);
            this.label6.Name = "label6";
            this.label6.Text = "Arrival :";
            // 
            // dateTimePickerArival_Date
            // 
            this.dateTimePickerArival_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerArival_Date.Location = new System.Drawing.Point(740, 106);
            this.dateTimePickerArival_Date.Name = "dateTimePickerArival_Date";
            this.dateTimePickerArival_Date.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerArival_Date.TabIndex = 10;
            this.dateTimePickerArival_Date.ValueChanged += new System.EventHandler(this.dateTimePickerArival_Date_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(880, 109);
            this.label7.Name = "label7";
            this.label7.Text = "Departure :";
            // 
            // dateTimePickerDepartureDate
            // 
            this.dateTimePickerDepartureDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDepartureDate.Location = new System.Drawing.Point(950, 106);
            this.dateTimePickerDepartureDate.Name = "dateTimePickerDepartureDate";
            this.dateTimePickerDepartureDate.Size = new System.Drawing.Size(130, 20);
            this.dateTimePickerDepartureDate.TabIndex = 11;
            this.dateTimePickerDepartureDate.ValueChanged += new System.EventHandler(this.dateTimePickerDepartureDate_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1090, 109);
            this.label14.Name = "label14";
            this.label14.Text = "Nights :";
            // 
            // textBoxNights
            // 
            this.textBoxNights.Location = new System.Drawing.Point(1140, 106);
            this.textBoxNights.Name = "textBoxNights";
            this.textBoxNights.Size = new System.Drawing.Size(50, 20);
            this.textBoxNights.TabIndex = 12;
            this.textBoxNights.Leave += new System.EventHandler(this.textBoxNights_Leave);
            this.textBoxNights.TextChanged += new System.EventHandler(this.textBoxNights_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(656, 135);
            this.label12.Name = "label12";
            this.label12.Text = "ETA :";
            // 
            // dateTimePickerETA
            // 
            this.dateTimePickerETA.CustomFormat = "HH:mm";
            this.dateTimePickerETA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerETA.ShowUpDown = true;
            this.dateTimePickerETA.Location = new System.Drawing.Point(740, 132);
            this.dateTimePickerETA.Name = "dateTimePickerETA";
            this.dateTimePickerETA.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerETA.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(830, 135);
            this.label13.Name = "label13";
            this.label13.Text = "ETD :";
            // 
            // dateTimePickerETD
            // 
            this.dateTimePickerETD.CustomFormat = "HH:mm";
            this.dateTimePickerETD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerETD.ShowUpDown = true;
            this.dateTimePickerETD.Location = new System.Drawing.Point(870, 132);
            this.dateTimePickerETD.Name = "dateTimePickerETD";
            this.dateTimePickerETD.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerETD.TabIndex = 14;
            // 
            // NoMoveCheckBox
            // 
            this.NoMoveCheckBox.Location = new System.Drawing.Point(960, 132);
            this.NoMoveCheckBox.Name = "NoMoveCheckBox";
            this.NoMoveCheckBox.Size = new System.Drawing.Size(120, 20);
            this.NoMoveCheckBox.TabIndex = 15;
            this.NoMoveCheckBox.Text = "No move";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelAdults);
            this.groupBox2.Controls.Add(this.textBoxAdults);
            this.groupBox2.Controls.Add(this.labelChild1);
            this.groupBox2.Controls.Add(this.textBoxChild1);
            this.groupBox2.Controls.Add(this.labelChild2);
            this.groupBox2.Controls.Add(this.textBoxChild2);
            this.groupBox2.Controls.Add(this.labelChild3);
            this.groupBox2.Controls.Add(this.textBoxChild3);
            this.groupBox2.Location = new System.Drawing.Point(656, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(534, 50);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.Text = "Pax";
            // 
            // labelAdults
            // 
            this.labelAdults.AutoSize = true;
            this.labelAdults.Location = new System.Drawing.Point(8, 22);
            this.labelAdults.Name = "labelAdults";
            this.labelAdults.Text = "Adults :";
            // 
            // textBoxAdults
            // 
            this.textBoxAdults.Location = new System.Drawing.Point(60, 19);
            this.textBoxAdults.Name = "textBoxAdults";
            this.textBoxAdults.Size = new System.Drawing.Size(40, 20);
            this.textBoxAdults.TabIndex = 0;
            this.textBoxAdults.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild1
            // 
            this.labelChild1.AutoSize = true;
            this.labelChild1.Location = new System.Drawing.Point(110, 22);
            this.labelChild1.Name = "labelChild1";
            this.labelChild1.Text = "Child 1 :";
            // 
            // textBoxChild1
            // 
            this.textBoxChild1.Location = new System.Drawing.Point(190, 19);
            this.textBoxChild1.Name = "textBoxChild1";
            this.textBoxChild1.Size = new System.Drawing.Size(40, 20);
            this.textBoxChild1.TabIndex = 1;
            this.textBoxChild1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild2
            // 
            this.labelChild2.AutoSize = true;
            this.labelChild2.Location = new System.Drawing.Point(240, 22);
            this.labelChild2.Name = "labelChild2";
            this.labelChild2.Text = "Child 2 :";
            // 
            // textBoxChild2
            // 
            this.textBoxChild2.Location = new System.Drawing.Point(320, 19);
            this.textBoxChild2.Name = "textBoxChild2";
            this.textBoxChild2.Size = new System.Drawing.Size(40, 20);
            this.textBoxChild2.TabIndex = 2;
            this.textBoxChild2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // labelChild3
            // 
            this.labelChild3.AutoSize = true;
            this.labelChild3.Location = new System.Drawing.Point(370, 22);
            this.labelChild3.Name = "labelChild3";
            this.labelChild3.Text = "Child 3 :";
            // 
            // textBoxChild3
            // 
            this.textBoxChild3.Location = new System.Drawing.Point(450, 19);
            this.textBoxChild3.Name = "textBoxChild3";
            this.textBoxChild3.Size = new System.Drawing.Size(40, 20);
            this.textBoxChild3.TabIndex = 3;
            this.textBoxChild3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPax_KeyUp);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(656, 215);
            this.label33.Name = "label33";
            this.label33.Text = "Voucher :";
            // 
            // textBoxVoucherNr
            // 
            this.textBoxVoucherNr.Location = new System.Drawing.Point(740, 212);
            this.textBoxVoucherNr.Name = "textBoxVoucherNr";
            this.textBoxVoucherNr.Size = new System.Drawing.Size(120, 20);
            this.textBoxVoucherNr.TabIndex = 17;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(870, 215);
            this.label34.Name = "label34";
            this.label34.Text = "Referral :";
            // 
            // comboBoxReferral
            // 
            this.comboBoxReferral.Location = new System.Drawing.Point(950, 212);
            this.comboBoxReferral.Name = "comboBoxReferral";
            this.comboBoxReferral.Size = new System.Drawing.Size(240, 21);
            this.comboBoxReferral.TabIndex = 18;
            this.comboBoxReferral.SelectionChangeCommitted += new System.EventHandler(this.comboBoxReferral_SelectionChangeCommitted);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(656, 241);
            this.label20.Name = "label20";
            this.label20.Text = "Booked by :";
            // 
            // textBoxBookedBy
            // 
            this.textBoxBookedBy.ReadOnly = true;
            this.textBoxBookedBy.Location = new System.Drawing.Point(740, 238);
            this.textBoxBookedBy.Name = "textBoxBookedBy";
            this.textBoxBookedBy.Size = new System.Drawing.Size(250, 20);
            this.textBoxBookedBy.TabIndex = 19;
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(996, 236);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(60, 24);
            this.buttonChange.TabIndex = 20;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonNewBookedBy
            // 
            this.buttonNewBookedBy.Location = new System.Drawing.Point(1060, 236);
            this.buttonNewBookedBy.Name = "buttonNewBookedBy";
            this.buttonNewBookedBy.Size = new System.Drawing.Size(60, 24);
            this.buttonNewBookedBy.TabIndex = 21;
            this.buttonNewBookedBy.Text = "New";
            this.buttonNewBookedBy.UseVisualStyleBackColor = true;
            this.buttonNewBookedBy.Click += new System.EventHandler(this.buttonNewBookedBy_Click);
            // 
            // buttonMore
            // 
            this.buttonMore.Location = new System.Drawing.Point(1124, 236);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(66, 24);
            this.buttonMore.TabIndex = 22;
            this.buttonMore.Text = "More";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(656, 267);
            this.label15.Name = "label15";
            this.label15.Text = "Contact :";
            // 
            // textBoxContactPerson
            // 
            this.textBoxContactPerson.ReadOnly = true;
            this.textBoxContactPerson.Location = new System.Drawing.Point(740, 264);
            this.textBoxContactPerson.Name = "textBoxContactPerson";
            this.textBoxContactPerson.Size = new System.Drawing.Size(150, 20);
            this.textBoxContactPerson.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(894, 267);
            this.label10.Name = "label10";
            this.label10.Text = "Tel :";
            // 
            // textBoxTelephoneNR
            // 
            this.textBoxTelephoneNR.ReadOnly = true;
            this.textBoxTelephoneNR.Location = new System.Drawing.Point(922, 264);
            this.textBoxTelephoneNR.Name = "textBoxTelephoneNR";
            this.textBoxTelephoneNR.Size = new System.Drawing.Size(68, 20);
            this.textBoxTelephoneNR.TabIndex = 24;
            // 
            // buttonContactChange
            // 
            this.buttonContactChange.Location = new System.Drawing.Point(996, 262);
            this.buttonContactChange.Name = "buttonContactChange";
            this.buttonContactChange.Size = new System.Drawing.Size(60, 24);
            this.buttonContactChange.TabIndex = 25;
            this.buttonContactChange.Text = "Change";
            this.buttonContactChange.UseVisualStyleBackColor = true;
            this.buttonContactChange.Click += new System.EventHandler(this.buttonContactChange_Click);
            // 
            // buttonNewBookedByContactPerson
            // 
            this.buttonNewBookedByContactPerson.Location = new System.Drawing.Point(1060, 262);
            this.buttonNewBookedByContactPerson.Name = "buttonNewBookedByContactPerson";
            this.buttonNewBookedByContactPerson.Size = new System.Drawing.Size(60, 24);
            this.buttonNewBookedByContactPerson.TabIndex = 26;
            this.buttonNewBookedByContactPerson.Text = "New";
            this.buttonNewBookedByContactPerson.UseVisualStyleBackColor = true;
            this.buttonNewBookedByContactPerson.Click += new System.EventHandler(this.buttonNewBookedByContactPerson_Click);
            // 
            // buttonContactMore
            // 
            this.buttonContactMore.Location = new System.Drawing.Point(1124, 262);
            this.buttonContactMore.Name = "buttonContactMore";
            this.buttonContactMore.Size = new System.Drawing.Size(66, 24);
            this.buttonContactMore.TabIndex = 27;
            this.buttonContactMore.Text = "More";
            this.buttonContactMore.UseVisualStyleBackColor = true;
            this.buttonContactMore.Click += new System.EventHandler(this.buttonContactMore_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(656, 293);
            this.label5.Name = "label5";
            this.label5.Text = "Pay by :";
            // 
            // textBoxPayBy
            // 
            this.textBoxPayBy.ReadOnly = true;
            this.textBoxPayBy.Location = new System.Drawing.Point(740, 290);
            this.textBoxPayBy.Name = "textBoxPayBy";
            this.textBoxPayBy.Size = new System.Drawing.Size(250, 20);
            this.textBoxPayBy.TabIndex = 28;
            // 
            // buttonChangePayBy
            // 
            this.buttonChangePayBy.Location = new System.Drawing.Point(996, 288);
            this.buttonChangePayBy.Name = "buttonChangePayBy";
            this.buttonChangePayBy.Size = new System.Drawing.Size(124, 24);
            this.buttonChangePayBy.TabIndex = 29;
            this.buttonChangePayBy.Text = "Change pay by";
            this.buttonChangePayBy.UseVisualStyleBackColor = true;
            this.buttonChangePayBy.Click += new System.EventHandler(this.buttonChangePayBy_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(656, 319);
            this.label35.Name = "label35";
            this.label35.Text = "Tour operator :";
            // 
            // textBoxInternationalTouringOperator
            // 
            this.textBoxInternationalTouringOperator.ReadOnly = true;
            this.textBoxInternationalTouringOperator.Location = new System.Drawing.Point(740, 316);
            this.textBoxInternationalTouringOperator.Name = "textBoxInternationalTouringOperator";
            this.textBoxInternationalTouringOperator.Size = new System.Drawing.Size(250, 20);
            this.textBoxInternationalTouringOperator.TabIndex = 30;
            // 
            // buttonChangeOperator
            // 
            this.buttonChangeOperator.Location = new System.Drawing.Point(996, 314);
            this.buttonChangeOperator.Name = "buttonChangeOperator";
            this.buttonChangeOperator.Size = new System.Drawing.Size(60, 24);
            this.buttonChangeOperator.TabIndex = 31;
            this.buttonChangeOperator.Text = "Change";
            this.buttonChangeOperator.UseVisualStyleBackColor = true;
            this.buttonChangeOperator.Click += new System.EventHandler(this.buttonChangeReferral_Click);
            // 
            // buttonNewOperator
            // 
            this.buttonNewOperator.Location = new System.Drawing.Point(1060, 314);
            this.buttonNewOperator.Name = "buttonNewOperator";
            this.buttonNewOperator.Size = new System.Drawing.Size(60, 24);
            this.buttonNewOperator.TabIndex = 32;
            this.buttonNewOperator.Text = "New";
            this.buttonNewOperator.UseVisualStyleBackColor = true;
            this.buttonNewOperator.Click += new System.EventHandler(this.buttonNewOperator_Click);
            // 
            // buttonClearOperator
            // 
            this.buttonClearOperator.Location = new System.Drawing.Point(1124, 314);
            this.buttonClearOperator.Name = "buttonClearOperator";
            this.buttonClearOperator.Size = new System.Drawing.Size(66, 24);
            this.buttonClearOperator.TabIndex = 33;
            this.buttonClearOperator.Text = "Clear";
            this.buttonClearOperator.UseVisualStyleBackColor = true;
            this.buttonClearOperator.Click += new System.EventHandler(this.buttonClearReferral_Click);
            // 
            // checkBoxDisplayAllTrans
            // 
            this.checkBoxDisplayAllTrans.Location = new System.Drawing.Point(8, 314);
            this.checkBoxDisplayAllTrans.Name = "checkBoxDisplayAllTrans";
            this.checkBoxDisplayAllTrans.Size = new System.Drawing.Size(90, 24);
            this.checkBoxDisplayAllTrans.TabIndex = 34;
            this.checkBoxDisplayAllTrans.Text = "All folios";
            this.checkBoxDisplayAllTrans.CheckedChanged += new System.EventHandler(this.checkBoxDisplayAllTrans_CheckedChanged);
            // 
            // checkBoxEntireGroup
            // 
            this.checkBoxEntireGroup.Location = new System.Drawing.Point(100, 314);
            this.checkBoxEntireGroup.Name = "checkBoxEntireGroup";
            this.checkBoxEntireGroup.Size = new System.Drawing.Size(100, 24);
            this.checkBoxEntireGroup.TabIndex = 35;
            this.checkBoxEntireGroup.Text = "Entire group";
            this.checkBoxEntireGroup.CheckedChanged += new System.EventHandler(this.checkBoxEntireGroup_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(206, 319);
            this.label17.Name = "label17";
            this.label17.Text = "Guest balance :";
            // 
            // textBoxGuestBalance
            // 
            this.textBoxGuestBalance.ReadOnly = true;
            this.textBoxGuestBalance.Location = new System.Drawing.Point(296, 316);
            this.textBoxGuestBalance.Name = "textBoxGuestBalance";
            this.textBoxGuestBalance.Size = new System.Drawing.Size(90, 20);
            this.textBoxGuestBalance.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(396, 319);
            this.label4.Name = "label4";
            this.label4.Text = "Account balance :";
            // 
            // textBoxAccountBalance
            // 
            this.textBoxAccountBalance.ReadOnly = true;
            this.textBoxAccountBalance.Location = new System.Drawing.Point(496, 316);
            this.textBoxAccountBalance.Name = "textBoxAccountBalance";
            this.textBoxAccountBalance.Size = new System.Drawing.Size(90, 20);
            this.textBoxAccountBalance.TabIndex = 37;
            // 
            // listViewCharges
            // 
            this.listViewCharges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeaderExclTax,
            this.columnHeaderTax,
            this.columnHeaderLevy1,
            this.columnHeaderLevy2});
            this.listViewCharges.FullRowSelect = true;
            this.listViewCharges.HideSelection = false;
            this.listViewCharges.UseCompatibleStateImageBehavior = false;
            this.listViewCharges.View = System.Windows.Forms.View.Details;
            this.listViewCharges.Location = new System.Drawing.Point(8, 344);
            this.listViewCharges.Name = "listViewCharges";
            this.listViewCharges.Size = new System.Drawing.Size(640, 196);
            this.listViewCharges.TabIndex = 38;
            this.listViewCharges.SelectedIndexChanged += new System.EventHandler(this.listViewCharges_SelectedIndexChanged);
            this.listViewCharges.DoubleClick += new System.EventHandler(this.listViewCharges_DoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Date";
            this.columnHeader11.Width = 110;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Bank date";
            this.columnHeader12.Width = 110;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Description";
            this.columnHeader13.Width = 200;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Folio";
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Invoice";
            this.columnHeader15.Width = 50;
            // 
            // columnHeader16
            // 
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader16.Text = "Qty";
            this.columnHeader16.Width = 35;
            // 
            // columnHeader17
            // 
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Text = "Unit price";
            this.columnHeader17.Width = 70;
            // 
            // columnHeader18
            // 
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Text = "Amount";
            this.columnHeader18.Width = 80;
            // 
            // columnHeaderExclTax
            // 
            this.columnHeaderExclTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderExclTax.Text = "Excl. tax";
            this.columnHeaderExclTax.Width = 70;
            // 
            // columnHeaderTax
            // 
            this.columnHeaderTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderTax.Text = "Tax";
            this.columnHeaderTax.Width = 60;
            // 
            // columnHeaderLevy1
            // 
            this.columnHeaderLevy1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderLevy1.Text = "Levy 1";
            this.columnHeaderLevy1.Width = 60;
            // 
            // columnHeaderLevy2
            // 
            this.columnHeaderLevy2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderLevy2.Text = "Levy 2";
            this.columnHeaderLevy2.Width = 60;
            // 
            // buttonResizeTran
            // 
            this.buttonResizeTran.Location = new System.Drawing.Point(620, 314);
            this.buttonResizeTran.Name = "buttonResizeTran";
            this.buttonResizeTran.Size = new System.Drawing.Size(26, 24);
            this.buttonResizeTran.TabIndex = 39;
            this.buttonResizeTran.Text = "+";
            this.buttonResizeTran.UseVisualStyleBackColor = true;
            this.buttonResizeTran.Click += new System.EventHandler(this.buttonResizeTran_Click);
            // 
            // buttonAddAccom
            // 
            this.buttonAddAccom.Location = new System.Drawing.Point(8, 546);
            this.buttonAddAccom.Name = "buttonAddAccom";
            this.buttonAddAccom.Size = new System.Drawing.Size(68, 24);
            this.buttonAddAccom.TabIndex = 40;
            this.buttonAddAccom.Text = "Accomm.";
            this.buttonAddAccom.UseVisualStyleBackColor = true;
            this.buttonAddAccom.Click += new System.EventHandler(this.buttonAddAccom_Click);
            // 
            // buttonAddCharge
            // 
            this.buttonAddCharge.Location = new System.Drawing.Point(79, 546);
            this.buttonAddCharge.Name = "buttonAddCharge";
            this.buttonAddCharge.Size = new System.Drawing.Size(68, 24);
            this.buttonAddCharge.TabIndex = 41;
            this.buttonAddCharge.Text = "Charge";
            this.buttonAddCharge.UseVisualStyleBackColor = true;
            this.buttonAddCharge.Click += new System.EventHandler(this.buttonAddCharge_Click);
            // 
            // buttonAddPayment
            // 
            this.buttonAddPayment.Location = new System.Drawing.Point(150, 546);
            this.buttonAddPayment.Name = "buttonAddPayment";
            this.buttonAddPayment.Size = new System.Drawing.Size(68, 24);
            this.buttonAddPayment.TabIndex = 42;
            this.buttonAddPayment.Text = "Payment";
            this.buttonAddPayment.UseVisualStyleBackColor = true;
            this.buttonAddPayment.Click += new System.EventHandler(this.buttonAddPayment_Click);
            // 
            // buttonEditTran
            // 
            this.buttonEditTran.Location = new System.Drawing.Point(221, 546);
            this.buttonEditTran.Name = "buttonEditTran";
            this.buttonEditTran.Size = new System.Drawing.Size(68, 24);
            this.buttonEditTran.TabIndex = 43;
            this.buttonEditTran.Text = "Edit";
            this.buttonEditTran.UseVisualStyleBackColor = true;
            this.buttonEditTran.Click += new System.EventHandler(this.buttonEditTran_Click);
            // 
            // buttonRemoveTran
            // 
            this.buttonRemoveTran.Location = new System.Drawing.Point(292, 546);
            this.buttonRemoveTran.Name = "buttonRemoveTran";
            this.buttonRemoveTran.Size = new System.Drawing.Size(68, 24);
            this.buttonRemoveTran.TabIndex = 44;
            this.buttonRemoveTran.Text = "Reverse";
            this.buttonRemoveTran.UseVisualStyleBackColor = true;
            this.buttonRemoveTran.Click += new System.EventHandler(this.buttonRemoveTran_Click);
            // 
            // buttonWriteoffBalance
            // 
            this.buttonWriteoffBalance.Location = new System.Drawing.Point(363, 546);
            this.buttonWriteoffBalance.Name = "buttonWriteoffBalance";
            this.buttonWriteoffBalance.Size = new System.Drawing.Size(68, 24);
            this.buttonWriteoffBalance.TabIndex = 45;
            this.buttonWriteoffBalance.Text = "Write off";
            this.buttonWriteoffBalance.UseVisualStyleBackColor = true;
            this.buttonWriteoffBalance.Click += new System.EventHandler(this.buttonWriteoffBalance_Click);
            // 
            // buttonPayComms
            // 
            this.buttonPayComms.Location = new System.Drawing.Point(434, 546);
            this.buttonPayComms.Name = "buttonPayComms";
            this.buttonPayComms.Size = new System.Drawing.Size(68, 24);
            this.buttonPayComms.TabIndex = 46;
            this.buttonPayComms.Text = "Comms";
            this.buttonPayComms.UseVisualStyleBackColor = true;
            this.buttonPayComms.Click += new System.EventHandler(this.buttonPayComms_Click);
            // 
            // buttonHistoryTrans
            // 
            this.buttonHistoryTrans.Location = new System.Drawing.Point(505, 546);
            this.buttonHistoryTrans.Name = "buttonHistoryTrans";
            this.buttonHistoryTrans.Size = new System.Drawing.Size(68, 24);
            this.buttonHistoryTrans.TabIndex = 47;
            this.buttonHistoryTrans.Text = "History";
            this.buttonHistoryTrans.UseVisualStyleBackColor = true;
            this.buttonHistoryTrans.Click += new System.EventHandler(this.buttonHistoryTrans_Click);
            // 
            // buttonExpenses
            // 
            this.buttonExpenses.Location = new System.Drawing.Point(576, 546);
            this.buttonExpenses.Name = "buttonExpenses";
            this.buttonExpenses.Size = new System.Drawing.Size(68, 24);
            this.buttonExpenses.TabIndex = 48;
            this.buttonExpenses.Text = "Expenses";
            this.buttonExpenses.UseVisualStyleBackColor = true;
            this.buttonExpenses.Click += new System.EventHandler(this.buttonExpenses_Click);
            // 
            // textBoxReMarks
            // 
            this.textBoxReMarks.Multiline = true;
            this.textBoxReMarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReMarks.Location = new System.Drawing.Point(8, 578);
            this.textBoxReMarks.Name = "textBoxReMarks";
            this.textBoxReMarks.Size = new System.Drawing.Size(636, 152);
            this.textBoxReMarks.TabIndex = 49;
            // 
            // RemSizeButton
            // 
            this.RemSizeButton.Location = new System.Drawing.Point(617, 579);
            this.RemSizeButton.Name = "RemSizeButton";
            this.RemSizeButton.Size = new System.Drawing.Size(26, 24);
            this.RemSizeButton.TabIndex = 50;
            this.RemSizeButton.Text = "+";
            this.RemSizeButton.UseVisualStyleBackColor = true;
            this.RemSizeButton.Click += new System.EventHandler(this.RemSizeButton_Click);
            // 
            // groupBoxRates
            // 
            this.groupBoxRates.Controls.Add(this.comboBoxRate);
            this.groupBoxRates.Controls.Add(this.label21);
            this.groupBoxRates.Controls.Add(this.textBoxSingleAdultRate);
            this.groupBoxRates.Controls.Add(this.label22);
            this.groupBoxRates.Controls.Add(this.textBoxSharingAdultRate);
            this.groupBoxRates.Controls.Add(this.label19);
            this.groupBoxRates.Controls.Add(this.textBoxExtraAdultRate);
            this.groupBoxRates.Controls.Add(this.labelRateChild1);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge0to7Rate);
            this.groupBoxRates.Controls.Add(this.labelRateChild2);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge7to12Rate);
            this.groupBoxRates.Controls.Add(this.labelRateChild3);
            this.groupBoxRates.Controls.Add(this.textBoxChildAge13to17);
            this.groupBoxRates.Controls.Add(this.label8);
            this.groupBoxRates.Controls.Add(this.textBoxUnitPrice);
            this.groupBoxRates.Location = new System.Drawing.Point(656, 344);
            this.groupBoxRates.Name = "groupBoxRates";
            this.groupBoxRates.Size = new System.Drawing.Size(534, 196);
            this.groupBoxRates.TabIndex = 51;
            this.groupBoxRates.Text = "Rate";
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRate.Location = new System.Drawing.Point(8, 18);
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.Size = new System.Drawing.Size(260, 21);
            this.comboBoxRate.TabIndex = 0;
            this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRate_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 53);
            this.label21.Name = "label21";
            this.label21.Text = "Single :";
            // 
            // textBoxSingleAdultRate
            // 
            this.textBoxSingleAdultRate.Location = new System.Drawing.Point(90, 50);
            this.textBoxSingleAdultRate.Name = "textBoxSingleAdultRate";
            this.textBoxSingleAdultRate.Size = new System.Drawing.Size(80, 20);
            this.textBoxSingleAdultRate.TabIndex = 1;
            this.textBoxSingleAdultRate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxSingleAdultRate.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(180, 53);
            this.label22.Name = "label22";
            this.label22.Text = "Sharing :";
            // 
            // textBoxSharingAdultRate
            // 
            this.textBoxSharingAdultRate.Location = new System.Drawing.Point(260, 50);
            this.textBoxSharingAdultRate.Name = "textBoxSharingAdultRate";
            this.textBoxSharingAdultRate.Size = new System.Drawing.Size(80, 20);
            this.textBoxSharingAdultRate.TabIndex = 2;
            this.textBoxSharingAdultRate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxSharingAdultRate.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(350, 53);
            this.label19.Name = "label19";
            this.label19.Text = "Extra adult :";
            // 
            // textBoxExtraAdultRate
            // 
            this.textBoxExtraAdultRate.Location = new System.Drawing.Point(440, 50);
            this.textBoxExtraAdultRate.Name = "textBoxExtraAdultRate";
            this.textBoxExtraAdultRate.Size = new System.Drawing.Size(80, 20);
            this.textBoxExtraAdultRate.TabIndex = 3;
            this.textBoxExtraAdultRate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxExtraAdultRate.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // labelRateChild1
            // 
            this.labelRateChild1.AutoSize = true;
            this.labelRateChild1.Location = new System.Drawing.Point(8, 81);
            this.labelRateChild1.Name = "labelRateChild1";
            this.labelRateChild1.Text = "Child 1 :";
            // 
            // textBoxChildAge0to7Rate
            // 
            this.textBoxChildAge0to7Rate.Location = new System.Drawing.Point(90, 78);
            this.textBoxChildAge0to7Rate.Name = "textBoxChildAge0to7Rate";
            this.textBoxChildAge0to7Rate.Size = new System.Drawing.Size(80, 20);
            this.textBoxChildAge0to7Rate.TabIndex = 4;
            this.textBoxChildAge0to7Rate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge0to7Rate.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // labelRateChild2
            // 
            this.labelRateChild2.AutoSize = true;
            this.labelRateChild2.Location = new System.Drawing.Point(180, 81);
            this.labelRateChild2.Name = "labelRateChild2";
            this.labelRateChild2.Text = "Child 2 :";
            // 
            // textBoxChildAge7to12Rate
            // 
            this.textBoxChildAge7to12Rate.Location = new System.Drawing.Point(260, 78);
            this.textBoxChildAge7to12Rate.Name = "textBoxChildAge7to12Rate";
            this.textBoxChildAge7to12Rate.Size = new System.Drawing.Size(80, 20);
            this.textBoxChildAge7to12Rate.TabIndex = 5;
            this.textBoxChildAge7to12Rate.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge7to12Rate.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // labelRateChild3
            // 
            this.labelRateChild3.AutoSize = true;
            this.labelRateChild3.Location = new System.Drawing.Point(350, 81);
            this.labelRateChild3.Name = "labelRateChild3";
            this.labelRateChild3.Text = "Child 3 :";
            // 
            // textBoxChildAge13to17
            // 
            this.textBoxChildAge13to17.Location = new System.Drawing.Point(440, 78);
            this.textBoxChildAge13to17.Name = "textBoxChildAge13to17";
            this.textBoxChildAge13to17.Size = new System.Drawing.Size(80, 20);
            this.textBoxChildAge13to17.TabIndex = 6;
            this.textBoxChildAge13to17.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxChildAge13to17.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 109);
            this.label8.Name = "label8";
            this.label8.Text = "Unit :";
            // 
            // textBoxUnitPrice
            // 
            this.textBoxUnitPrice.Location = new System.Drawing.Point(90, 106);
            this.textBoxUnitPrice.Name = "textBoxUnitPrice";
            this.textBoxUnitPrice.Size = new System.Drawing.Size(80, 20);
            this.textBoxUnitPrice.TabIndex = 7;
            this.textBoxUnitPrice.TextChanged += new System.EventHandler(this.textBoxRate_TextChanged);
            this.textBoxUnitPrice.Enter += new System.EventHandler(this.textBoxSingleAdultRate_Enter);
            // 
            // groupBoxAccounts
            // 
            this.groupBoxAccounts.Controls.Add(this.listViewAccounts);
            this.groupBoxAccounts.Location = new System.Drawing.Point(656, 546);
            this.groupBoxAccounts.Name = "groupBoxAccounts";
            this.groupBoxAccounts.Size = new System.Drawing.Size(200, 128);
            this.groupBoxAccounts.TabIndex = 52;
            this.groupBoxAccounts.Text = "Folio";
            // 
            // listViewAccounts
            // 
            this.listViewAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20});
            this.listViewAccounts.MultiSelect = false;
            this.listViewAccounts.FullRowSelect = true;
            this.listViewAccounts.HideSelection = false;
            this.listViewAccounts.UseCompatibleStateImageBehavior = false;
            this.listViewAccounts.View = System.Windows.Forms.View.Details;
            this.listViewAccounts.Location = new System.Drawing.Point(8, 18);
            this.listViewAccounts.Name = "listViewAccounts";
            this.listViewAccounts.Size = new System.Drawing.Size(184, 102);
            this.listViewAccounts.TabIndex = 0;
            this.listViewAccounts.SelectedIndexChanged += new System.EventHandler(this.listViewAccounts_SelectedIndexChanged);
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Charge to";
            this.columnHeader20.Width = 160;
            // 
            // buttonInvoices
            // 
            this.buttonInvoices.Location = new System.Drawing.Point(864, 546);
            this.buttonInvoices.Name = "buttonInvoices";
            this.buttonInvoices.Size = new System.Drawing.Size(160, 24);
            this.buttonInvoices.TabIndex = 53;
            this.buttonInvoices.Text = "Invoices";
            this.buttonInvoices.UseVisualStyleBackColor = true;
            this.buttonInvoices.Click += new System.EventHandler(this.buttonInvoices_Click);
            // 
            // buttonCancelReservation
            // 
            this.buttonCancelReservation.Location = new System.Drawing.Point(1030, 546);
            this.buttonCancelReservation.Name = "buttonCancelReservation";
            this.buttonCancelReservation.Size = new System.Drawing.Size(160, 24);
            this.buttonCancelReservation.TabIndex = 54;
            this.buttonCancelReservation.Text = "Cancel reservation";
            this.buttonCancelReservation.UseVisualStyleBackColor = true;
            this.buttonCancelReservation.Click += new System.EventHandler(this.buttonCancelReservation_Click);
            // 
            // buttonInvoiceTrans
            // 
            this.buttonInvoiceTrans.Location = new System.Drawing.Point(864, 578);
            this.buttonInvoiceTrans.Name = "buttonInvoiceTrans";
            this.buttonInvoiceTrans.Size = new System.Drawing.Size(160, 24);
            this.buttonInvoiceTrans.TabIndex = 55;
            this.buttonInvoiceTrans.Text = "Invoice";
            this.buttonInvoiceTrans.UseVisualStyleBackColor = true;
            this.buttonInvoiceTrans.Click += new System.EventHandler(this.buttonInvoiceTrans_Click);
            // 
            // buttonProFormaTrans
            // 
            this.buttonProFormaTrans.Location = new System.Drawing.Point(1030, 578);
            this.buttonProFormaTrans.Name = "buttonProFormaTrans";
            this.buttonProFormaTrans.Size = new System.Drawing.Size(160, 24);
            this.buttonProFormaTrans.TabIndex = 56;
            this.buttonProFormaTrans.Text = "Proforma";
            this.buttonProFormaTrans.UseVisualStyleBackColor = true;
            this.buttonProFormaTrans.Click += new System.EventHandler(this.buttonProFormaTrans_Click);
            // 
            // groupBoxDeposits
            // 
            this.groupBoxDeposits.Controls.Add(this.labelDepositPerc);
            this.groupBoxDeposits.Controls.Add(this.textBoxDepositPerc);
            this.groupBoxDeposits.Controls.Add(this.buttonCalculateDeposit);
            this.groupBoxDeposits.Controls.Add(this.labelDepositDue);
            this.groupBoxDeposits.Controls.Add(this.textBoxDepositDue);
            this.groupBoxDeposits.Location = new System.Drawing.Point(864, 610);
            this.groupBoxDeposits.Name = "groupBoxDeposits";
            this.groupBoxDeposits.Size = new System.Drawing.Size(326, 80);
            this.groupBoxDeposits.TabIndex = 57;
            this.groupBoxDeposits.Text = "Deposit";
            // 
            // labelDepositPerc
            // 
            this.labelDepositPerc.AutoSize = true;
            this.labelDepositPerc.Location = new System.Drawing.Point(8, 22);
            this.labelDepositPerc.Name = "labelDepositPerc";
            this.labelDepositPerc.Text = "Deposit % :";
            // 
            // textBoxDepositPerc
            // 
            this.textBoxDepositPerc.Location = new System.Drawing.Point(80, 19);
            this.textBoxDepositPerc.Name = "textBoxDepositPerc";
            this.textBoxDepositPerc.Size = new System.Drawing.Size(60, 20);
            this.textBoxDepositPerc.TabIndex = 0;
            // 
            // buttonCalculateDeposit
            // 
            this.buttonCalculateDeposit.Location = new System.Drawing.Point(150, 17);
            this.buttonCalculateDeposit.Name = "buttonCalculateDeposit";
            this.buttonCalculateDeposit.Size = new System.Drawing.Size(100, 24);
            this.buttonCalculateDeposit.TabIndex = 1;
            this.buttonCalculateDeposit.Text = "Calculate";
            this.buttonCalculateDeposit.UseVisualStyleBackColor = true;
            this.buttonCalculateDeposit.Click += new System.EventHandler(this.buttonCalculateDeposit_Click);
            // 
            // labelDepositDue
            // 
            this.labelDepositDue.AutoSize = true;
            this.labelDepositDue.Location = new System.Drawing.Point(8, 52);
            this.labelDepositDue.Name = "labelDepositDue";
            this.labelDepositDue.Text = "Due :";
            // 
            // textBoxDepositDue
            // 
            this.textBoxDepositDue.ReadOnly = true;
            this.textBoxDepositDue.Location = new System.Drawing.Point(80, 49);
            this.textBoxDepositDue.Name = "textBoxDepositDue";
            this.textBoxDepositDue.Size = new System.Drawing.Size(80, 20);
            this.textBoxDepositDue.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(864, 700);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(104, 30);
            this.buttonSave.TabIndex = 58;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSave_Close
            // 
            this.buttonSave_Close.Location = new System.Drawing.Point(974, 700);
            this.buttonSave_Close.Name = "buttonSave_Close";
            this.buttonSave_Close.Size = new System.Drawing.Size(110, 30);
            this.buttonSave_Close.TabIndex = 59;
            this.buttonSave_Close.Text = "Save && Close";
            this.buttonSave_Close.UseVisualStyleBackColor = true;
            this.buttonSave_Close.Click += new System.EventHandler(this.buttonSave_Close_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(1090, 700);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 30);
            this.buttonClose.TabIndex = 60;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // SulReservationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1198, 740);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reservation";
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave_Close);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.groupBoxDeposits);
            this.Controls.Add(this.buttonProFormaTrans);
            this.Controls.Add(this.buttonInvoiceTrans);
            this.Controls.Add(this.buttonCancelReservation);
            this.Controls.Add(this.buttonInvoices);
            this.Controls.Add(this.groupBoxAccounts);
            this.Controls.Add(this.groupBoxRates);
            this.Controls.Add(this.RemSizeButton);
            this.Controls.Add(this.textBoxReMarks);
            this.Controls.Add(this.buttonExpenses);
            this.Controls.Add(this.buttonHistoryTrans);
            this.Controls.Add(this.buttonPayComms);
            this.Controls.Add(this.buttonWriteoffBalance);
            this.Controls.Add(this.buttonRemoveTran);
            this.Controls.Add(this.buttonEditTran);
            this.Controls.Add(this.buttonAddPayment);
            this.Controls.Add(this.buttonAddCharge);
            this.Controls.Add(this.buttonAddAccom);
            this.Controls.Add(this.buttonResizeTran);
            this.Controls.Add(this.listViewCharges);
            this.Controls.Add(this.textBoxAccountBalance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxGuestBalance);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.checkBoxEntireGroup);
            this.Controls.Add(this.checkBoxDisplayAllTrans);
            this.Controls.Add(this.buttonClearOperator);
            this.Controls.Add(this.buttonNewOperator);
            this.Controls.Add(this.buttonChangeOperator);
            this.Controls.Add(this.textBoxInternationalTouringOperator);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.buttonChangePayBy);
            this.Controls.Add(this.textBoxPayBy);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonContactMore);
            this.Controls.Add(this.buttonNewBookedByContactPerson);
            this.Controls.Add(this.buttonContactChange);
            this.Controls.Add(this.textBoxTelephoneNR);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxContactPerson);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.buttonMore);
            this.Controls.Add(this.buttonNewBookedBy);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.textBoxBookedBy);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.comboBoxReferral);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.textBoxVoucherNr);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.NoMoveCheckBox);
            this.Controls.Add(this.dateTimePickerETD);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dateTimePickerETA);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxNights);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dateTimePickerDepartureDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateTimePickerArival_Date);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxReservationStatus);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.textBoxRoom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.GuestGroupBox);
            this.Controls.Add(this.buttonUnlock);
            this.Controls.Add(this.SurveyButton);
            this.Controls.Add(this.buttonMoreInfo);
            this.Controls.Add(this.WordButton);
            this.Controls.Add(this.labelGroupName);
            this.Controls.Add(this.buttonGroup);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxFolios);
            this.Name = "SulReservationForm";
            this.Load += new System.EventHandler(this.ReservationForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReservationForm_FormClosing);
            this.Resize += new System.EventHandler(this.SulReservationForm_Resize);
            this.groupBoxFolios.ResumeLayout(false);
            this.groupBoxFolios.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GuestGroupBox.ResumeLayout(false);
            this.GuestGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxRates.ResumeLayout(false);
            this.groupBoxRates.PerformLayout();
            this.groupBoxAccounts.ResumeLayout(false);
            this.groupBoxAccounts.PerformLayout();
            this.groupBoxDeposits.ResumeLayout(false);
            this.groupBoxDeposits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void comboBoxReservationStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxReservationStatus.SelectedItem != null)
                mReservationStatusID = ((AppConfig.ComboBoxItem)comboBoxReservationStatus.SelectedItem).ID;
        }

        private void comboBoxRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!ratePopulated || comboBoxRate.SelectedItem == null || ((AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID == mRes.RateNameID)
                return;
            mRes.RateNameID = ((AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID;
            applyRate(true);
        }
    }
}
