// Stand-in for Microsoft Excel through its interop assembly (Microsoft.Office.Interop.Excel): a workbook of cells with
// their values and formats. Showing Excel (Visible = true) writes each sheet, its values formatted by their number
// formats, to a CSV file in DefaultFilePath and tells where it is.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2
    }

    public class Application
    {
        private bool mVisible;
        public readonly Workbooks Workbooks = new Workbooks();
        public string DefaultFilePath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                if (!value)
                    return;
                foreach (Workbook book in Workbooks.Items)
                {
                    Directory.CreateDirectory(DefaultFilePath);
                    string file = Path.Combine(DefaultFilePath, book.Sheet.Name + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".csv");
                    File.WriteAllText(file, book.Sheet.ToCsv());
                    MessageBox.Show("Report saved as " + file, "Microsoft Excel");
                }
            }
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        /// <summary>
        /// Template is ignored and each call adds an empty workbook, whereas in Excel the argument
        /// picks a template file or sheet type.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook();
            Items.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return Sheet; }
        }
    }

    public class Worksheet
    {
        /// <summary>What is set on a cell (row, col), a whole row (row, 0) or a whole column (0, col); null is not set.</summary>
        internal class Cell
        {
            public object Value, Bold, Size, HorizontalAlignment, NumberFormat, ColumnWidth;
        }

        private readonly Dictionary<Tuple<int, int>, Cell> mCells = new Dictionary<Tuple<int, int>, Cell>();
        /// <summary>
        /// Any text is accepted here. Excel refuses a sheet name over 31 characters or one
        /// containing characters such as : / ? * [ ] and throws.
        /// </summary>
        public string Name = "Sheet1";
        public readonly PageSetup PageSetup = new PageSetup();
        public readonly Range Cells;

        public Worksheet()
        {
            Cells = new Range(this, 0, 0);
        }

        internal Cell At(int pRow, int pCol)
        {
            Tuple<int, int> key = Tuple.Create(pRow, pCol);
            if (!mCells.ContainsKey(key))
                mCells[key] = new Cell();
            return mCells[key];
        }

        /// <summary>The cell's number format: its own, else its row's, else its column's.</summary>
        private string numberFormat(int pRow, int pCol)
        {
            foreach (Tuple<int, int> key in new[] { Tuple.Create(pRow, pCol), Tuple.Create(pRow, 0), Tuple.Create(0, pCol) })
                if (mCells.ContainsKey(key) && mCells[key].NumberFormat != null)
                    return (string)mCells[key].NumberFormat;
            return "General";
        }

        /// <summary>The value as the sheet shows it. The formats used here ("0", "0.00", "dd/MM/yyyy", "\"R\" #,##0.00")
        /// read the same in .NET's custom formats.</summary>
        private string text(object pValue, string pFormat)
        {
            if (pFormat != "General" && pFormat != "@" && pValue is IFormattable)
                return ((IFormattable)pValue).ToString(pFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(pValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only values and number formats reach the CSV. Bold, size, alignment, widths and
        /// orientation are stored but never written, whereas Excel shows them all.
        /// </summary>
        internal string ToCsv()
        {
            int rows = 0, cols = 0;
            foreach (KeyValuePair<Tuple<int, int>, Cell> c in mCells)
                if (c.Value.Value != null)
                {
                    rows = Math.Max(rows, c.Key.Item1);
                    cols = Math.Max(cols, c.Key.Item2);
                }
            StringBuilder csv = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    Cell cell;
                    string value = mCells.TryGetValue(Tuple.Create(r, c), out cell) && cell.Value != null ? text(cell.Value, numberFormat(r, c)) : "";
                    if (value.IndexOfAny(new[] { ',', '"', '\n' }) >= 0)
                        value = "\"" + value.Replace("\"", "\"\"") + "\"";
                    csv.Append(c > 1 ? "," : "").Append(value);
                }
                csv.Append("\r\n");
            }
            return csv.ToString();
        }
    }

    public class PageSetup
    {
        public XlPageOrientation Orientation = XlPageOrientation.xlPortrait;
    }

    /// <summary>A cell, a whole row (column 0), a whole column (row 0), or the sheet's cells (0, 0).</summary>
    public class Range
    {
        private readonly Worksheet mSheet;
        private readonly int mRow, mCol;

        internal Range(Worksheet pSheet, int pRow, int pCol)
        {
            mSheet = pSheet;
            mRow = pRow;
            mCol = pCol;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            // Index 0 is accepted and gives a whole row or column, whereas Excel's Cells throws on
            // a 0 index.
            get { return new Range(mSheet, Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)); }
        }

        private Worksheet.Cell cell
        {
            get { return mSheet.At(mRow, mCol); }
        }

        public Range EntireRow
        {
            get { return new Range(mSheet, mRow, 0); }
        }

        public Range EntireColumn
        {
            get { return new Range(mSheet, 0, mCol); }
        }

        public object Value2
        {
            get { return cell.Value; }
            set { cell.Value = value; }
        }

        public Font Font
        {
            get { return new Font(cell); }
        }

        public object HorizontalAlignment
        {
            get { return cell.HorizontalAlignment; }
            set { cell.HorizontalAlignment = value; }
        }

        public object NumberFormat
        {
            get { return cell.NumberFormat; }
            set { cell.NumberFormat = value; }
        }

        /// <summary>A width is the column's, whichever of its cells it is set on.</summary>
        public object ColumnWidth
        {
            get { return mSheet.At(0, mCol).ColumnWidth; }
            set { mSheet.At(0, mCol).ColumnWidth = value; }
        }
    }

    public class Font
    {
        private readonly Worksheet.Cell mCell;

        internal Font(Worksheet.Cell pCell)
        {
            mCell = pCell;
        }

        public object Bold
        {
            get { return mCell.Bold; }
            set { mCell.Bold = value; }
        }

        public object Size
        {
            get { return mCell.Size; }
            set { mCell.Size = value; }
        }
    }
}
