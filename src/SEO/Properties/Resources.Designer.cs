namespace SEO.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SEO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap accept_32 {
            get {
                object obj = ResourceManager.GetObject("accept-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap blog__minus {
            get {
                object obj = ResourceManager.GetObject("blog__minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap blog__plus {
            get {
                object obj = ResourceManager.GetObject("blog__plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap blogs_minus {
            get {
                object obj = ResourceManager.GetObject("blogs_minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cross {
            get {
                object obj = ResourceManager.GetObject("cross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap delete_32 {
            get {
                object obj = ResourceManager.GetObject("delete-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Exclaim {
            get {
                object obj = ResourceManager.GetObject("Exclaim", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        internal static string localTableSql {
            get {
                return ResourceManager.GetString("localTableSql", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap ActiveRents_32x32 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ActiveRents_32x32", resourceCulture))); } }
        internal static System.Drawing.Bitmap Close_32x32 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Close_32x32", resourceCulture))); } }
        internal static System.Drawing.Bitmap refresh { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); } }
        internal static System.Drawing.Bitmap star1 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("star1", resourceCulture))); } }
        internal static System.Drawing.Bitmap star2 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("star2", resourceCulture))); } }
        internal static System.Drawing.Bitmap scan1 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("scan1", resourceCulture))); } }
        internal static System.Drawing.Bitmap scan2 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("scan2", resourceCulture))); } }
        internal static System.Drawing.Bitmap scan3 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("scan3", resourceCulture))); } }
        internal static System.Drawing.Bitmap scan4 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("scan4", resourceCulture))); } }
        internal static System.Drawing.Bitmap scan5 { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("scan5", resourceCulture))); } }
        internal static System.Drawing.Bitmap ok { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok", resourceCulture))); } }
        internal static System.Drawing.Bitmap no { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("no", resourceCulture))); } }
        internal static System.Drawing.Bitmap qx { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("qx", resourceCulture))); } }
        internal static System.Drawing.Bitmap remove { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("remove", resourceCulture))); } }
        internal static System.Drawing.Bitmap edit { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("edit", resourceCulture))); } }
        internal static System.Drawing.Bitmap delete { get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); } }
    }
}
