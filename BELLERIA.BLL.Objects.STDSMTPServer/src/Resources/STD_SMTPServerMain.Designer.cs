namespace BELLERIA.BLL.Objects.STDSMTPServer.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STD_SMTPServerMain {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STD_SMTPServerMain() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDSMTPServer.Resources.STD_SMTPServerMain", typeof(STD_SMTPServerMain).Assembly);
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
        
        public static string STD_SMTPServerMain_Caption {
            get {
                return ResourceManager.GetString("STD_SMTPServerMain_Caption", resourceCulture);
            }
        }
        
        public static string STD_SMTPServerMain_Description {
            get {
                return ResourceManager.GetString("STD_SMTPServerMain_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsActive_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsActive_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsActive_Description {
            get {
                return ResourceManager.GetString("FIELD_IsActive_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServer_Caption {
            get {
                return ResourceManager.GetString("FIELD_SMTPServer_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServer_Description {
            get {
                return ResourceManager.GetString("FIELD_SMTPServer_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerLogin_Caption {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerLogin_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerLogin_Description {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerLogin_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerPassword_Caption {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerPassword_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerPassword_Description {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerPassword_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerMailFrom_Caption {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerMailFrom_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPServerMailFrom_Description {
            get {
                return ResourceManager.GetString("FIELD_SMTPServerMailFrom_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPPort_Caption {
            get {
                return ResourceManager.GetString("FIELD_SMTPPort_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SMTPPort_Description {
            get {
                return ResourceManager.GetString("FIELD_SMTPPort_Description", resourceCulture);
            }
        }
        
        public static string FIELD_IsSSL_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsSSL_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_IsSSL_Description {
            get {
                return ResourceManager.GetString("FIELD_IsSSL_Description", resourceCulture);
            }
        }
        
        public static string FIELD_EMail_Caption {
            get {
                return ResourceManager.GetString("FIELD_EMail_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_EMail_Description {
            get {
                return ResourceManager.GetString("FIELD_EMail_Description", resourceCulture);
            }
        }
    }
}
