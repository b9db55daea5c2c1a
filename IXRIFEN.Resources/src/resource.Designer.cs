namespace IXRIFEN.Resources.IXRIFEN {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRIFEN.Resources.IXRIFEN.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon PRIVONEX_ico {
            get {
                object obj = ResourceManager.GetObject("PRIVONEX.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon QUAVEVIA_ico {
            get {
                object obj = ResourceManager.GetObject("QUAVEVIA.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SydeVo_ico {
            get {
                object obj = ResourceManager.GetObject("SydeVo.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SELROTRO_ico {
            get {
                object obj = ResourceManager.GetObject("SELROTRO.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon RALDEVIK_ico {
            get {
                object obj = ResourceManager.GetObject("RALDEVIK.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon BRARELOR_ico {
            get {
                object obj = ResourceManager.GetObject("BRARELOR.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IXRIFEN_THERAPY_TYPE_ico {
            get {
                object obj = ResourceManager.GetObject("IXRIFEN_THERAPY_TYPE.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon CHERNOVIK {
            get {
                object obj = ResourceManager.GetObject("CHERNOVIK", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Utverzhdenie {
            get {
                object obj = ResourceManager.GetObject("Utverzhdenie", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Utverzhdyon {
            get {
                object obj = ResourceManager.GetObject("Utverzhdyon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Dorabotka {
            get {
                object obj = ResourceManager.GetObject("Dorabotka", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Otkaz {
            get {
                object obj = ResourceManager.GetObject("Otkaz", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon STDMail_ico {
            get {
                object obj = ResourceManager.GetObject("STDMail.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon STDSMTPServer_ico {
            get {
                object obj = ResourceManager.GetObject("STDSMTPServer.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon FDMailSender_ico {
            get {
                object obj = ResourceManager.GetObject("FDMailSender.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon FDXMLLoader_ico {
            get {
                object obj = ResourceManager.GetObject("FDXMLLoader.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon BRIVEVEL_ico {
            get {
                object obj = ResourceManager.GetObject("BRIVEVEL.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon FDXMLSaver_ico {
            get {
                object obj = ResourceManager.GetObject("FDXMLSaver.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap MainWindowBackground {
            get {
                object obj = ResourceManager.GetObject("MainWindowBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon RaldeViks_BatchLoading_ico {
            get {
                object obj = ResourceManager.GetObject("IXRIFEN.Reports.BatchLoading.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SELTAREN_ico {
            get {
                object obj = ResourceManager.GetObject("SELTAREN.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IXRIFEN_DISTRICT_DICT_ico {
            get {
                object obj = ResourceManager.GetObject("IXRIFEN_DISTRICT_DICT.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SELTARA_ico {
            get {
                object obj = ResourceManager.GetObject("SELTARA.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SOLMERA_ico {
            get {
                object obj = ResourceManager.GetObject("SOLMERA.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GALSANIA_ico {
            get {
                object obj = ResourceManager.GetObject("GALSANIA.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon IXRIFEN_OWNING_FORM_ico {
            get {
                object obj = ResourceManager.GetObject("IXRIFEN_OWNING_FORM.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon BRIVETRO_ico {
            get {
                object obj = ResourceManager.GetObject("BRIVETRO.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon GALNEVO {
            get {
                object obj = ResourceManager.GetObject("GALNEVO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the about box description.
        /// </summary>
        public static string ABOUT_BOX_DESCRIPTION {
            get {
                return ResourceManager.GetString("ABOUT_BOX_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the about box company name.
        /// </summary>
        public static string ABOUT_BOX_COMPANY {
            get {
                return ResourceManager.GetString("ABOUT_BOX_COMPANY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the about box copyright.
        /// </summary>
        public static string ABOUT_BOX_COPYRIGHT {
            get {
                return ResourceManager.GetString("ABOUT_BOX_COPYRIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for the about box product name.
        /// </summary>
        public static string ABOUT_BOX_PRODUCT {
            get {
                return ResourceManager.GetString("ABOUT_BOX_PRODUCT", resourceCulture);
            }
        }
    }
}
