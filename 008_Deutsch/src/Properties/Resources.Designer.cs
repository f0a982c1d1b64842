namespace Deutsch.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get {
                if (((resourceMan == null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Deutsch.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.IO.UnmanagedMemoryStream Abend
        {
            get { return ResourceManager.GetStream("Abend", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Adresse
        {
            get { return ResourceManager.GetStream("Adresse", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Ampel
        {
            get { return ResourceManager.GetStream("Ampel", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Ananas
        {
            get { return ResourceManager.GetStream("Ananas", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Anzug
        {
            get { return ResourceManager.GetStream("Anzug", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Apfel
        {
            get { return ResourceManager.GetStream("Apfel", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Aprikose
        {
            get { return ResourceManager.GetStream("Aprikose", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Arzt
        {
            get { return ResourceManager.GetStream("Arzt", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Auge
        {
            get { return ResourceManager.GetStream("Auge", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Auto
        {
            get { return ResourceManager.GetStream("Auto", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Autobahn
        {
            get { return ResourceManager.GetStream("Autobahn", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Baby
        {
            get { return ResourceManager.GetStream("Baby", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Bach
        {
            get { return ResourceManager.GetStream("Bach", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream baden
        {
            get { return ResourceManager.GetStream("baden", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Baecker
        {
            get { return ResourceManager.GetStream("Baecker", resourceCulture); }
        }

        internal static System.IO.UnmanagedMemoryStream Bahnhof
        {
            get { return ResourceManager.GetStream("Bahnhof", resourceCulture); }
        }

        internal static System.Drawing.Bitmap slova
        {
            get
            {
                object obj = ResourceManager.GetObject("slova", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap slova2
        {
            get
            {
                object obj = ResourceManager.GetObject("slova2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
