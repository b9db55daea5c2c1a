namespace FDXMLLoader.Properties {
    using System;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FDXMLLoader.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string PROCESSINGFILE {
            get {
                return ResourceManager.GetString("PROCESSINGFILE", resourceCulture);
            }
        }
        
        internal static string PROCESSINGFILEDONE {
            get {
                return ResourceManager.GetString("PROCESSINGFILEDONE", resourceCulture);
            }
        }
        
        internal static string FAILED_DELETE {
            get {
                return ResourceManager.GetString("FAILED_DELETE", resourceCulture);
            }
        }
        
        internal static string FAILED_GETASM {
            get {
                return ResourceManager.GetString("FAILED_GETASM", resourceCulture);
            }
        }
        
        internal static string UNSELECTEDTYPE {
            get {
                return ResourceManager.GetString("UNSELECTEDTYPE", resourceCulture);
            }
        }
        
        internal static string SKIPBYFILTER {
            get {
                return ResourceManager.GetString("SKIPBYFILTER", resourceCulture);
            }
        }
        
        internal static string UNKNOWNFILE {
            get {
                return ResourceManager.GetString("UNKNOWNFILE", resourceCulture);
            }
        }
    }
}
