// Stand-in for the sharpPDF library (not served): its tables. A row gets a cell for each column of the table's
// header; pdfPage.addTable draws them.
using System.Collections.Generic;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;

namespace sharpPDF.Tables
{
    public class pdfTableStyle
    {
        internal readonly pdfColor fontColor, bgColor;

        /// <summary>The font and size are for cells given none; SulPDFApplication names them for every cell, so they are not kept.</summary>
        public pdfTableStyle(pdfAbstractFont pFont, int pFontSize, pdfColor pFontColor, pdfColor pBgColor)
        {
            fontColor = pFontColor;
            bgColor = pBgColor;
        }
    }

    public class pdfTable
    {
        private readonly List<pdfTableRow> mRows = new List<pdfTableRow>();

        public int borderSize, cellpadding, coordX, coordY;
        public pdfColor borderColor;
        public pdfTableStyle rowStyle;
        public readonly pdfTableHeader tableHeader;

        public pdfTable(pdfDocument pDoc, int pBorderSize, pdfColor pBorderColor, int pCellPadding, pdfTableStyle pHeaderStyle, pdfTableStyle pRowStyle)
        {
            borderSize = pBorderSize;
            borderColor = pBorderColor;
            cellpadding = pCellPadding;
            rowStyle = pRowStyle;
            tableHeader = new pdfTableHeader(pHeaderStyle);
        }

        public pdfTableRow createRow()
        {
            return new pdfTableRow(tableHeader);
        }

        public void addRow(pdfTableRow pRow)
        {
            mRows.Add(pRow);
        }

        public int rowsCount
        {
            get { return mRows.Count; }
        }

        public pdfTableRow this[int pIndex]
        {
            get { return mRows[pIndex]; }
        }
    }

    public class pdfTableHeader
    {
        private readonly List<pdfTableColumn> mColumns = new List<pdfTableColumn>();

        public pdfTableStyle rowStyle;

        internal pdfTableHeader(pdfTableStyle pStyle)
        {
            rowStyle = pStyle;
        }

        public void addColumn(int pWidth, predefinedAlignment pAlign, predefinedVerticalAlignment pVerticalAlign)
        {
            mColumns.Add(new pdfTableColumn(pWidth, pAlign, pVerticalAlign));
        }

        public int columnsCount
        {
            get { return mColumns.Count; }
        }

        public pdfTableColumn this[int pIndex]
        {
            get { return mColumns[pIndex]; }
        }
    }

    public class pdfTableColumn
    {
        public readonly int columnWidth;
        public readonly predefinedAlignment columnAlign;
        public readonly predefinedVerticalAlignment columnVerticalAlign;

        internal pdfTableColumn(int pWidth, predefinedAlignment pAlign, predefinedVerticalAlignment pVerticalAlign)
        {
            columnWidth = pWidth;
            columnAlign = pAlign;
            columnVerticalAlign = pVerticalAlign;
        }
    }

    public class pdfTableRow
    {
        private readonly pdfTableCell[] mCells;

        public int rowHeight { get; set; }

        internal pdfTableRow(pdfTableHeader pHeader)
        {
            mCells = new pdfTableCell[pHeader.columnsCount];
            for (int i = 0; i < mCells.Length; i++)
                mCells[i] = new pdfTableCell(pHeader[i].columnAlign);
        }

        public pdfTableCell this[int pIndex]
        {
            get { return mCells[pIndex]; }
        }
    }

    /// <summary>A cell: one line of text, aligned as its column unless set otherwise, centred in the row's height.</summary>
    public class pdfTableCell
    {
        internal string text;
        internal pdfAbstractFont font;
        internal int fontSize;
        internal pdfColor color;

        public predefinedAlignment columnAlign;

        internal pdfTableCell(predefinedAlignment pAlign)
        {
            columnAlign = pAlign;
        }

        public void addText(string pText, pdfAbstractFont pFont, int pFontSize)
        {
            addText(pText, pFont, pFontSize, null);
        }

        public void addText(string pText, pdfAbstractFont pFont, int pFontSize, pdfColor pColor)
        {
            text = pText;
            font = pFont;
            fontSize = pFontSize;
            color = pColor;
        }
    }
}
