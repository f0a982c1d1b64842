namespace Охота_на_Cкалоедов.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Охота_на_Cкалоедов.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap hod_
        {
            get
            {
                object obj = ResourceManager.GetObject("hod_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ohotnik_
        {
            get
            {
                object obj = ResourceManager.GetObject("ohotnik_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pozdrOhotnik_
        {
            get
            {
                object obj = ResourceManager.GetObject("pozdrOhotnik_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pozdrSkaloedy_
        {
            get
            {
                object obj = ResourceManager.GetObject("pozdrSkaloedy_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap skala_
        {
            get
            {
                object obj = ResourceManager.GetObject("skala_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap skaloed_
        {
            get
            {
                object obj = ResourceManager.GetObject("skaloed_", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream stepo
        {
            get
            {
                return ResourceManager.GetStream("stepo", resourceCulture);
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream steps
        {
            get
            {
                return ResourceManager.GetStream("steps", resourceCulture);
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream wino
        {
            get
            {
                return ResourceManager.GetStream("wino", resourceCulture);
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream wins
        {
            get
            {
                return ResourceManager.GetStream("wins", resourceCulture);
            }
        }
    }
}
