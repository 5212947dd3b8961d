namespace ElteZo.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>The program's images (Resources.resx), read as a designer-generated Resources class reads them.</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ElteZo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }

        internal static Icon CRS_Sync_Active___16_x_16
        {
            get { return (Icon)ResourceManager.GetObject("CRS_Sync_Active___16_x_16", resourceCulture); }
        }

        internal static Icon CRS_Sync_Active___48_x_48
        {
            get { return (Icon)ResourceManager.GetObject("CRS_Sync_Active___48_x_48", resourceCulture); }
        }

        internal static Icon CRS_sync_stop_16_x_16
        {
            get { return (Icon)ResourceManager.GetObject("CRS_sync_stop_16_x_16", resourceCulture); }
        }

        internal static Icon CRS_sync_stop_48_x_48
        {
            get { return (Icon)ResourceManager.GetObject("CRS_sync_stop_48_x_48", resourceCulture); }
        }
    }
}
