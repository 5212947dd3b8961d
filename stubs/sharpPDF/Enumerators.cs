// Stand-in for the sharpPDF library (not served): its enumerators, as SulPDFApplication uses them.
namespace sharpPDF.Enumerators
{
    /// <summary>The standard PDF fonts.</summary>
    public enum predefinedFont
    {
        pdfHelvetica, pdfHelveticaBold, pdfCourier
    }

    public enum predefinedPageSize
    {
        pdfA4
    }

    public enum predefinedAlignment
    {
        leftAlign, centerAlign, rightAlign
    }

    public enum predefinedVerticalAlignment
    {
        centerAlign
    }
}
