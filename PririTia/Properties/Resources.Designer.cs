namespace PririTia.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx (blank placeholder art).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PririTia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap FrmStart
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FrmStart", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap FrmUpdate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FrmUpdate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap FrmUpdate_BtnUpdate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FrmUpdate_BtnUpdate", resourceCulture))); }
        }
    }
}
