/*
 * Builds a report in one worksheet of a new Excel instance. The constructor starts Excel, adds a
 * workbook and names its sheet, and the set methods then put values and formats on cells, rows and
 * columns by 1-based index. showExcel makes the instance visible. Whole-row and whole-column
 * settings reach their target through a cell in column 1 or row 1.
 */
using System.Windows.Forms;
using ElteZo;
using SdlDefault;
using Excel = Microsoft.Office.Interop.Excel;

namespace SuCRSReport
{
    /// <summary>A report built in an Excel sheet: rows and columns start at 1; showExcel() shows it.</summary>
    public class SulExcelApplication
    {
        private Excel.Application mApp;
        private Excel.Worksheet mSheet;

        public SulExcelApplication(string pTitle)
        {
            mApp = new Excel.Application();
            mApp.DefaultFilePath = AppConfig.LocalFolder;
            // ActiveSheet is typed as object in the interop, hence the cast. mSheet is set only
            // here, so this sheet is the one all later calls write to.
            mSheet = (Excel.Worksheet)mApp.Workbooks.Add().ActiveSheet;
            mSheet.Name = pTitle;
        }

        /// <summary>
        /// Excel's Cells are 1-based, so a row or column of 0 fails there.
        /// </summary>
        private Excel.Range cell(int pRow, int pCol)
        {
            return (Excel.Range)mSheet.Cells[pRow, pCol];
        }

        /// <summary>
        /// Left, and any value other than Right or Center, maps to left alignment.
        /// </summary>
        private static Excel.XlHAlign alignment(HorizontalAlignment pAlignment)
        {
            if (pAlignment == HorizontalAlignment.Right)
                return Excel.XlHAlign.xlHAlignRight;
            if (pAlignment == HorizontalAlignment.Center)
                return Excel.XlHAlign.xlHAlignCenter;
            return Excel.XlHAlign.xlHAlignLeft;
        }

        public void setRowFontBold(int pRow)
        {
            cell(pRow, 1).EntireRow.Font.Bold = true;
        }

        public void setRowFontSize(int pRow, int pSize)
        {
            cell(pRow, 1).EntireRow.Font.Size = pSize;
        }

        public void setColFontSize(int pCol, int pSize)
        {
            cell(1, pCol).EntireColumn.Font.Size = pSize;
        }

        public void setCellAlignment(int pRow, int pCol, HorizontalAlignment pAlignment)
        {
            cell(pRow, pCol).HorizontalAlignment = alignment(pAlignment);
        }

        public void setColAlignment(int pCol, HorizontalAlignment pAlignment)
        {
            cell(1, pCol).EntireColumn.HorizontalAlignment = alignment(pAlignment);
        }

        public void setColWidth(int pCol, int pWidth)
        {
            cell(1, pCol).EntireColumn.ColumnWidth = pWidth;
        }

        /// <summary>An Excel number format: "@" (text), "0", "0.00", "dd/MM/yyyy" or getCurrencyFormat().</summary>
        public void setColFormat(int pCol, string pFormat)
        {
            cell(1, pCol).EntireColumn.NumberFormat = pFormat;
        }

        /// <summary>The venue's currency symbol before the amount with two decimals.</summary>
        public string getCurrencyFormat()
        {
            // The symbol goes in double quotes so Excel shows it as literal text: with "R", 1234.5
            // shows as R 1,234.50.
            return "\"" + SdlCache.CurrencySymbol + "\" #,##0.00";
        }

        public void setCellValue(int pRow, int pCol, object pValue)
        {
            cell(pRow, pCol).Value2 = pValue;
        }

        /// <summary>True: landscape.</summary>
        public void setPageOrientation(bool pLandscape)
        {
            mSheet.PageSetup.Orientation = pLandscape ? Excel.XlPageOrientation.xlLandscape : Excel.XlPageOrientation.xlPortrait;
        }

        public void showExcel()
        {
            // A new Excel instance starts hidden, so nothing shows until here.
            mApp.Visible = true;
        }
    }
}
