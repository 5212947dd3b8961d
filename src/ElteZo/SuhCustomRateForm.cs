/*
 * A Windows Forms dialog for editing a CustomRate: a unit price, single adult, sharing, extra
 * adult and three child prices, a No Charge flag for each, and whether the master-room guest pays.
 * On construction it keeps the waitlist quote's products whose ProductID is above -1. It enables
 * only the price rows those products' occupancy needs, then loads the passed rate into the boxes.
 * A positive unit price and positive per-person prices push each other back to 0.00. Callers read
 * the result from the public customRate field after the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


namespace ElteZo {
  public class SuhCustomRateForm : System.Windows.Forms.Form {
    /// <summary>
    /// Filled once by populateReservationsArray and read only by doTextboxes.
    /// </summary>
    private ArrayList mReservations;

    /// <summary>
    /// A struct, so it is a copy of the caller's value; edits reach the caller only if the caller
    /// reads this field back.
    /// </summary>
    public CustomRate customRate;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox CustomRateGroupBox;
    private System.Windows.Forms.CheckBox checkBoxChild3;
    private System.Windows.Forms.CheckBox checkBoxChild2;
    private System.Windows.Forms.CheckBox checkBoxChild1;
    private System.Windows.Forms.RadioButton radioButtonGuestPays;
    private System.Windows.Forms.RadioButton radioButtonChargeMasterRoom;
    private System.Windows.Forms.CheckBox checkBoxExtraAdult;
    private System.Windows.Forms.CheckBox checkBoxSharingRate;
    private System.Windows.Forms.CheckBox checkBoxSingleadultRate;
    private System.Windows.Forms.CheckBox checkBoxUnitPrice;
    public System.Windows.Forms.TextBox textBoxChild3Rate;
    public System.Windows.Forms.TextBox textBoxChild2Rate;
    public System.Windows.Forms.TextBox textBoxChild1Rate;
    public System.Windows.Forms.TextBox textBoxExtraAdultRate;
    public System.Windows.Forms.TextBox textBoxSharingRate;
    public System.Windows.Forms.TextBox textBoxSingleAdultRate;
    public System.Windows.Forms.TextBox textBoxUnitPrice;
    private System.Windows.Forms.Label labelChild3;
    private System.Windows.Forms.Label labelChild2;
    private System.Windows.Forms.Label labelChild1;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private SulOkCancel sulOkCancel;

    #region constructor/destructor methods
    public SuhCustomRateForm(SPMS2CRS.SdhWaitlist pQuote,SuhCustomRateForm.CustomRate pWailtistCustomRate) {
      // When AppConfig.active is false the constructor returns before InitializeComponent, so the
      // form has no controls and customRate stays default.
      if(!(SdlDefault.AppConfig.active)) return;
      //
      InitializeComponent();
      initialise(pQuote,pWailtistCustomRate);
    }

    #endregion

    #region methods
    /// <summary>
    /// doTextboxes must run before updateDisplay, because updateDisplay fills a per-person box only
    /// when its row is enabled. A null quote returns before the OK and Cancel handlers are
    /// attached.
    /// </summary>
    private void initialise(SPMS2CRS.SdhWaitlist pQuote,SuhCustomRateForm.CustomRate pWailtistCustomRate) {
      if(pQuote==null) return;
      //
      customRate=pWailtistCustomRate;
      //
      populateReservationsArray(pQuote);
      //
      doTextboxes();
      //
      updateDisplay();
      //
      sulOkCancel.mOKFunc+=new SulOkCancel.SulOkCancelClickFunc(OK_Clicked);
      sulOkCancel.mCancelFunc+=new SulOkCancel.SulOkCancelClickFunc(Cancel_Clicked);
    }

    private void populateReservationsArray(SPMS2CRS.SdhWaitlist pQuote) {
      mReservations=new ArrayList();
      for(int lLoop=0;lLoop<pQuote.AccProducts.Count;lLoop++) {
        // Products with ProductID of -1 or below add nothing to the enabled rows.
        if(pQuote.AccProducts[lLoop].ProductID>-1) {
          mReservations.Add(pQuote.AccProducts[lLoop]);
        }
      }
    }

    private void disableTextboxes() {
      textBoxSingleAdultRate.Enabled=
      textBoxSharingRate.Enabled=
      textBoxExtraAdultRate.Enabled=
      textBoxUnitPrice.Enabled=
      textBoxChild1Rate.Enabled=
      textBoxChild2Rate.Enabled=
      textBoxChild3Rate.Enabled=
      checkBoxSingleadultRate.Enabled=
      checkBoxSharingRate.Enabled=
      checkBoxExtraAdult.Enabled=
      checkBoxUnitPrice.Enabled=
      checkBoxChild1.Enabled=
      checkBoxChild2.Enabled=
      checkBoxChild3.Enabled=false;
    }

    private void doTextboxes() {
      disableTextboxes();
      //
      foreach(SPMS2CRS.SdhWaitlist.SdhWaitlistProduct lReservation in mReservations) {
        // Any kept product enables the unit price row; with none kept, every row stays disabled.
        checkBoxUnitPrice.Enabled=textBoxUnitPrice.Enabled=true;
        //
        if(lReservation.Adults==1){
          checkBoxSingleadultRate.Enabled=textBoxSingleAdultRate.Enabled=true;
        } else if(lReservation.Adults==2) {
          checkBoxSharingRate.Enabled=textBoxSharingRate.Enabled=true;
        } else if(lReservation.Adults>=3) {
          checkBoxExtraAdult.Enabled=textBoxExtraAdultRate.Enabled=true;
        }
         //
        if(lReservation.Child1>0) {
          checkBoxChild1.Enabled=textBoxChild1Rate.Enabled=true;
        }
        if(lReservation.Child2>0) {
          checkBoxChild2.Enabled=textBoxChild2Rate.Enabled=true;
        }
        if(lReservation.Child3>0) {
          checkBoxChild3.Enabled=textBoxChild3Rate.Enabled=true;
        }
      }
    }

    private void updateDisplay() {
      // Unit price is written whether or not its row is enabled, and values of zero or less leave
      // the default 0.00. Each Text write fires textBoxPrice_TextChanged. With UnitPrice 100 and
      // SingleAdualPrice 80 saved, the 80 is written second and resets the unit box to 0.00.
      if(customRate.UnitPrice>0)
          textBoxUnitPrice.Text = customRate.UnitPrice.ToString();
      if(checkBoxSingleadultRate.Enabled && textBoxSingleAdultRate.Enabled) {
        if(customRate.SingleAdualPrice>0)
          textBoxSingleAdultRate.Text = customRate.SingleAdualPrice.ToString();
      }
      if(checkBoxSharingRate.Enabled && textBoxSharingRate.Enabled) {
        if(customRate.SharingPrice>0)
          textBoxSharingRate.Text = customRate.SharingPrice.ToString();
      }
      if(checkBoxExtraAdult.Enabled && textBoxExtraAdultRate.Enabled) {
        if(customRate.ExtraAdualtPrice>0)
          textBoxExtraAdultRate.Text = customRate.ExtraAdualtPrice.ToString();
      }
      if(checkBoxChild1.Enabled && textBoxChild1Rate.Enabled) {
        if(customRate.Child1Price>0)
          textBoxChild1Rate.Text = customRate.Child1Price.ToString();
      }
      if(checkBoxChild2.Enabled && textBoxChild2Rate.Enabled) {
        if(customRate.Child2Price>0)
          textBoxChild2Rate.Text = customRate.Child2Price.ToString();
      }
      if(checkBoxChild3.Enabled && textBoxChild3Rate.Enabled) {
        if(customRate.Child3Price>0)
          textBoxChild3Rate.Text = customRate.Child3Price.ToString();
      }
      // A copy taken before any checkbox is set. Checking one box fires
      // checkBoxPrice_CheckedChanged, which rewrites every NoCharge field of customRate from the
      // checkboxes. Reading from customRate instead would lose the later flags.
      CustomRate lSavedRate=customRate;
      if(lSavedRate.NoChargeUnitPrice)
          checkBoxUnitPrice.Checked=true;
      if(lSavedRate.NoChargeSingleAdult)
          checkBoxSingleadultRate.Checked=true;
      if(lSavedRate.NoChargeSharingAdult)
          checkBoxSharingRate.Checked=true;
      if(lSavedRate.NoChargeExtraAdult)
          checkBoxExtraAdult.Checked=true;
      if(lSavedRate.NoChargeChild1)
          checkBoxChild1.Checked=true;
      if(lSavedRate.NoChargeChild2)
          checkBoxChild2.Checked=true;
      if(lSavedRate.NoChargeChild3)
          checkBoxChild3.Checked=true;
      // Both buttons are set explicitly, which overrides the designer default of master room
      // checked.
      if(customRate.ChargeMasterRoom) {
        radioButtonChargeMasterRoom.Checked=true;
        radioButtonGuestPays.Checked=false;
      } else {
        radioButtonGuestPays.Checked=true;
        radioButtonChargeMasterRoom.Checked=false;
      }
    }

    /// <summary>
    /// Shared by all seven price boxes. Writing 0.00 into the other boxes re-enters this handler,
    /// but an amount of 0 stops it there.
    /// </summary>
    private void textBoxPrice_TextChanged(object sender, System.EventArgs e) {
      TextBox lTextBox = (TextBox)sender;
      //
      if(getAmount(lTextBox)>0) {
        // Matches on the designer Name string, so renaming the control changes which branch runs.
        if(lTextBox.Name=="textBoxUnitPrice") {
          textBoxSingleAdultRate.Text="0.00";
          textBoxSharingRate.Text="0.00";
          textBoxExtraAdultRate.Text="0.00";
          textBoxChild1Rate.Text="0.00";
          textBoxChild2Rate.Text="0.00";
          textBoxChild3Rate.Text="0.00";
        } else {
          textBoxUnitPrice.Text="0.00";
        }
      }
    }

    /// <summary>
    /// Checking a box zeroes its price, and unchecking leaves the price as it is.
    /// </summary>
    private void checkBoxPrice_CheckedChanged(object sender, System.EventArgs e) {
      CheckBox lCheckBox = (CheckBox)sender;
      if(lCheckBox.Checked) {
        switch(lCheckBox.Name) {
          case "checkBoxSingleadultRate": textBoxSingleAdultRate.Text="0.00"; break;
          case "checkBoxSharingRate": textBoxSharingRate.Text="0.00"; break;
          case "checkBoxExtraAdult": textBoxExtraAdultRate.Text="0.00"; break;
          case "checkBoxUnitPrice": textBoxUnitPrice.Text="0.00"; break;
          case "checkBoxChild1": textBoxChild1Rate.Text="0.00"; break;
          case "checkBoxChild2": textBoxChild2Rate.Text="0.00"; break;
          case "checkBoxChild3": textBoxChild3Rate.Text="0.00"; break;
        }
      }
      //
      customRate.NoChargeUnitPrice = checkBoxUnitPrice.Checked;
      // All seven flags are copied on every change, so customRate always mirrors the checkboxes,
      // even if the form is later cancelled.
      customRate.NoChargeSingleAdult = checkBoxSingleadultRate.Checked;
      customRate.NoChargeSharingAdult = checkBoxSharingRate.Checked;
      customRate.NoChargeExtraAdult = checkBoxExtraAdult.Checked;
      customRate.NoChargeChild1 = checkBoxChild1.Checked;
      customRate.NoChargeChild2 = checkBoxChild2.Checked;
      customRate.NoChargeChild3 = checkBoxChild3.Checked;
    }

    /// <summary>
    /// Reads every box, including disabled ones, which hold 0.00 or whatever was loaded or typed.
    /// </summary>
    private void UpdateCustomRate() {
      customRate.UnitPrice=getAmount(textBoxUnitPrice);
      customRate.SingleAdualPrice=getAmount(textBoxSingleAdultRate);
      customRate.SharingPrice=getAmount(textBoxSharingRate);
      customRate.ExtraAdualtPrice=getAmount(textBoxExtraAdultRate);
      customRate.Child1Price=getAmount(textBoxChild1Rate);
      customRate.Child2Price=getAmount(textBoxChild2Rate);
      customRate.Child3Price=getAmount(textBoxChild3Rate);
      customRate.ChargeMasterRoom=radioButtonChargeMasterRoom.Checked;
    }

    /// <summary>
    /// Parses with the current culture. Empty or unparsable text yields 0, while negative values
    /// pass through unchanged.
    /// </summary>
    private decimal getAmount(TextBox pTextBox) {
      try {
        return decimal.Parse(pTextBox.Text);
      } catch {
        return (decimal)0;
      }
    }
    #endregion


		#region Windows Form Designer generated code

    /// <summary>
    /// Invoked through the sulOkCancel delegate attached in initialise. It commits prices and the
    /// payer choice before closing.
    /// </summary>
    private void OK_Clicked() {
      UpdateCustomRate();
      Close();
    }

    /// <summary>
    /// Closes without UpdateCustomRate, so price and payer edits are discarded, though NoCharge
    /// flags already changed stay in customRate.
    /// </summary>
    private void Cancel_Clicked() {
      Close();
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.CustomRateGroupBox = new System.Windows.Forms.GroupBox();
      this.checkBoxChild3 = new System.Windows.Forms.CheckBox();
      this.checkBoxChild2 = new System.Windows.Forms.CheckBox();
      this.checkBoxChild1 = new System.Windows.Forms.CheckBox();
      this.radioButtonGuestPays = new System.Windows.Forms.RadioButton();
      this.radioButtonChargeMasterRoom = new System.Windows.Forms.RadioButton();
      this.checkBoxExtraAdult = new System.Windows.Forms.CheckBox();
      this.checkBoxSharingRate = new System.Windows.Forms.CheckBox();
      this.checkBoxSingleadultRate = new System.Windows.Forms.CheckBox();
      this.checkBoxUnitPrice = new System.Windows.Forms.CheckBox();
      this.textBoxChild3Rate = new System.Windows.Forms.TextBox();
      this.textBoxChild2Rate = new System.Windows.Forms.TextBox();
      this.textBoxChild1Rate = new System.Windows.Forms.TextBox();
      this.textBoxExtraAdultRate = new System.Windows.Forms.TextBox();
      this.textBoxSharingRate = new System.Windows.Forms.TextBox();
      this.textBoxSingleAdultRate = new System.Windows.Forms.TextBox();
      this.textBoxUnitPrice = new System.Windows.Forms.TextBox();
      this.labelChild3 = new System.Windows.Forms.Label();
      this.labelChild2 = new System.Windows.Forms.Label();
      this.labelChild1 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.sulOkCancel = new SulOkCancel();
      this.CustomRateGroupBox.SuspendLayout();
      this.SuspendLayout();
      this.CustomRateGroupBox.Controls.Add(this.checkBoxChild3);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxChild2);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxChild1);
      this.CustomRateGroupBox.Controls.Add(this.radioButtonGuestPays);
      this.CustomRateGroupBox.Controls.Add(this.radioButtonChargeMasterRoom);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxExtraAdult);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxSharingRate);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxSingleadultRate);
      this.CustomRateGroupBox.Controls.Add(this.checkBoxUnitPrice);
      this.CustomRateGroupBox.Controls.Add(this.textBoxChild3Rate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxChild2Rate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxChild1Rate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxExtraAdultRate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxSharingRate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxSingleAdultRate);
      this.CustomRateGroupBox.Controls.Add(this.textBoxUnitPrice);
      this.CustomRateGroupBox.Controls.Add(this.labelChild3);
      this.CustomRateGroupBox.Controls.Add(this.labelChild2);
      this.CustomRateGroupBox.Controls.Add(this.labelChild1);
      this.CustomRateGroupBox.Controls.Add(this.label17);
      this.CustomRateGroupBox.Controls.Add(this.label18);
      this.CustomRateGroupBox.Controls.Add(this.label19);
      this.CustomRateGroupBox.Controls.Add(this.label20);
      this.CustomRateGroupBox.Location = new System.Drawing.Point(12, 12);
      this.CustomRateGroupBox.Name = "CustomRateGroupBox";
      this.CustomRateGroupBox.Size = new System.Drawing.Size(318, 235);
      this.CustomRateGroupBox.TabIndex = 0;
      this.CustomRateGroupBox.TabStop = false;
      this.checkBoxChild3.AutoSize = true;
      this.checkBoxChild3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxChild3.Location = new System.Drawing.Point(172, 170);
      this.checkBoxChild3.Name = "checkBoxChild3";
      this.checkBoxChild3.Size = new System.Drawing.Size(77, 17);
      this.checkBoxChild3.TabIndex = 89;
      this.checkBoxChild3.Text = "No Charge";
      this.checkBoxChild3.UseVisualStyleBackColor = true;
      this.checkBoxChild3.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.checkBoxChild2.AutoSize = true;
      this.checkBoxChild2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxChild2.Location = new System.Drawing.Point(172, 144);
      this.checkBoxChild2.Name = "checkBoxChild2";
      this.checkBoxChild2.Size = new System.Drawing.Size(77, 17);
      this.checkBoxChild2.TabIndex = 88;
      this.checkBoxChild2.Text = "No Charge";
      this.checkBoxChild2.UseVisualStyleBackColor = true;
      this.checkBoxChild2.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.checkBoxChild1.AutoSize = true;
      this.checkBoxChild1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxChild1.Location = new System.Drawing.Point(172, 118);
      this.checkBoxChild1.Name = "checkBoxChild1";
      this.checkBoxChild1.Size = new System.Drawing.Size(77, 17);
      this.checkBoxChild1.TabIndex = 87;
      this.checkBoxChild1.Text = "No Charge";
      this.checkBoxChild1.UseVisualStyleBackColor = true;
      this.checkBoxChild1.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.radioButtonGuestPays.AutoSize = true;
      this.radioButtonGuestPays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioButtonGuestPays.Location = new System.Drawing.Point(178, 194);
      this.radioButtonGuestPays.Name = "radioButtonGuestPays";
      this.radioButtonGuestPays.Size = new System.Drawing.Size(130, 30);
      this.radioButtonGuestPays.TabIndex = 86;
      this.radioButtonGuestPays.TabStop = true;
      this.radioButtonGuestPays.Text = "Each guest pays their \r\nown accommodation";
      this.radioButtonGuestPays.UseVisualStyleBackColor = true;
      this.radioButtonChargeMasterRoom.AutoSize = true;
      this.radioButtonChargeMasterRoom.Checked = true;
      this.radioButtonChargeMasterRoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.radioButtonChargeMasterRoom.Location = new System.Drawing.Point(13, 194);
      this.radioButtonChargeMasterRoom.Name = "radioButtonChargeMasterRoom";
      this.radioButtonChargeMasterRoom.Size = new System.Drawing.Size(150, 30);
      this.radioButtonChargeMasterRoom.TabIndex = 85;
      this.radioButtonChargeMasterRoom.TabStop = true;
      this.radioButtonChargeMasterRoom.Text = "Guest in Master room pays\r\nfor all accommodation";
      this.radioButtonChargeMasterRoom.UseVisualStyleBackColor = true;
      this.checkBoxExtraAdult.AutoSize = true;
      this.checkBoxExtraAdult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxExtraAdult.Location = new System.Drawing.Point(172, 94);
      this.checkBoxExtraAdult.Name = "checkBoxExtraAdult";
      this.checkBoxExtraAdult.Size = new System.Drawing.Size(77, 17);
      this.checkBoxExtraAdult.TabIndex = 82;
      this.checkBoxExtraAdult.Text = "No Charge";
      this.checkBoxExtraAdult.UseVisualStyleBackColor = true;
      this.checkBoxExtraAdult.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.checkBoxSharingRate.AutoSize = true;
      this.checkBoxSharingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxSharingRate.Location = new System.Drawing.Point(172, 68);
      this.checkBoxSharingRate.Name = "checkBoxSharingRate";
      this.checkBoxSharingRate.Size = new System.Drawing.Size(77, 17);
      this.checkBoxSharingRate.TabIndex = 81;
      this.checkBoxSharingRate.Text = "No Charge";
      this.checkBoxSharingRate.UseVisualStyleBackColor = true;
      this.checkBoxSharingRate.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.checkBoxSingleadultRate.AutoSize = true;
      this.checkBoxSingleadultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxSingleadultRate.Location = new System.Drawing.Point(172, 42);
      this.checkBoxSingleadultRate.Name = "checkBoxSingleadultRate";
      this.checkBoxSingleadultRate.Size = new System.Drawing.Size(77, 17);
      this.checkBoxSingleadultRate.TabIndex = 80;
      this.checkBoxSingleadultRate.Text = "No Charge";
      this.checkBoxSingleadultRate.UseVisualStyleBackColor = true;
      this.checkBoxSingleadultRate.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.checkBoxUnitPrice.AutoSize = true;
      this.checkBoxUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkBoxUnitPrice.Location = new System.Drawing.Point(172, 15);
      this.checkBoxUnitPrice.Name = "checkBoxUnitPrice";
      this.checkBoxUnitPrice.Size = new System.Drawing.Size(77, 17);
      this.checkBoxUnitPrice.TabIndex = 79;
      this.checkBoxUnitPrice.Text = "No Charge";
      this.checkBoxUnitPrice.UseVisualStyleBackColor = true;
      this.checkBoxUnitPrice.CheckedChanged += new System.EventHandler(this.checkBoxPrice_CheckedChanged);
      this.textBoxChild3Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxChild3Rate.Location = new System.Drawing.Point(96, 168);
      this.textBoxChild3Rate.MaxLength = 7;
      this.textBoxChild3Rate.Name = "textBoxChild3Rate";
      this.textBoxChild3Rate.Size = new System.Drawing.Size(70, 20);
      this.textBoxChild3Rate.TabIndex = 77;
      this.textBoxChild3Rate.Text = "0.00";
      this.textBoxChild3Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxChild2Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxChild2Rate.Location = new System.Drawing.Point(96, 142);
      this.textBoxChild2Rate.MaxLength = 7;
      this.textBoxChild2Rate.Name = "textBoxChild2Rate";
      this.textBoxChild2Rate.Size = new System.Drawing.Size(70, 20);
      this.textBoxChild2Rate.TabIndex = 76;
      this.textBoxChild2Rate.Text = "0.00";
      this.textBoxChild2Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxChild1Rate.BackColor = System.Drawing.SystemColors.Window;
      this.textBoxChild1Rate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxChild1Rate.Location = new System.Drawing.Point(96, 116);
      this.textBoxChild1Rate.MaxLength = 7;
      this.textBoxChild1Rate.Name = "textBoxChild1Rate";
      this.textBoxChild1Rate.Size = new System.Drawing.Size(70, 20);
      this.textBoxChild1Rate.TabIndex = 75;
      this.textBoxChild1Rate.Text = "0.00";
      this.textBoxChild1Rate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxExtraAdultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxExtraAdultRate.Location = new System.Drawing.Point(96, 92);
      this.textBoxExtraAdultRate.MaxLength = 7;
      this.textBoxExtraAdultRate.Name = "textBoxExtraAdultRate";
      this.textBoxExtraAdultRate.Size = new System.Drawing.Size(70, 20);
      this.textBoxExtraAdultRate.TabIndex = 74;
      this.textBoxExtraAdultRate.Text = "0.00";
      this.textBoxExtraAdultRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxSharingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxSharingRate.Location = new System.Drawing.Point(96, 66);
      this.textBoxSharingRate.MaxLength = 7;
      this.textBoxSharingRate.Name = "textBoxSharingRate";
      this.textBoxSharingRate.Size = new System.Drawing.Size(70, 20);
      this.textBoxSharingRate.TabIndex = 73;
      this.textBoxSharingRate.Text = "0.00";
      this.textBoxSharingRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxSingleAdultRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxSingleAdultRate.Location = new System.Drawing.Point(96, 40);
      this.textBoxSingleAdultRate.MaxLength = 7;
      this.textBoxSingleAdultRate.Name = "textBoxSingleAdultRate";
      this.textBoxSingleAdultRate.Size = new System.Drawing.Size(70, 20);
      this.textBoxSingleAdultRate.TabIndex = 72;
      this.textBoxSingleAdultRate.Text = "0.00";
      this.textBoxSingleAdultRate.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
      this.textBoxUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.textBoxUnitPrice.Location = new System.Drawing.Point(96, 13);
      this.textBoxUnitPrice.MaxLength = 7;
      this.textBoxUnitPrice.Name = "textBoxUnitPrice";
      this.textBoxUnitPrice.Size = new System.Drawing.Size(70, 20);
      this.textBoxUnitPrice.TabIndex = 71;
      this.textBoxUnitPrice.Text = "0.00";
      this.textBoxUnitPrice.TextChanged += new System.EventHandler(this.textBoxPrice_TextChanged);
  
      this.labelChild3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelChild3.Location = new System.Drawing.Point(10, 171);
      this.labelChild3.Name = "labelChild3";
      this.labelChild3.Size = new System.Drawing.Size(80, 13);
      this.labelChild3.TabIndex = 70;
      this.labelChild3.Text = "Child3:";
      this.labelChild3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelChild2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelChild2.Location = new System.Drawing.Point(10, 145);
      this.labelChild2.Name = "labelChild2";
      this.labelChild2.Size = new System.Drawing.Size(80, 13);
      this.labelChild2.TabIndex = 69;
      this.labelChild2.Text = "Child2:";
      this.labelChild2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelChild1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelChild1.Location = new System.Drawing.Point(10, 119);
      this.labelChild1.Name = "labelChild1";
      this.labelChild1.Size = new System.Drawing.Size(80, 13);
      this.labelChild1.TabIndex = 68;
      this.labelChild1.Text = "Child1:";
      this.labelChild1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.label17.AutoSize = true;
      this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label17.Location = new System.Drawing.Point(30, 95);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(60, 13);
      this.label17.TabIndex = 67;
      this.label17.Text = "Extra adult:";
      this.label18.AutoSize = true;
      this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label18.Location = new System.Drawing.Point(23, 69);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(67, 13);
      this.label18.TabIndex = 66;
      this.label18.Text = "Sharing rate:";
      this.label19.AutoSize = true;
      this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label19.Location = new System.Drawing.Point(4, 43);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(86, 13);
      this.label19.TabIndex = 65;
      this.label19.Text = "Single adult rate:";
      this.label20.AutoSize = true;
      this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label20.Location = new System.Drawing.Point(34, 16);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(56, 13);
      this.label20.TabIndex = 64;
      this.label20.Text = "Unit Price:";
      this.sulOkCancel.Changed = false;
      this.sulOkCancel.Location = new System.Drawing.Point(160, 253);
      this.sulOkCancel.Name = "sulOkCancel";
      this.sulOkCancel.Size = new System.Drawing.Size(170, 25);
      this.sulOkCancel.TabIndex = 1;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(345, 286);
      this.Controls.Add(this.sulOkCancel);
      this.Controls.Add(this.CustomRateGroupBox);
      this.MaximizeBox = false;
      this.Name = "SuhCustomRateForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Custom Rate";
      this.CustomRateGroupBox.ResumeLayout(false);
      this.CustomRateGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    #region structs
    /// <summary>
    /// The set of values the dialog edits. A default instance has ChargeMasterRoom false, while
    /// Initialise sets it true with all prices 0 and all flags false.
    /// </summary>
    public struct CustomRate {
      public decimal UnitPrice;
      public decimal SingleAdualPrice;
      public decimal SharingPrice;
      public decimal ExtraAdualtPrice;
      public decimal Child1Price;
      public decimal Child2Price;
      public decimal Child3Price;
      public bool ChargeMasterRoom;
      public bool NoChargeSingleAdult;
      public bool NoChargeSharingAdult;
      public bool NoChargeExtraAdult;
      public bool NoChargeUnitPrice;
      public bool NoChargeChild1;
      public bool NoChargeChild2;
      public bool NoChargeChild3;
      public void Initialise() {
        UnitPrice=0;
        SingleAdualPrice=0;
        SharingPrice=0;
        ExtraAdualtPrice=0;
        Child1Price=0;
        Child2Price=0;
        Child3Price=0;
        ChargeMasterRoom=true;
        NoChargeSingleAdult=false;
        NoChargeSharingAdult=false;
        NoChargeExtraAdult=false;
        NoChargeUnitPrice=false;
        NoChargeChild1=false;
        NoChargeChild2=false;
        NoChargeChild3=false;
      }
    }
    #endregion
  }
}
