// Stand-in for the sharpPDF library (not served): document, page, colour and image, handing the drawing on to
// PdfSharpCore. sharpPDF measures from the bottom left of the page, PdfSharpCore from the top left.
using System.Collections.Generic;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using sharpPDF.Enumerators;
using sharpPDF.Fonts;
using sharpPDF.Tables;

namespace sharpPDF
{
    public class pdfDocument
    {
        private readonly PdfDocument mDocument = new PdfDocument();
        private readonly List<pdfPage> mPages = new List<pdfPage>();
        private readonly Dictionary<string, pdfImageReference> mImages = new Dictionary<string, pdfImageReference>();

        public pdfDocument(string pTitle, string pAuthor)
        {
            mDocument.Info.Title = pTitle;
            mDocument.Info.Author = pAuthor;
        }

        public pdfAbstractFont getFontReference(predefinedFont pFont)
        {
            return new pdfAbstractFont(pFont);
        }

        public pdfPage addPage(predefinedPageSize pSize)
        {
            PdfPage page = mDocument.AddPage();
            // The page size argument is ignored and every page is made A4, whereas sharpPDF makes
            // the page the size that was asked for.
            page.Size = PageSize.A4;
            pdfPage result = new pdfPage(page);
            mPages.Add(result);
            return result;
        }

        public void addImageReference(string pFile, string pName)
        {
            mImages[pName] = new pdfImageReference(XImage.FromFile(pFile));
        }

        public pdfImageReference getImageReference(string pName)
        {
            return mImages[pName];
        }

        public void createPDF(string pFile)
        {
            foreach (pdfPage page in mPages)
                page.close();
            mDocument.Save(pFile);
        }
    }

    public class pdfPage
    {
        private readonly PdfPage mPage;
        private readonly XGraphics mGraphics;

        internal pdfPage(PdfPage pPage)
        {
            mPage = pPage;
            mGraphics = XGraphics.FromPdfPage(pPage);
        }

        public int width
        {
            get { return (int)mPage.Width.Point; }
        }

        private double top(int pY)
        {
            return mPage.Height.Point - pY;
        }

        /// <summary>Writes the text with its baseline at pY.</summary>
        public void addText(string pText, int pX, int pY, pdfAbstractFont pFont, int pFontSize, pdfColor pColor)
        {
            mGraphics.DrawString(pText, pFont.getFont(pFontSize), new XSolidBrush(pColor.getColor()), pX, top(pY));
        }

        /// <summary>Draws the image with its bottom left corner at pX, pY.</summary>
        public void addImage(pdfImageReference pImage, int pX, int pY, int pHeight, int pWidth)
        {
            mGraphics.DrawImage(pImage.mImage, pX, top(pY + pHeight), pWidth, pHeight);
        }

        public void drawLine(int pX, int pY, int pX1, int pY1, pdfColor pColor, int pWidth)
        {
            mGraphics.DrawLine(new XPen(pColor.getColor(), pWidth), pX, top(pY), pX1, top(pY1));
        }

        /// <summary>Draws the table's rows downwards from its top left corner coordX, coordY, on the row style's background.</summary>
        public void addTable(pdfTable pTable)
        {
            int tableWidth = 0;
            for (int c = 0; c < pTable.tableHeader.columnsCount; c++)
                tableWidth += pTable.tableHeader[c].columnWidth;
            int y = pTable.coordY;
            for (int r = 0; r < pTable.rowsCount; r++)
            {
                pdfTableRow row = pTable[r];
                mGraphics.DrawRectangle(new XSolidBrush(pTable.rowStyle.bgColor.getColor()), pTable.coordX, top(y), tableWidth, row.rowHeight);
                int x = pTable.coordX;
                for (int c = 0; c < pTable.tableHeader.columnsCount; c++)
                {
                    int cellWidth = pTable.tableHeader[c].columnWidth;
                    XRect cell = new XRect(x, top(y), cellWidth, row.rowHeight);
                    if (pTable.borderSize > 0)
                        mGraphics.DrawRectangle(new XPen(pTable.borderColor.getColor(), pTable.borderSize), cell);
                    if (row[c].text != null && cellWidth > 0)
                    {
                        cell.Inflate(-pTable.cellpadding, -pTable.cellpadding);
                        pdfColor color = row[c].color ?? pTable.rowStyle.fontColor;
                        mGraphics.DrawString(row[c].text, row[c].font.getFont(row[c].fontSize), new XSolidBrush(color.getColor()), cell, format(row[c].columnAlign));
                    }
                    x += cellWidth;
                }
                y -= row.rowHeight;
            }
        }

        private static XStringFormat format(predefinedAlignment pAlign)
        {
            if (pAlign == predefinedAlignment.centerAlign)
                return XStringFormats.Center;
            return pAlign == predefinedAlignment.rightAlign ? XStringFormats.CenterRight : XStringFormats.CenterLeft;
        }

        internal void close()
        {
            mGraphics.Dispose();
        }
    }

    public class pdfColor
    {
        private readonly byte mRed, mGreen, mBlue;

        public pdfColor(byte pRed, byte pGreen, byte pBlue)
        {
            mRed = pRed;
            mGreen = pGreen;
            mBlue = pBlue;
        }

        internal XColor getColor()
        {
            return XColor.FromArgb(mRed, mGreen, mBlue);
        }
    }

    public class pdfImageReference
    {
        internal readonly XImage mImage;

        internal pdfImageReference(XImage pImage)
        {
            mImage = pImage;
        }
    }
}
