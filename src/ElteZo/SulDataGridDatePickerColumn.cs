/*
 * Shows a DataGrid column's DateTime values as text and edits them with one hidden DateTimePicker
 * that is moved over the active cell. Edit loads the cell value into the picker, positions it and
 * subscribes to ValueChanged. A user change sets isEditing and notifies the grid, and Commit then
 * writes the picker value back, or Abort drops it. In time mode the picker shows HH:mm with
 * up-down buttons, and the value is written back as the picker text rather than as a DateTime.
 */
namespace ElteZo
{
    using System;
    using System.Data.SqlTypes;
    using System.Drawing;
    using System.Windows.Forms;

    public class SulDataGridDatePickerColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Set only by TimePickerValueChanged, so Commit writes nothing back unless the user
        /// actually changed the picker.
        /// </summary>
        private bool isEditing;
        private bool mIsTime;
        /// <summary>
        /// One picker serves every cell of the column; SetDataGridInColumn parents it to the grid.
        /// </summary>
        public DateTimePicker mDatePicker = new DateTimePicker();

        public SulDataGridDatePickerColumn()
        {
            this.mDatePicker.Visible = false;
        }

        public SulDataGridDatePickerColumn(bool pIsTime)
        {
            this.mIsTime = pIsTime;
            if (pIsTime)
            {
                this.mDatePicker.Format = DateTimePickerFormat.Custom;
                this.mDatePicker.CustomFormat = "HH:mm";
                this.mDatePicker.ShowUpDown = true;
            }
            this.mDatePicker.Visible = false;
        }

        protected override void Abort(int rowNum)
        {
            this.isEditing = false;
            this.mDatePicker.ValueChanged -= new EventHandler(this.TimePickerValueChanged);
            base.Invalidate();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // Collapsing the bounds takes the picker off the cell, and the handler is detached
            // before the isEditing check so every commit path stops tracking changes.
            this.mDatePicker.Bounds = Rectangle.Empty;
            this.mDatePicker.ValueChanged -= new EventHandler(this.TimePickerValueChanged);
            if (!this.isEditing)
            {
                return true;
            }
            this.isEditing = false;
            try
            {
                // Time mode stores the picker's formatted text, for example "14:05", so the bound
                // column receives a string, not a DateTime.
                if (this.mIsTime)
                {
                    string mDate = this.mDatePicker.Text;
                    base.SetColumnValueAtRow(dataSource, rowNum, mDate);
                }
                else
                {
                    DateTime dt = this.mDatePicker.Value;
                    base.SetColumnValueAtRow(dataSource, rowNum, dt);
                }
            }
            catch (Exception)
            {
                this.Abort(rowNum);
                return false;
            }
            base.Invalidate();
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // ToShortTimeString gives the current culture's short time, which is assigned as the
            // picker text in time mode.
            DateTime time = (DateTime) this.GetColumnValueAtRow(source, rowNum);
            string text = time.ToShortTimeString();
            if (cellIsVisible)
            {
                // Insets the picker 2 pixels on each side: a cell at (10, 40) sized 100x20 gives a
                // picker at (12, 42) sized 96x16.
                this.mDatePicker.Bounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
                if (this.mIsTime)
                {
                    this.mDatePicker.Text = text;
                }
                else
                {
                    this.mDatePicker.Value = time;
                }
                this.mDatePicker.Visible = true;
                // Subscribing only after the value is loaded keeps that initial assignment from
                // marking the cell as edited.
                this.mDatePicker.ValueChanged += new EventHandler(this.TimePickerValueChanged);
            }
            else
            {
                if (this.mIsTime)
                {
                    this.mDatePicker.Text = text;
                }
                else
                {
                    this.mDatePicker.Value = time;
                }
                this.mDatePicker.Visible = false;
            }
            if (this.mDatePicker.Visible)
            {
                base.DataGridTableStyle.DataGrid.Invalidate(bounds);
            }
        }

        protected override int GetMinimumHeight()
        {
            // Adds the 4 pixels of inset used in Edit, so a picker with preferred height 20 needs
            // a 24-pixel row.
            return (this.mDatePicker.PreferredHeight + 4);
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return (this.mDatePicker.PreferredHeight + 4);
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(100, (this.mDatePicker.PreferredHeight + 4));
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            this.Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            this.Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            DateTime time = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            time = (DateTime) this.GetColumnValueAtRow(source, rowNum);
            Rectangle layoutRectangle = bounds;
            // Text starts 2 pixels below the cell top, and the height is trimmed by the same
            // amount so the text stays inside the cell.
            g.FillRectangle(backBrush, layoutRectangle);
            layoutRectangle.Offset(0, 2);
            layoutRectangle.Height -= 2;
            if (this.mIsTime)
            {
                g.DrawString(time.ToString("HH:mm"), base.DataGridTableStyle.DataGrid.Font, foreBrush, layoutRectangle);
            }
            else
            {
                // "d" is the current culture's short date pattern.
                g.DrawString(time.ToString("d"), base.DataGridTableStyle.DataGrid.Font, foreBrush, layoutRectangle);
            }
        }

        protected override void SetDataGridInColumn(DataGrid value)
        {
            base.SetDataGridInColumn(value);
            // Detaching from any previous grid first keeps the single picker in one Controls
            // collection; a null grid leaves it unparented.
            if (this.mDatePicker.Parent != null)
            {
                this.mDatePicker.Parent.Controls.Remove(this.mDatePicker);
            }
            if (value != null)
            {
                value.Controls.Add(this.mDatePicker);
            }
        }

        private void TimePickerValueChanged(object sender, EventArgs e)
        {
            // ColumnStartedEditing tells the grid the cell is dirty, so the grid later calls
            // Commit.
            this.isEditing = true;
            base.ColumnStartedEditing(this.mDatePicker);
        }
    }
}
