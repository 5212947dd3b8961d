/*
 * Shows a reservation's non-zero first and second payments and its extra products in a list view,
 * and on Create saves one transaction per listed payment. loadTrans, run from the constructor,
 * puts a tranInfo in the Tag of payment rows only, while extra-product rows get no Tag.
 * buttonCreate_Click walks the rows and skips untagged ones, so only payments are saved. Each
 * saved payment becomes an SdlTransaction filled from the reservation and app settings,
 * binary-serialized and passed to SaveTransaction1 with its tax percentage.
 */
namespace ElteZo
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using SdlDefault;
	using SPMS2CRS;
	using SuCRSReport;
	
	/// <summary>
	/// Lists the payments and extras of a reservation and creates transactions for its payments.
	/// </summary>
	public class SulOldTrans : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ReasonLabel;
		private System.Windows.Forms.Button buttonCreate;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.ListView listViewTrans;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;

		/// <summary>
		/// Payment data kept in a row's Tag; being a struct, it is boxed there and unboxed as a
		/// copy on Create.
		/// </summary>
		private struct tranInfo
		{
			public int PaymentTypeID;
			public DateTime BankDate;
			public decimal Amount;
		}

		private SdlReservation mRes;

		public SulOldTrans(SdlReservation pRes)
		{
			this.InitializeComponent();

			this.mRes = pRes;

			this.loadTrans();
		}

		/// <summary>
		/// Exact, case-sensitive match: only the string "Credit Card" gives 2, and every other type
		/// text, including null, gives 4.
		/// </summary>
		private int getPaymentTypeID(string pType)
		{
			if (pType == "Credit Card")
				return 2;

			return 4;
		}

		private void loadTrans()
		{
			// Returns before the list is cleared, leaving the list and the Create button as the
			// designer set them.
			if (this.mRes == null)
				return;

			if (this.mRes.Row_ReservationID <= 0)
				return;

			this.listViewTrans.BeginUpdate();
			this.listViewTrans.Items.Clear();
			tranInfo trInfo;
			ListViewItem lvItem;

			// A zero amount counts as no payment and adds no row; negative amounts are listed.
			if (this.mRes.Payment1Amount != decimal.Zero)
			{
				trInfo = new tranInfo();
				trInfo.Amount = this.mRes.Payment1Amount;
				trInfo.BankDate = this.mRes.Payment1BankDate;
				trInfo.PaymentTypeID = this.getPaymentTypeID(this.mRes.Payment1Type);

				lvItem = new ListViewItem(this.mRes.Payment1Type);
				lvItem.SubItems.Add(this.mRes.Payment1BankDate.ToShortDateString());
				lvItem.SubItems.Add(this.mRes.Payment1Amount.ToString("0.00"));
				// Payments always show a quantity of 1 in the fourth column, where extras show
				// their own Quantity.
				lvItem.SubItems.Add("1"); 

				lvItem.Tag = trInfo;
				this.listViewTrans.Items.Add(lvItem);
			}

			if (this.mRes.Payment2Amount != decimal.Zero)
			{
				trInfo = new tranInfo();
				trInfo.Amount = this.mRes.Payment2Amount;
				trInfo.BankDate = this.mRes.Payment2BankDate;
				trInfo.PaymentTypeID = this.getPaymentTypeID(this.mRes.Payment2Type);

				lvItem = new ListViewItem(this.mRes.Payment2Type);
				lvItem.SubItems.Add(this.mRes.Payment2BankDate.ToShortDateString());
				lvItem.SubItems.Add(this.mRes.Payment2Amount.ToString("0.00"));
				lvItem.SubItems.Add("1"); 

				lvItem.Tag = trInfo;
				this.listViewTrans.Items.Add(lvItem);
			}
				
			if (this.mRes.ExtraProducts != null)
			{
				foreach (object extra in this.mRes.ExtraProducts)
				{
					SdlExtraProduct proItem = (SdlExtraProduct) extra;

					lvItem = new ListViewItem(proItem.Code + " (" + proItem.Type + ")");
					lvItem.SubItems.Add(proItem.EffectiveDate.ToShortDateString());
					lvItem.SubItems.Add(proItem.Price.ToString("0.00"));
					lvItem.SubItems.Add(proItem.Quantity.ToString()); 

					// Extra rows get no Tag, so buttonCreate_Click passes over them.
					this.listViewTrans.Items.Add(lvItem);
				}
			}

			this.listViewTrans.EndUpdate();
			// Extra rows also count here, so Create is enabled when only extras are listed, and
			// the loop then finds no tagged row to save.
			this.buttonCreate.Enabled = this.listViewTrans.Items.Count > 0;
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonCreate_Click(object sender, System.EventArgs e)
		{
			// Disabled before saving and not re-enabled here, so a second click cannot save the
			// same payments again.
			this.buttonCreate.Enabled = false;

			// Loop through the listed payments and save a transaction for each
			tranInfo trInfo;
			SdlTransaction TranData;

			foreach (ListViewItem lvItem in this.listViewTrans.Items)
			{
				if (lvItem.Tag != null)
				{
					trInfo = (tranInfo) lvItem.Tag;

					// Make transaction object instance
					TranData = new SdlTransaction();
					// Every payment takes the arrival date as its effective date; its own bank
					// date is kept separately in BankDate.
					TranData.DateEffective = this.mRes.DateArrival;
					TranData.OnAccount = this.mRes.AccountPays();
					TranData.UserID = SdlCache.ActiveUser.UserID;
					TranData.ChannelID = SdlDefault.AppConfig.ChannelID;
					TranData.VenueID = SdlDefault.AppConfig.ActiveVenueID; 
					TranData.Row_ReservationID = this.mRes.Row_ReservationID;

					TranData.PaymentTypeID = trInfo.PaymentTypeID;
					TranData.Comments = SdlTransaction.GetPaymentTypeText(trInfo.PaymentTypeID);
					TranData.BankDate = trInfo.BankDate;
					TranData.UnitPrice = trInfo.Amount;
					// A payment is saved as a single unit, so unit price and amount are the same
					// value.
					TranData.Amount = trInfo.Amount;

					// Serialize transaction object
					MemoryStream ms = new MemoryStream();
					BinaryFormatter bf = new BinaryFormatter();
					bf.Serialize(ms, TranData);
					byte[] byteTranData = ms.ToArray();
					ms.Close();

					// The tax percentage is worked out from the filled transaction object and sent
					// alongside the serialized bytes and the reservation id.
					AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(TranData), TranData.Row_ReservationID, byteTranData);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulOldTrans));
			this.ReasonLabel = new System.Windows.Forms.Label();
			this.buttonCreate = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.listViewTrans = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// ReasonLabel
			// 
			resources.ApplyResources(this.ReasonLabel, "ReasonLabel");
			this.ReasonLabel.Name = "ReasonLabel";
			// 
			// buttonCreate
			// 
			resources.ApplyResources(this.buttonCreate, "buttonCreate");
			this.buttonCreate.Name = "buttonCreate";
			this.buttonCreate.UseVisualStyleBackColor = true;
			this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// listViewTrans
			// 
			resources.ApplyResources(this.listViewTrans, "listViewTrans");
			this.listViewTrans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listViewTrans.FullRowSelect = true;
			this.listViewTrans.GridLines = true;
			this.listViewTrans.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewTrans.Name = "listViewTrans";
			this.listViewTrans.UseCompatibleStateImageBehavior = false;
			this.listViewTrans.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// SulOldTrans
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.listViewTrans);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonCreate);
			this.Controls.Add(this.ReasonLabel);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulOldTrans";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
