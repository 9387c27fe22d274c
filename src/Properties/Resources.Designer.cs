namespace easyinvert.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx; the art is blank placeholder art.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("easyinvert.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap about => (System.Drawing.Bitmap)ResourceManager.GetObject("about", resourceCulture);
        internal static System.IO.UnmanagedMemoryStream actiontick => ResourceManager.GetStream("actiontick", resourceCulture);
        internal static System.Drawing.Bitmap add => (System.Drawing.Bitmap)ResourceManager.GetObject("add", resourceCulture);
        internal static System.Drawing.Bitmap back1 => (System.Drawing.Bitmap)ResourceManager.GetObject("back1", resourceCulture);
        internal static System.Drawing.Bitmap back2 => (System.Drawing.Bitmap)ResourceManager.GetObject("back2", resourceCulture);
        internal static System.Drawing.Bitmap back3 => (System.Drawing.Bitmap)ResourceManager.GetObject("back3", resourceCulture);
        internal static System.Drawing.Bitmap back4 => (System.Drawing.Bitmap)ResourceManager.GetObject("back4", resourceCulture);
        internal static System.Drawing.Bitmap back5 => (System.Drawing.Bitmap)ResourceManager.GetObject("back5", resourceCulture);
        internal static System.Drawing.Bitmap back6 => (System.Drawing.Bitmap)ResourceManager.GetObject("back6", resourceCulture);
        internal static System.Drawing.Bitmap back7 => (System.Drawing.Bitmap)ResourceManager.GetObject("back7", resourceCulture);
        internal static System.Drawing.Bitmap background => (System.Drawing.Bitmap)ResourceManager.GetObject("background", resourceCulture);
        internal static System.Drawing.Bitmap classicfont => (System.Drawing.Bitmap)ResourceManager.GetObject("classicfont", resourceCulture);
        internal static System.Drawing.Bitmap custom => (System.Drawing.Bitmap)ResourceManager.GetObject("custom", resourceCulture);
        internal static System.Drawing.Bitmap darklight => (System.Drawing.Bitmap)ResourceManager.GetObject("darklight", resourceCulture);
        internal static System.Drawing.Bitmap decrease => (System.Drawing.Bitmap)ResourceManager.GetObject("decrease", resourceCulture);
        internal static System.Drawing.Bitmap downarrow => (System.Drawing.Bitmap)ResourceManager.GetObject("downarrow", resourceCulture);
        internal static System.Drawing.Bitmap en => (System.Drawing.Bitmap)ResourceManager.GetObject("en", resourceCulture);
        internal static System.Drawing.Bitmap fr => (System.Drawing.Bitmap)ResourceManager.GetObject("fr", resourceCulture);
        internal static System.Drawing.Bitmap help => (System.Drawing.Bitmap)ResourceManager.GetObject("help", resourceCulture);
        internal static System.Drawing.Bitmap hotkey => (System.Drawing.Bitmap)ResourceManager.GetObject("hotkey", resourceCulture);
        internal static System.Drawing.Bitmap hu => (System.Drawing.Bitmap)ResourceManager.GetObject("hu", resourceCulture);
        internal static System.Drawing.Icon iconmulti => (System.Drawing.Icon)ResourceManager.GetObject("iconmulti", resourceCulture);
        internal static System.Drawing.Bitmap increase => (System.Drawing.Bitmap)ResourceManager.GetObject("increase", resourceCulture);
        internal static System.Drawing.Bitmap it => (System.Drawing.Bitmap)ResourceManager.GetObject("it", resourceCulture);
        internal static System.Drawing.Bitmap kr => (System.Drawing.Bitmap)ResourceManager.GetObject("kr", resourceCulture);
        internal static System.Drawing.Bitmap load => (System.Drawing.Bitmap)ResourceManager.GetObject("load", resourceCulture);
        internal static System.Drawing.Bitmap nl => (System.Drawing.Bitmap)ResourceManager.GetObject("nl", resourceCulture);
        internal static System.Drawing.Bitmap pl => (System.Drawing.Bitmap)ResourceManager.GetObject("pl", resourceCulture);
        internal static System.Drawing.Bitmap ptbr => (System.Drawing.Bitmap)ResourceManager.GetObject("ptbr", resourceCulture);
        internal static System.Drawing.Bitmap redsignal => (System.Drawing.Bitmap)ResourceManager.GetObject("redsignal", resourceCulture);
        internal static System.Drawing.Bitmap rightarrow => (System.Drawing.Bitmap)ResourceManager.GetObject("rightarrow", resourceCulture);
        internal static System.Drawing.Bitmap ro => (System.Drawing.Bitmap)ResourceManager.GetObject("ro", resourceCulture);
        internal static System.Drawing.Bitmap ru => (System.Drawing.Bitmap)ResourceManager.GetObject("ru", resourceCulture);
        internal static System.Drawing.Bitmap settings => (System.Drawing.Bitmap)ResourceManager.GetObject("settings", resourceCulture);
        internal static System.Drawing.Bitmap sl => (System.Drawing.Bitmap)ResourceManager.GetObject("sl", resourceCulture);
        internal static System.Drawing.Bitmap testimage1 => (System.Drawing.Bitmap)ResourceManager.GetObject("testimage1", resourceCulture);
        internal static System.Drawing.Bitmap testimage2 => (System.Drawing.Bitmap)ResourceManager.GetObject("testimage2", resourceCulture);
        internal static System.Drawing.Bitmap testimage3 => (System.Drawing.Bitmap)ResourceManager.GetObject("testimage3", resourceCulture);
        internal static System.Drawing.Bitmap testimage4 => (System.Drawing.Bitmap)ResourceManager.GetObject("testimage4", resourceCulture);
        internal static System.Drawing.Bitmap tr => (System.Drawing.Bitmap)ResourceManager.GetObject("tr", resourceCulture);
        internal static System.Drawing.Bitmap zhcn => (System.Drawing.Bitmap)ResourceManager.GetObject("zhcn", resourceCulture);
    }
}
