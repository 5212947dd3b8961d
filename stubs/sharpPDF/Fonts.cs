// Stand-in for the sharpPDF library (not served): its font reference. PdfSharpCore embeds TrueType fonts from the
// system's font folders and cannot write the standard PDF fonts, so Helvetica is drawn with DejaVu Sans Condensed
// (fonts-dejavu-extra; its widths are near Helvetica's, for which the program's columns are made) and Courier with
// DejaVu Sans Mono (fonts-dejavu-core).
using PdfSharpCore.Drawing;
using sharpPDF.Enumerators;

namespace sharpPDF.Fonts
{
    public class pdfAbstractFont
    {
        private readonly string mFamily;
        private readonly XFontStyle mStyle;

        internal pdfAbstractFont(predefinedFont pFont)
        {
            mFamily = pFont == predefinedFont.pdfCourier ? "DejaVu Sans Mono" : "DejaVu Sans Condensed";
            mStyle = pFont == predefinedFont.pdfHelveticaBold ? XFontStyle.Bold : XFontStyle.Regular;
        }

        internal XFont getFont(int pSize)
        {
            return new XFont(mFamily, pSize, mStyle);
        }
    }
}
