namespace VDNMgr.Properties {
    /// <summary>
    ///   Strongly typed access to the images of the buttons and the tool strip.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VDNMgr.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap Add {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Add", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Configuration {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Configuration", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Delete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Delete", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Import {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Import", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Refresh {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Refresh", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Rename {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Rename", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Restart {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Restart", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Symbol_Information {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Symbol_Information", resourceCulture)));
            }
        }
    }
}
