namespace ElteZo
{
    partial class SulGroupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCRSGroupFolioNR;
        private System.Windows.Forms.TextBox textBoxContactPerson;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxBookedBy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonMore;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxTelephoneNR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxIntTourOperator;
        private System.Windows.Forms.Button buttonCancelGroup;
        private System.Windows.Forms.Button buttonCancelSingle;
        private System.Windows.Forms.Button buttonOpenReservation;
        private System.Windows.Forms.Button buttonSaveAndClose;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBoxReservationStatus;
        private System.Windows.Forms.Button buttonContactMore;
        private System.Windows.Forms.Button buttonContactChange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonChangePayBy;
        private System.Windows.Forms.Button buttonNewBookedBy;
        private System.Windows.Forms.Button buttonNewBookedByContactPerson;
        private System.Windows.Forms.TextBox textBoxPayBy;
        private System.Windows.Forms.TextBox textBoxAmountAfterTax;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepartureDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerArival_Date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonChangeDate;
        private System.Windows.Forms.DataGrid GroupDataGrid;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxReMarks;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button WordButton;
        private System.Windows.Forms.Button buttonChangeRemarks;
        private System.Windows.Forms.Button buttonNewOperator;
        private System.Windows.Forms.Button buttonClearOperator;
        private System.Windows.Forms.Button buttonChangeOperator;
        private System.Windows.Forms.Button buttonChangeGroupStatus;
        private System.Windows.Forms.Button buttonChangeGroupRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxRate;
        private System.Windows.Forms.Button buttonChangeGroupAllocation;
        private System.Windows.Forms.RadioButton radioButtonMasterPays;
        private System.Windows.Forms.RadioButton radioButtonMembersPays;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxCRSGroupFolioNR = new System.Windows.Forms.TextBox();
            this.buttonContactMore = new System.Windows.Forms.Button();
            this.buttonContactChange = new System.Windows.Forms.Button();
            this.buttonMore = new System.Windows.Forms.Button();
            this.buttonChange = new System.Windows.Forms.Button();
            this.textBoxTelephoneNR = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxContactPerson = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxBookedBy = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxIntTourOperator = new System.Windows.Forms.TextBox();
            this.buttonCancelGroup = new System.Windows.Forms.Button();
            this.buttonCancelSingle = new System.Windows.Forms.Button();
            this.buttonOpenReservation = new System.Windows.Forms.Button();
            this.buttonSaveAndClose = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.comboBoxReservationStatus = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonChangePayBy = new System.Windows.Forms.Button();
            this.buttonNewBookedBy = new System.Windows.Forms.Button();
            this.buttonNewBookedByContactPerson = new System.Windows.Forms.Button();
            this.textBoxPayBy = new System.Windows.Forms.TextBox();
            this.textBoxAmountAfterTax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dateTimePickerDepartureDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerArival_Date = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonChangeDate = new System.Windows.Forms.Button();
            this.GroupDataGrid = new System.Windows.Forms.DataGrid();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxReMarks = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.WordButton = new System.Windows.Forms.Button();
            this.buttonChangeRemarks = new System.Windows.Forms.Button();
            this.buttonNewOperator = new System.Windows.Forms.Button();
            this.buttonClearOperator = new System.Windows.Forms.Button();
            this.buttonChangeOperator = new System.Windows.Forms.Button();
            this.buttonChangeGroupStatus = new System.Windows.Forms.Button();
            this.buttonChangeGroupRate = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.buttonChangeGroupAllocation = new System.Windows.Forms.Button();
            this.radioButtonMasterPays = new System.Windows.Forms.RadioButton();
            this.radioButtonMembersPays = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ( (System.ComponentModel.ISupportInitialize) ( this.GroupDataGrid ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 41 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 73, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Name :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.Location = new System.Drawing.Point( 112, 38 );
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxGroupName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 12, 15 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 67, 13 );
            this.label5.TabIndex = 8;
            this.label5.Text = "Group Folio :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxCRSGroupFolioNR
            // 
            this.textBoxCRSGroupFolioNR.Enabled = false;
            this.textBoxCRSGroupFolioNR.Location = new System.Drawing.Point( 112, 12 );
            this.textBoxCRSGroupFolioNR.Name = "textBoxCRSGroupFolioNR";
            this.textBoxCRSGroupFolioNR.Size = new System.Drawing.Size( 114, 20 );
            this.textBoxCRSGroupFolioNR.TabIndex = 0;
            // 
            // buttonContactMore
            // 
            this.buttonContactMore.Location = new System.Drawing.Point( 330, 88 );
            this.buttonContactMore.Name = "buttonContactMore";
            this.buttonContactMore.Size = new System.Drawing.Size( 43, 23 );
            this.buttonContactMore.TabIndex = 8;
            this.buttonContactMore.Text = "More";
            this.buttonContactMore.UseVisualStyleBackColor = true;
            this.buttonContactMore.Click += new System.EventHandler( this.buttonContactMore_Click );
            // 
            // buttonContactChange
            // 
            this.buttonContactChange.Location = new System.Drawing.Point( 268, 88 );
            this.buttonContactChange.Name = "buttonContactChange";
            this.buttonContactChange.Size = new System.Drawing.Size( 56, 23 );
            this.buttonContactChange.TabIndex = 7;
            this.buttonContactChange.Text = "Change";
            this.buttonContactChange.UseVisualStyleBackColor = true;
            this.buttonContactChange.Click += new System.EventHandler( this.buttonContactChange_Click );
            // 
            // buttonMore
            // 
            this.buttonMore.Enabled = false;
            this.buttonMore.Location = new System.Drawing.Point( 330, 62 );
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size( 43, 23 );
            this.buttonMore.TabIndex = 4;
            this.buttonMore.Text = "More";
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler( this.buttonMore_Click );
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point( 268, 62 );
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size( 56, 23 );
            this.buttonChange.TabIndex = 3;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler( this.buttonChange_Click );
            // 
            // textBoxTelephoneNR
            // 
            this.textBoxTelephoneNR.Enabled = false;
            this.textBoxTelephoneNR.Location = new System.Drawing.Point( 112, 116 );
            this.textBoxTelephoneNR.Name = "textBoxTelephoneNR";
            this.textBoxTelephoneNR.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxTelephoneNR.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 12, 119 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 45, 13 );
            this.label8.TabIndex = 4;
            this.label8.Text = "Tel No :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxContactPerson
            // 
            this.textBoxContactPerson.Enabled = false;
            this.textBoxContactPerson.Location = new System.Drawing.Point( 112, 90 );
            this.textBoxContactPerson.Name = "textBoxContactPerson";
            this.textBoxContactPerson.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxContactPerson.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 12, 93 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 50, 13 );
            this.label7.TabIndex = 2;
            this.label7.Text = "Contact :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxBookedBy
            // 
            this.textBoxBookedBy.Enabled = false;
            this.textBoxBookedBy.Location = new System.Drawing.Point( 112, 64 );
            this.textBoxBookedBy.Name = "textBoxBookedBy";
            this.textBoxBookedBy.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxBookedBy.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 12, 67 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 65, 13 );
            this.label6.TabIndex = 0;
            this.label6.Text = "Booked By :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 379, 124 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 94, 13 );
            this.label10.TabIndex = 13;
            this.label10.Text = "Int Tour Operator :";
            // 
            // textBoxIntTourOperator
            // 
            this.textBoxIntTourOperator.Enabled = false;
            this.textBoxIntTourOperator.Location = new System.Drawing.Point( 475, 121 );
            this.textBoxIntTourOperator.Name = "textBoxIntTourOperator";
            this.textBoxIntTourOperator.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxIntTourOperator.TabIndex = 13;
            // 
            // buttonCancelGroup
            // 
            this.buttonCancelGroup.ForeColor = System.Drawing.Color.Red;
            this.buttonCancelGroup.Location = new System.Drawing.Point( 12, 514 );
            this.buttonCancelGroup.Name = "buttonCancelGroup";
            this.buttonCancelGroup.Size = new System.Drawing.Size( 71, 38 );
            this.buttonCancelGroup.TabIndex = 27;
            this.buttonCancelGroup.Text = "Cancel Group";
            this.buttonCancelGroup.UseVisualStyleBackColor = true;
            this.buttonCancelGroup.Click += new System.EventHandler( this.buttonCancelGroup_Click );
            // 
            // buttonCancelSingle
            // 
            this.buttonCancelSingle.ForeColor = System.Drawing.Color.Red;
            this.buttonCancelSingle.Location = new System.Drawing.Point( 89, 514 );
            this.buttonCancelSingle.Name = "buttonCancelSingle";
            this.buttonCancelSingle.Size = new System.Drawing.Size( 67, 38 );
            this.buttonCancelSingle.TabIndex = 28;
            this.buttonCancelSingle.Text = "Cancel Single";
            this.buttonCancelSingle.UseVisualStyleBackColor = true;
            this.buttonCancelSingle.Click += new System.EventHandler( this.buttonCancelSingle_Click );
            // 
            // buttonOpenReservation
            // 
            this.buttonOpenReservation.Location = new System.Drawing.Point( 162, 527 );
            this.buttonOpenReservation.Name = "buttonOpenReservation";
            this.buttonOpenReservation.Size = new System.Drawing.Size( 80, 25 );
            this.buttonOpenReservation.TabIndex = 29;
            this.buttonOpenReservation.Text = "Open";
            this.buttonOpenReservation.UseVisualStyleBackColor = true;
            this.buttonOpenReservation.Click += new System.EventHandler( this.buttonOpenReservation_Click );
            // 
            // buttonSaveAndClose
            // 
            this.buttonSaveAndClose.Location = new System.Drawing.Point( 616, 527 );
            this.buttonSaveAndClose.Name = "buttonSaveAndClose";
            this.buttonSaveAndClose.Size = new System.Drawing.Size( 80, 25 );
            this.buttonSaveAndClose.TabIndex = 30;
            this.buttonSaveAndClose.Text = "Save && Close";
            this.buttonSaveAndClose.UseVisualStyleBackColor = true;
            this.buttonSaveAndClose.Click += new System.EventHandler( this.buttonSaveAndClose_Click );
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point( 702, 527 );
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size( 80, 25 );
            this.buttonClose.TabIndex = 31;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler( this.buttonClose_Click );
            // 
            // comboBoxReservationStatus
            // 
            this.comboBoxReservationStatus.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.comboBoxReservationStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReservationStatus.FormattingEnabled = true;
            this.comboBoxReservationStatus.Location = new System.Drawing.Point( 580, 90 );
            this.comboBoxReservationStatus.Name = "comboBoxReservationStatus";
            this.comboBoxReservationStatus.Size = new System.Drawing.Size( 133, 21 );
            this.comboBoxReservationStatus.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 12, 172 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 98, 13 );
            this.label11.TabIndex = 84;
            this.label11.Text = "Pay Responsibility :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonChangePayBy
            // 
            this.buttonChangePayBy.Location = new System.Drawing.Point( 268, 167 );
            this.buttonChangePayBy.Name = "buttonChangePayBy";
            this.buttonChangePayBy.Size = new System.Drawing.Size( 56, 23 );
            this.buttonChangePayBy.TabIndex = 12;
            this.buttonChangePayBy.Text = "Change";
            this.buttonChangePayBy.UseVisualStyleBackColor = true;
            this.buttonChangePayBy.Click += new System.EventHandler( this.buttonChangePayBy_Click );
            // 
            // buttonNewBookedBy
            // 
            this.buttonNewBookedBy.Location = new System.Drawing.Point( 379, 62 );
            this.buttonNewBookedBy.Name = "buttonNewBookedBy";
            this.buttonNewBookedBy.Size = new System.Drawing.Size( 39, 23 );
            this.buttonNewBookedBy.TabIndex = 5;
            this.buttonNewBookedBy.Text = "New";
            this.buttonNewBookedBy.UseVisualStyleBackColor = true;
            this.buttonNewBookedBy.Click += new System.EventHandler( this.buttonNewBookedBy_Click );
            // 
            // buttonNewBookedByContactPerson
            // 
            this.buttonNewBookedByContactPerson.Enabled = false;
            this.buttonNewBookedByContactPerson.Location = new System.Drawing.Point( 379, 88 );
            this.buttonNewBookedByContactPerson.Name = "buttonNewBookedByContactPerson";
            this.buttonNewBookedByContactPerson.Size = new System.Drawing.Size( 39, 23 );
            this.buttonNewBookedByContactPerson.TabIndex = 9;
            this.buttonNewBookedByContactPerson.Text = "New";
            this.buttonNewBookedByContactPerson.UseVisualStyleBackColor = true;
            this.buttonNewBookedByContactPerson.Click += new System.EventHandler( this.buttonNewBookedByContactPerson_Click );
            // 
            // textBoxPayBy
            // 
            this.textBoxPayBy.Enabled = false;
            this.textBoxPayBy.Location = new System.Drawing.Point( 112, 169 );
            this.textBoxPayBy.Name = "textBoxPayBy";
            this.textBoxPayBy.Size = new System.Drawing.Size( 150, 20 );
            this.textBoxPayBy.TabIndex = 11;
            // 
            // textBoxAmountAfterTax
            // 
            this.textBoxAmountAfterTax.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textBoxAmountAfterTax.BackColor = System.Drawing.Color.White;
            this.textBoxAmountAfterTax.Enabled = false;
            this.textBoxAmountAfterTax.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.textBoxAmountAfterTax.Location = new System.Drawing.Point( 530, 530 );
            this.textBoxAmountAfterTax.Name = "textBoxAmountAfterTax";
            this.textBoxAmountAfterTax.ReadOnly = true;
            this.textBoxAmountAfterTax.Size = new System.Drawing.Size( 80, 20 );
            this.textBoxAmountAfterTax.TabIndex = 89;
            this.textBoxAmountAfterTax.TabStop = false;
            this.textBoxAmountAfterTax.Text = "0";
            // 
            // label17
            // 
            this.label17.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
            this.label17.Location = new System.Drawing.Point( 442, 533 );
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size( 82, 13 );
            this.label17.TabIndex = 88;
            this.label17.Text = "Group Total :";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerDepartureDate
            // 
            this.dateTimePickerDepartureDate.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dateTimePickerDepartureDate.Location = new System.Drawing.Point( 580, 38 );
            this.dateTimePickerDepartureDate.Name = "dateTimePickerDepartureDate";
            this.dateTimePickerDepartureDate.Size = new System.Drawing.Size( 133, 20 );
            this.dateTimePickerDepartureDate.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 488, 41 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 86, 13 );
            this.label2.TabIndex = 93;
            this.label2.Text = "Departure Date :";
            // 
            // dateTimePickerArival_Date
            // 
            this.dateTimePickerArival_Date.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dateTimePickerArival_Date.Location = new System.Drawing.Point( 580, 12 );
            this.dateTimePickerArival_Date.Name = "dateTimePickerArival_Date";
            this.dateTimePickerArival_Date.Size = new System.Drawing.Size( 133, 20 );
            this.dateTimePickerArival_Date.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 506, 15 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 68, 13 );
            this.label3.TabIndex = 92;
            this.label3.Text = "Arrival Date :";
            // 
            // buttonChangeDate
            // 
            this.buttonChangeDate.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonChangeDate.Location = new System.Drawing.Point( 718, 12 );
            this.buttonChangeDate.Name = "buttonChangeDate";
            this.buttonChangeDate.Size = new System.Drawing.Size( 63, 49 );
            this.buttonChangeDate.TabIndex = 19;
            this.buttonChangeDate.Text = "Update Dates";
            this.buttonChangeDate.UseVisualStyleBackColor = true;
            this.buttonChangeDate.Click += new System.EventHandler( this.buttonChangeDate_Click );
            // 
            // GroupDataGrid
            // 
            this.GroupDataGrid.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.GroupDataGrid.CaptionVisible = false;
            this.GroupDataGrid.DataMember = "";
            this.GroupDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupDataGrid.Location = new System.Drawing.Point( 12, 251 );
            this.GroupDataGrid.Name = "GroupDataGrid";
            this.GroupDataGrid.Size = new System.Drawing.Size( 770, 257 );
            this.GroupDataGrid.TabIndex = 26;
            this.GroupDataGrid.DoubleClick += new System.EventHandler( this.GroupDataGrid_DoubleClick );
            this.GroupDataGrid.MouseLeave += new System.EventHandler( this.GroupDataGrid_MouseLeave );
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 12, 198 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 55, 13 );
            this.label12.TabIndex = 96;
            this.label12.Text = "Remarks :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReMarks
            // 
            this.textBoxReMarks.Location = new System.Drawing.Point( 112, 195 );
            this.textBoxReMarks.Multiline = true;
            this.textBoxReMarks.Name = "textBoxReMarks";
            this.textBoxReMarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReMarks.Size = new System.Drawing.Size( 601, 50 );
            this.textBoxReMarks.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 531, 93 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 43, 13 );
            this.label13.TabIndex = 98;
            this.label13.Text = "Status :";
            // 
            // WordButton
            // 
            this.WordButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.WordButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.WordButton.Location = new System.Drawing.Point( 347, 12 );
            this.WordButton.Name = "WordButton";
            this.WordButton.Size = new System.Drawing.Size( 100, 40 );
            this.WordButton.TabIndex = 99;
            this.WordButton.Text = "Group Correspondence";
            this.WordButton.Click += new System.EventHandler( this.WordButton_Click );
            // 
            // buttonChangeRemarks
            // 
            this.buttonChangeRemarks.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonChangeRemarks.Location = new System.Drawing.Point( 718, 195 );
            this.buttonChangeRemarks.Name = "buttonChangeRemarks";
            this.buttonChangeRemarks.Size = new System.Drawing.Size( 63, 50 );
            this.buttonChangeRemarks.TabIndex = 25;
            this.buttonChangeRemarks.Text = "Update All Members";
            this.buttonChangeRemarks.UseVisualStyleBackColor = true;
            this.buttonChangeRemarks.Click += new System.EventHandler( this.buttonChangeRemarks_Click );
            // 
            // buttonNewOperator
            // 
            this.buttonNewOperator.Location = new System.Drawing.Point( 742, 119 );
            this.buttonNewOperator.Name = "buttonNewOperator";
            this.buttonNewOperator.Size = new System.Drawing.Size( 39, 23 );
            this.buttonNewOperator.TabIndex = 16;
            this.buttonNewOperator.Text = "New";
            this.buttonNewOperator.UseVisualStyleBackColor = true;
            this.buttonNewOperator.Click += new System.EventHandler( this.buttonNewOperator_Click );
            // 
            // buttonClearOperator
            // 
            this.buttonClearOperator.Location = new System.Drawing.Point( 693, 119 );
            this.buttonClearOperator.Name = "buttonClearOperator";
            this.buttonClearOperator.Size = new System.Drawing.Size( 43, 23 );
            this.buttonClearOperator.TabIndex = 15;
            this.buttonClearOperator.Text = "Clear";
            this.buttonClearOperator.UseVisualStyleBackColor = true;
            this.buttonClearOperator.Click += new System.EventHandler( this.buttonClearOperator_Click );
            // 
            // buttonChangeOperator
            // 
            this.buttonChangeOperator.Location = new System.Drawing.Point( 631, 119 );
            this.buttonChangeOperator.Name = "buttonChangeOperator";
            this.buttonChangeOperator.Size = new System.Drawing.Size( 56, 23 );
            this.buttonChangeOperator.TabIndex = 14;
            this.buttonChangeOperator.Text = "Change";
            this.buttonChangeOperator.UseVisualStyleBackColor = true;
            this.buttonChangeOperator.Click += new System.EventHandler( this.buttonChangeOperator_Click );
            // 
            // buttonChangeGroupStatus
            // 
            this.buttonChangeGroupStatus.Location = new System.Drawing.Point( 718, 90 );
            this.buttonChangeGroupStatus.Name = "buttonChangeGroupStatus";
            this.buttonChangeGroupStatus.Size = new System.Drawing.Size( 63, 21 );
            this.buttonChangeGroupStatus.TabIndex = 21;
            this.buttonChangeGroupStatus.Text = "Change";
            this.buttonChangeGroupStatus.UseVisualStyleBackColor = true;
            this.buttonChangeGroupStatus.Click += new System.EventHandler( this.buttonChangeGroupStatus_Click );
            // 
            // buttonChangeGroupRate
            // 
            this.buttonChangeGroupRate.Location = new System.Drawing.Point( 268, 142 );
            this.buttonChangeGroupRate.Name = "buttonChangeGroupRate";
            this.buttonChangeGroupRate.Size = new System.Drawing.Size( 56, 21 );
            this.buttonChangeGroupRate.TabIndex = 23;
            this.buttonChangeGroupRate.Text = "Change";
            this.buttonChangeGroupRate.UseVisualStyleBackColor = true;
            this.buttonChangeGroupRate.Click += new System.EventHandler( this.buttonChangeGroupRate_Click );
            // 
            // label4
            // 
            this.label4.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 12, 146 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 36, 13 );
            this.label4.TabIndex = 339;
            this.label4.Text = "Rate :";
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            this.comboBoxRate.Location = new System.Drawing.Point( 112, 142 );
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.Size = new System.Drawing.Size( 150, 21 );
            this.comboBoxRate.TabIndex = 22;
            // 
            // buttonChangeGroupAllocation
            // 
            this.buttonChangeGroupAllocation.Location = new System.Drawing.Point( 218, 13 );
            this.buttonChangeGroupAllocation.Name = "buttonChangeGroupAllocation";
            this.buttonChangeGroupAllocation.Size = new System.Drawing.Size( 83, 21 );
            this.buttonChangeGroupAllocation.TabIndex = 341;
            this.buttonChangeGroupAllocation.Text = "Change";
            this.buttonChangeGroupAllocation.UseVisualStyleBackColor = true;
            this.buttonChangeGroupAllocation.Click += new System.EventHandler( this.buttonChangeGroupAllocation_Click );
            // 
            // radioButtonMasterPays
            // 
            this.radioButtonMasterPays.AutoSize = true;
            this.radioButtonMasterPays.Checked = true;
            this.radioButtonMasterPays.Enabled = false;
            this.radioButtonMasterPays.Location = new System.Drawing.Point( 6, 15 );
            this.radioButtonMasterPays.Name = "radioButtonMasterPays";
            this.radioButtonMasterPays.Size = new System.Drawing.Size( 83, 17 );
            this.radioButtonMasterPays.TabIndex = 340;
            this.radioButtonMasterPays.TabStop = true;
            this.radioButtonMasterPays.Text = "Master Pays";
            this.radioButtonMasterPays.UseVisualStyleBackColor = true;
            // 
            // radioButtonMembersPays
            // 
            this.radioButtonMembersPays.AutoSize = true;
            this.radioButtonMembersPays.Enabled = false;
            this.radioButtonMembersPays.Location = new System.Drawing.Point( 90, 15 );
            this.radioButtonMembersPays.Name = "radioButtonMembersPays";
            this.radioButtonMembersPays.Size = new System.Drawing.Size( 117, 17 );
            this.radioButtonMembersPays.TabIndex = 342;
            this.radioButtonMembersPays.Text = "Each Member Pays";
            this.radioButtonMembersPays.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.radioButtonMasterPays );
            this.groupBox1.Controls.Add( this.buttonChangeGroupAllocation );
            this.groupBox1.Controls.Add( this.radioButtonMembersPays );
            this.groupBox1.Location = new System.Drawing.Point( 475, 146 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 307, 43 );
            this.groupBox1.TabIndex = 343;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Payment";
            // 
            // SulGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 794, 564 );
            this.Controls.Add( this.groupBox1 );
            this.Controls.Add( this.buttonChangeGroupRate );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.comboBoxRate );
            this.Controls.Add( this.buttonChangeGroupStatus );
            this.Controls.Add( this.buttonClearOperator );
            this.Controls.Add( this.buttonChangeOperator );
            this.Controls.Add( this.buttonNewOperator );
            this.Controls.Add( this.buttonChangeRemarks );
            this.Controls.Add( this.WordButton );
            this.Controls.Add( this.label13 );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this.textBoxReMarks );
            this.Controls.Add( this.GroupDataGrid );
            this.Controls.Add( this.buttonChangeDate );
            this.Controls.Add( this.dateTimePickerDepartureDate );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.dateTimePickerArival_Date );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.textBoxAmountAfterTax );
            this.Controls.Add( this.label17 );
            this.Controls.Add( this.textBoxPayBy );
            this.Controls.Add( this.buttonNewBookedByContactPerson );
            this.Controls.Add( this.buttonNewBookedBy );
            this.Controls.Add( this.label11 );
            this.Controls.Add( this.buttonChangePayBy );
            this.Controls.Add( this.buttonContactMore );
            this.Controls.Add( this.buttonContactChange );
            this.Controls.Add( this.buttonMore );
            this.Controls.Add( this.comboBoxReservationStatus );
            this.Controls.Add( this.buttonChange );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.textBoxTelephoneNR );
            this.Controls.Add( this.buttonSaveAndClose );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.textBoxContactPerson );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.buttonOpenReservation );
            this.Controls.Add( this.textBoxBookedBy );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.buttonCancelSingle );
            this.Controls.Add( this.buttonCancelGroup );
            this.Controls.Add( this.textBoxIntTourOperator );
            this.Controls.Add( this.label10 );
            this.Controls.Add( this.textBoxCRSGroupFolioNR );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.textBoxGroupName );
            this.Controls.Add( this.label1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulGroupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group";
            this.Load += new System.EventHandler( this.SulGroupForm_Load );
            ( (System.ComponentModel.ISupportInitialize) ( this.GroupDataGrid ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
