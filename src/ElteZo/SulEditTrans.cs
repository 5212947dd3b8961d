/*
 * Edits one transaction in a single-row grid and sends the changed transaction to the server on
 * save. The constructor defines a six-column DataTable and its DataGrid table style, loads the
 * transaction into one row, and binds the grid to a DataView that forbids adding or deleting rows.
 * Save first commits any pending cell edit, then changeValues writes the row back onto the held
 * SdlTransaction and reports whether anything differed; only then is the object binary-serialized
 * and passed to EditTransaction. Copy down, from a button or the right-click menu, repeats the
 * current cell's value into the rows below.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using SPMS2CRS;
using SdlDefault;
using System.Collections.Generic;
using ElteZo;

namespace ElteZo
{
	/// <summary>
	/// Time-only picker with spin buttons that a DataGridView can host as a cell editor; it keeps
	/// the grid, row index and dirty flag the grid assigns through the interface.
	/// </summary>
	internal class TimeEditingControl : DateTimePicker, IDataGridViewEditingControl
	{
		private DataGridView dataGridView; 
		private bool valueChanged = false;
		private int rowIndex;

		public TimeEditingControl()
		{
			this.Format = DateTimePickerFormat.Time;
			this.ShowUpDown = true;
		}

		#region IDataGridViewEditingControl Members
		public object EditingControlFormattedValue
		{
			get
			{
				// The grid receives only the short time text, so the date part of Value is not
				// passed back through this property.
				return this.Value.ToShortTimeString();
			}
			set
			{
				// Non-string values are ignored and leave Value as it was; a string that fails to
				// parse sets Value to the current time instead of throwing.
				if (value is String)
				{
					try
					{
						// This will throw an exception of the string is 
						// null, empty, or not in the format of a date.
						this.Value = DateTime.Parse((string)value);
					}
					catch
					{
						// In the case of an exception, just use the default
						// value so we're not left with a null value.
						this.Value = DateTime.Now;
					}
				}
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
			this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
			this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
		}

		public int EditingControlRowIndex
		{
			get
			{
				return rowIndex;
			}
			set
			{
				rowIndex = value;
			}
		}

		/// <summary>
		/// Navigation keys stay with the picker instead of moving the grid's current cell; any
		/// other key goes to the picker only when the grid does not want it.
		/// </summary>
		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
		{
			// Let the DateTimePicker handle the keys listed.
			switch (key & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.PageDown:
				case Keys.PageUp:
					return true;
				default:
					return !dataGridViewWantsInputKey;
			}
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
			// No preparation needs to be done.
		}

		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				return false;
			}
		}

		public DataGridView EditingControlDataGridView
		{
			get
			{
				return dataGridView;
			}
			set
			{
				dataGridView = value;
			}
		}

		public bool EditingControlValueChanged
		{
			get
			{
				return valueChanged;
			}
			set
			{
				valueChanged = value;
			}
		}

		public Cursor EditingPanelCursor
		{
			get
			{
				return base.Cursor;
			}
		}
		#endregion

		/// <summary>
		/// Flags the grid's current cell dirty so the grid commits the new time; this dereferences
		/// EditingControlDataGridView, so the grid must have been assigned before any value change.
		/// </summary>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			// Notify the DataGridView that the contents of the cell
			// have changed.
			valueChanged = true;
			this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnValueChanged(eventargs);
		}
	}

	public class SulEditTrans : System.Windows.Forms.Form
	{
		/// <summary>
		/// Column order here (TranID, effective date, bank date, description, quantity, unit price)
		/// is the index order changeValues and CopyDown rely on.
		/// </summary>
		private DataTable mDataTable = new DataTable();
		/// <summary>
		/// changeValues writes the edited values straight into this object, and SaveButton_Click
		/// serializes the same object.
		/// </summary>
		private SdlTransaction mTran;
		private DataView mDataView;
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.DataGridTableStyle mTableStyle = new System.Windows.Forms.DataGridTableStyle();
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem CopyMenuItem;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button buttonCopyDown;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SulEditTrans(SdlTransaction pTran)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mTran = pTran;
			// Must run before the binding below, because addStyles is what creates mDataView.
			createGridColumns();
			dataGrid.DataSource = null;
			mDataTable.Rows.Clear();
			if (mTran != null)
			{
				// The unit price goes in as text with two decimals, e.g. 12.5 becomes "12.50", and
				// is converted to the decimal column type on insert; with a null transaction the
				// table stays empty.
				mDataTable.Rows.Add(new object[]{pTran.TransactionID, pTran.DateEffective, pTran.BankDate, pTran.Comments, pTran.Quantity, pTran.UnitPrice.ToString("0.00")});
			}
			dataGrid.DataSource = mDataTable;
			// This replaces the table binding from the previous line, so the view's no-add and
			// no-delete limits apply to the grid.
			dataGrid.SetDataBinding(mDataView, "");
						
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulEditTrans));
			this.dataGrid = new System.Windows.Forms.DataGrid();
			this.CloseButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.CopyMenuItem = new System.Windows.Forms.MenuItem();
			this.SaveButton = new System.Windows.Forms.Button();
			this.buttonCopyDown = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			resources.ApplyResources(this.dataGrid, "dataGrid");
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseUp);
			// 
			// CloseButton
			// 
			resources.ApplyResources(this.CloseButton, "CloseButton");
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.CopyMenuItem});
			// 
			// CopyMenuItem
			// 
			this.CopyMenuItem.Index = 0;
			resources.ApplyResources(this.CopyMenuItem, "CopyMenuItem");
			this.CopyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
			// 
			// SaveButton
			// 
			resources.ApplyResources(this.SaveButton, "SaveButton");
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// buttonCopyDown
			// 
			resources.ApplyResources(this.buttonCopyDown, "buttonCopyDown");
			this.buttonCopyDown.Name = "buttonCopyDown";
			this.buttonCopyDown.UseVisualStyleBackColor = true;
			this.buttonCopyDown.Click += new System.EventHandler(this.buttonCopyDown_Click);
			// 
			// SulEditTrans
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.CloseButton;
			this.Controls.Add(this.buttonCopyDown);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.dataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulEditTrans";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void createGridColumns()
		{
			// Early return keeps columns and the table style from being defined twice.
			if (mDataTable.Columns.Count > 0)
			{
				// We already have some columns defined. 
				return;
			}

			mTableStyle.MappingName = dataGrid.DataMember;
			mDataTable.Columns.Add(new DataColumn("TranID", typeof(int)));
			mDataTable.Columns.Add(new DataColumn("Effective Date", typeof(DateTime)));
			mDataTable.Columns.Add(new DataColumn("Bank Date", typeof(DateTime)));
			mDataTable.Columns.Add(new DataColumn("Description", typeof(string)));
			mDataTable.Columns.Add(new DataColumn("Qty", typeof(short)));
			mDataTable.Columns.Add(new DataColumn("Unit Price", typeof(decimal)));

			addStyles();
			dataGrid.CurrentCellChanged +=new EventHandler(dataGrid_CurrentCellChanged);
		}

		private void addStyles()
		{
			DataGridTextBoxColumn TranIDStyle = new DataGridTextBoxColumn();
				TranIDStyle.MappingName = "TranID";
				TranIDStyle.Width = 0;
				TranIDStyle.ReadOnly = true;
				mTableStyle.GridColumnStyles.Add(TranIDStyle);

			SulDataGridDatePickerColumn EffectiveDateStyle = new SulDataGridDatePickerColumn();
				EffectiveDateStyle.MappingName = "Effective Date";
				EffectiveDateStyle.Width = 100;
				EffectiveDateStyle.HeaderText = "Effective Date";
				EffectiveDateStyle.ReadOnly = false;
				mTableStyle.GridColumnStyles.Add(EffectiveDateStyle);

			EffectiveDateStyle = new SulDataGridDatePickerColumn();
				EffectiveDateStyle.MappingName = "Bank Date";
				// Bank date is shown only for a positive PaymentTypeID; otherwise, including with
				// no transaction, it is shrunk to width 0 without a header but its value is still
				// read on save.
				if (mTran != null && mTran.PaymentTypeID > 0)
				{
					// ie  not a deposit
					EffectiveDateStyle.Width = 100;
					EffectiveDateStyle.HeaderText = "Bank Date";
				}
				else
				{
					EffectiveDateStyle.Width = 0;
					EffectiveDateStyle.HeaderText = "";
				}
				EffectiveDateStyle.ReadOnly = false;
				mTableStyle.GridColumnStyles.Add(EffectiveDateStyle);

			DataGridTextBoxColumn DescriptionStyle = new DataGridTextBoxColumn();
				DescriptionStyle.MappingName = "Description";
				DescriptionStyle.Width = 180;
				DescriptionStyle.HeaderText = "Description";
				DescriptionStyle.Alignment = HorizontalAlignment.Left;
								DescriptionStyle.ReadOnly = false;
				mTableStyle.GridColumnStyles.Add(DescriptionStyle);

			DataGridTextBoxColumn QtyStyle = new DataGridTextBoxColumn();
				QtyStyle.MappingName = "Qty";
				// Quantity is hidden for a positive PaymentTypeID or ExpenseTypeID and shown 45
				// wide in every other case, including when no transaction was given.
				if (mTran != null && (mTran.PaymentTypeID > 0  || mTran.ExpenseTypeID > 0))
				{
					// ie not a deposit or expense
					QtyStyle.Width = 0;
					QtyStyle.HeaderText = "";
				}
				else
				{
					QtyStyle.Width = 45;
					QtyStyle.HeaderText = "Qty";
				}
				QtyStyle.Alignment = HorizontalAlignment.Center;
				QtyStyle.ReadOnly = false;
				mTableStyle.GridColumnStyles.Add(QtyStyle);

			DataGridTextBoxColumn UnitPriceStyle = new DataGridTextBoxColumn();
				UnitPriceStyle.MappingName = "Unit Price";
				UnitPriceStyle.Width = 90;
				UnitPriceStyle.HeaderText = "Unit Price";
				UnitPriceStyle.Alignment = HorizontalAlignment.Center;
				UnitPriceStyle.ReadOnly = false;
				mTableStyle.GridColumnStyles.Add(UnitPriceStyle);

			dataGrid.TableStyles.Add(mTableStyle);
			mDataView = new DataView(mDataTable);
			mDataView.AllowDelete = false;
			mDataView.AllowNew    = false;
		}

		/// <summary>
		/// Acts only when the current column number is 6; it then copies the row's values into a
		/// new array and assigns them back, leaving the stored values unchanged.
		/// </summary>
		private void dataGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.DataGrid senderGrid = (System.Windows.Forms.DataGrid)sender;
			object[] rowValues = new object[mDataTable.Columns.Count];
			int currentRow = senderGrid.CurrentCell.RowNumber;
			
			if (senderGrid.CurrentCell.ColumnNumber != 6)
				return;
			rowValues[0] = mDataTable.Rows[currentRow].ItemArray[0];
			rowValues[1] = mDataTable.Rows[currentRow].ItemArray[1];
			rowValues[2] = mDataTable.Rows[currentRow].ItemArray[2];
			rowValues[3] = mDataTable.Rows[currentRow].ItemArray[3];
			rowValues[4] = mDataTable.Rows[currentRow].ItemArray[4];
			rowValues[5] = mDataTable.Rows[currentRow].ItemArray[5];
			
			mDataTable.Rows[currentRow].ItemArray = rowValues;

		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Any button release over a cell first makes that cell current, so a right-click copy-down
		/// acts on the clicked cell.
		/// </summary>
		private void dataGrid_MouseUp(object sender, MouseEventArgs e)
		{
			System.Windows.Forms.DataGrid.HitTestInfo hitInfo;
			
			System.Windows.Forms.DataGrid senderGrid = (System.Windows.Forms.DataGrid)sender;
			hitInfo = senderGrid.HitTest(e.X, e.Y);
			if (hitInfo.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)
			{
				dataGrid.CurrentCell = new DataGridCell(hitInfo.Row, hitInfo.Column);
				if (e.Button == MouseButtons.Right)
				{
					contextMenu.Show(dataGrid, new Point(e.X, e.Y));
				}
			}
		}

		private void CopyMenuItem_Click(object sender, System.EventArgs e)
		{
			this.buttonCopyDown.PerformClick();
		}

		/// <summary>
		/// Returns the value at column col of row row, or null when the table is empty or row is
		/// outside 0 to Count-1; col must be a valid column index.
		/// </summary>
		private Object getRowVal(int col, int row)
		{
			Object val = null;

			if (mDataTable != null)
			{
				if ( mDataTable.Rows.Count > 0)
				{
					for (int i=0; i< mDataTable.Rows.Count; i++)
					{
						if (i==row)
						{		
							val = mDataTable.Rows[row].ItemArray[col];
						}
					}
				}
			}
				
			return val;
		}
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			// Ending the edit on each column of the current row pushes any value still in a cell
			// editor into the DataTable before row 0 is read.
			foreach (DataGridColumnStyle col in dataGrid.TableStyles[0].GridColumnStyles)
			{
				dataGrid.EndEdit(col, dataGrid.CurrentRowIndex, false); //Force column acceptance
			}
			if (mDataTable != null)
			{
				if ( mDataTable.Rows.Count > 0)
				{
					if (mDataTable.Rows[0].ItemArray[0] != System.DBNull.Value)  //TranID
					{
						// When changeValues finds no difference nothing is sent and the form stays
						// open.
						if (changeValues(mDataTable.Rows[0].ItemArray))
						{
							SulWaitDiag waitDiag = new SulWaitDiag("Saving Changes", "Saving");
							this.Cursor = Cursors.WaitCursor;
							// Serialize the transaction so it can be sent to server
							MemoryStream stream = new MemoryStream();
							// BinaryFormatter needs SdlTransaction to be serializable; the whole
							// object, already updated by changeValues, becomes the byte payload.
							System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							serializer.Serialize(stream, mTran); // serialize the transaction to the stream
							byte[] tran = stream.ToArray(); // then as a byte array
							stream.Close();
							// Only a true result closes the dialog with OK; on false the wait
							// dialog is removed and the form stays open.
							if (SdlDefault.AppConfig.LITE2WEB.EditTransaction("Transaction edited",SdlCache.ActiveUser.UserID, tran))
							{
								waitDiag.kill();
							
								this.Cursor = Cursors.Default;
								this.DialogResult = DialogResult.OK;
								this.Close();
							}
							else
							{
								waitDiag.kill();
							}
						}
					}
				}
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();		
			}
		}

		/// <summary>
		/// Compares the row with mTran and, if any field differs, writes them into mTran and
		/// returns true; it returns false only when all match, and returns true without changes
		/// when mTran is null.
		/// </summary>
		private bool changeValues(object[] pTran)
		{
			this.Cursor = Cursors.WaitCursor;
			if (mTran != null)
			{
				DateTime tEffectiveDate = Convert.ToDateTime(pTran[1]);
				DateTime tBankDate = Convert.ToDateTime(pTran[2]);
				string tDescription = Convert.ToString(pTran[3]);
				decimal tUnitPrice;
				Int16 tQty;
				// A null or empty price counts as 0 and a null or empty quantity as 1.
				if (pTran[5] != DBNull.Value && System.Convert.ToString(pTran[5]) != "")
					tUnitPrice = Convert.ToDecimal(pTran[5]);
				else
					tUnitPrice = 0;
				if (pTran[4] != DBNull.Value && System.Convert.ToString(pTran[4]) != "")
					tQty = Convert.ToInt16(pTran[4]);
				else
					tQty = 1;
				// Amount is compared with price times quantity, e.g. price 12.50 and qty 2 count
				// as unchanged only if Amount is exactly 25.
				if (mTran.DateEffective == tEffectiveDate && mTran.BankDate == tBankDate 
					&& mTran.Comments == tDescription && mTran.Amount == tUnitPrice*tQty 
					&& mTran.Quantity == tQty)
				{
					this.Cursor = Cursors.Default;
					return false;
				}
				else
				{
					 mTran.Quantity = tQty;
					 mTran.DateEffective = tEffectiveDate;
					 mTran.BankDate = tBankDate;
					 mTran.Comments = tDescription;
					if (pTran[5] != DBNull.Value && System.Convert.ToString(pTran[5]) != "")
					{
						// The previous sign of Amount is kept: if Amount was -20 and the row gives
						// 12.50 times 2, 25 is stored as -25. The unit price reaches mTran only
						// through Amount.
						bool negative = (mTran.Amount < 0);
						mTran.Amount = tUnitPrice*tQty;
						if (negative && mTran.Amount > 0)
							 mTran.Amount = 0-mTran.Amount;
						else if (!negative && mTran.Amount < 0)
							 mTran.Amount = 0-mTran.Amount;
					}
					else
						 mTran.Amount = 0;
				}
			}
			this.Cursor = Cursors.Default;
			return true;
		}

	
		private void buttonCopyDown_Click(object sender, System.EventArgs e)
		{
			CopyDown();
		}
		/// <summary>
		/// Copies the current cell's value into the same column of the current row and every row
		/// below; grid column numbers serve as DataTable indexes because the style lists columns in
		/// table order.
		/// </summary>
		private void CopyDown()
		{
			Int32 colNr = 0;
			Int32 rowNr = 0;
			//get column & row position for the replacement value
			rowNr = dataGrid.CurrentCell.RowNumber;
			colNr = dataGrid.CurrentCell.ColumnNumber;
			
			//get the current cell value to copy into the cells below
			Object valRowS = getRowVal(colNr, rowNr);

			if (mDataTable != null)
			{
				if ( mDataTable.Rows.Count > 0)
				{
					for (int i=0; i< mDataTable.Rows.Count; i++)
					{
						if (i >= rowNr)  //register the current row + rows below
						{
							// Each affected row is rebuilt as a whole ItemArray; e.g. with four
							// rows and the current cell at row 1, column 3, rows 1 to 3 get row
							// 1's description.
							Object[] dataField = new Object[mDataTable.Columns.Count];
							for (int c=0; c < mDataTable.Columns.Count; c++)
							{
								if (c==colNr)
								{
									dataField[colNr] = valRowS;
								}
								else
								{
									dataField[c] = mDataTable.Rows[i].ItemArray[c];								}
							}
							mDataTable.Rows[i].ItemArray = dataField;
						}
					}
				}
			}
		}
	}
}
