// Stand-in for the Elegant.Ui ribbon library (commercial, not served): its themes. A plain stand-in: the
// chosen theme is kept, the stand-in's controls draw in the system colours whatever it is.
namespace Elegant.Ui
{
    public enum EmbeddedTheme
    {
        ColorfulBlack, ColorfulBlue, ColorfulSilverBlue, ColorfulLightGrayDarkBrown
    }

    public enum Product
    {
        Ribbon
    }

    public static class SkinManager
    {
        public static EmbeddedTheme Theme;

        public static void LoadEmbeddedTheme(EmbeddedTheme pTheme, Product pProduct)
        {
            Theme = pTheme;
        }
    }
}
