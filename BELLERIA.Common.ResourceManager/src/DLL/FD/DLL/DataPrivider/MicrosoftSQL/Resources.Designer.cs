#pragma warning disable
namespace BELLERIA.Common.ResourceManager.DLL.FD.DLL.DataPrivider.MicrosoftSQL {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Common.ResourceManager.DLL.FD.DLL.DataPrivider.MicrosoftSQL.Resources", typeof(Resources).Assembly);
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
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_INSUFFICIENT_PERMISSION", resourceCulture);
            }
        }
        
        internal static string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_ACCOUNT_PRERM_FAILED {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_PRERM_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_CONNECT {
            get {
                return ResourceManager.GetString("ERROR_CONNECT", resourceCulture);
            }
        }
        
        internal static string ERROR_CONNECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CONNECT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DICTIONARY_PERSISTS {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_PERSISTS", resourceCulture);
            }
        }
        
        internal static string ERROR_DICTIONARY_PERSISTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_PERSISTS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENT_DOES_NOT_EXISTS {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_DOES_NOT_EXISTS", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENT_LOCKED_ANOTHER_USER {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_LOCKED_ANOTHER_USER", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC_PARAM {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAM", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC_PARAM_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAM_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC_PARAMS_EMPTY {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAMS_EMPTY", resourceCulture);
            }
        }
        
        internal static string ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_INSUFFICIENT_PERMISSION {
            get {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_PERMISSION", resourceCulture);
            }
        }
        
        internal static string ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_OBJECTTYPE {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_OBJECTTYPE", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_ROWTYPE {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_ROWTYPE", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_SECURE_OBJECT {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_OBJECT", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_SECURE_SUBJECT {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_SUBJECT", resourceCulture);
            }
        }
        
        internal static string ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_PARAMS {
            get {
                return ResourceManager.GetString("ERROR_PARAMS", resourceCulture);
            }
        }
        
        internal static string ERROR_PARAMS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_PARAMS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_LOCKED_ANOTHER_USER {
            get {
                return ResourceManager.GetString("ERROR_ROW_LOCKED_ANOTHER_USER", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_SESSION_CLOSED {
            get {
                return ResourceManager.GetString("ERROR_SESSION_CLOSED", resourceCulture);
            }
        }
        
        internal static string ERROR_SESSION_CLOSED_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_SESSION_CLOSED_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_UNIQUE_CONSTRAINT {
            get {
                return ResourceManager.GetString("ERROR_UNIQUE_CONSTRAINT", resourceCulture);
            }
        }
        
        internal static string ERROR_UNIQUE_CONSTRAINT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNIQUE_CONSTRAINT_DESCRIPTION", resourceCulture);
            }
        }
    }
}
