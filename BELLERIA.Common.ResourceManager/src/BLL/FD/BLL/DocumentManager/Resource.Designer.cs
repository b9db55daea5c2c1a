namespace BELLERIA.Common.ResourceManager.BLL.FD.BLL.DocumentManager {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и и тому подобного.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Common.ResourceManager.BLL.FD.BLL.DocumentManager.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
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
        
        internal static string ERROR_BAD_DOCUMENTVIEW {
            get {
                return ResourceManager.GetString("ERROR_BAD_DOCUMENTVIEW", resourceCulture);
            }
        }
        
        internal static string ERROR_BAD_DOCUMENTVIEW_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_BAD_DOCUMENTVIEW_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_CACHE_OPERATION_FAILED {
            get {
                return ResourceManager.GetString("ERROR_CACHE_OPERATION_FAILED", resourceCulture);
            }
        }
        
        internal static string ERROR_CACHE_OPERATION_FAILED_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CACHE_OPERATION_FAILED_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_CANCELED_BY_LOGIC {
            get {
                return ResourceManager.GetString("ERROR_CANCELED_BY_LOGIC", resourceCulture);
            }
        }
        
        internal static string ERROR_CANCELED_BY_LOGIC_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CANCELED_BY_LOGIC_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_CONFIGPROVIDER {
            get {
                return ResourceManager.GetString("ERROR_CONFIGPROVIDER", resourceCulture);
            }
        }
        
        internal static string ERROR_CONFIGPROVIDER_DESC {
            get {
                return ResourceManager.GetString("ERROR_CONFIGPROVIDER_DESC", resourceCulture);
            }
        }
        
        internal static string ERROR_CONNECT_DATABASE_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_CONNECT_DATABASE_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERROR_CONNECT_DATAENGINE_OR_DATABASE {
            get {
                return ResourceManager.GetString("ERROR_CONNECT_DATAENGINE_OR_DATABASE", resourceCulture);
            }
        }
        
        internal static string ERROR_DATAVIEW_IS_EMPTY {
            get {
                return ResourceManager.GetString("ERROR_DATAVIEW_IS_EMPTY", resourceCulture);
            }
        }
        
        internal static string ERROR_DATAVIEW_IS_EMPTY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DATAVIEW_IS_EMPTY_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DICTIONARY_LOAD {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_LOAD", resourceCulture);
            }
        }
        
        internal static string ERROR_DICTIONARY_LOAD_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_LOAD_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCUMENT_READONLY {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_READONLY", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCVERSION {
            get {
                return ResourceManager.GetString("ERROR_DOCVERSION", resourceCulture);
            }
        }
        
        internal static string ERROR_DOCVERSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCVERSION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_DUBLICATE_SESSION_KEY {
            get {
                return ResourceManager.GetString("ERROR_DUBLICATE_SESSION_KEY", resourceCulture);
            }
        }
        
        internal static string ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DUBLICATE_SESSION_KEY_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_ENUMWRONGFORMAT {
            get {
                return ResourceManager.GetString("ERROR_ENUMWRONGFORMAT", resourceCulture);
            }
        }
        
        internal static string ERROR_ERRORSOURCENUMBERDUPLICATE {
            get {
                return ResourceManager.GetString("ERROR_ERRORSOURCENUMBERDUPLICATE", resourceCulture);
            }
        }
        
        internal static string ERROR_INCORRECT_SESSION_KEY {
            get {
                return ResourceManager.GetString("ERROR_INCORRECT_SESSION_KEY", resourceCulture);
            }
        }
        
        internal static string ERROR_INCORRECT_SESSION_KEY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_INCORRECT_SESSION_KEY_DESCRIPTION", resourceCulture);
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
        
        internal static string ERROR_LOGIN_DATABASE {
            get {
                return ResourceManager.GetString("ERROR_LOGIN_DATABASE", resourceCulture);
            }
        }
        
        internal static string ERROR_MANAGER_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_MANAGER_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERROR_MANAGER_UNKNOWN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_MANAGER_UNKNOWN_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_PARAMETR_MISSING {
            get {
                return ResourceManager.GetString("ERROR_PARAMETR_MISSING", resourceCulture);
            }
        }
        
        internal static string ERROR_PARAMETR_MISSING_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_PARAMETR_MISSING_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_PIECE_VERSION {
            get {
                return ResourceManager.GetString("ERROR_PIECE_VERSION", resourceCulture);
            }
        }
        
        internal static string ERROR_PIECE_VERSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_PIECE_VERSION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_DISPOSED {
            get {
                return ResourceManager.GetString("ERROR_ROW_DISPOSED", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_DOES_NOT_PERSISTS {
            get {
                return ResourceManager.GetString("ERROR_ROW_DOES_NOT_PERSISTS", resourceCulture);
            }
        }
        
        internal static string ERROR_ROW_DOES_NOT_PERSISTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ROW_DOES_NOT_PERSISTS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_SESSION_IS_NULL {
            get {
                return ResourceManager.GetString("ERROR_SESSION_IS_NULL", resourceCulture);
            }
        }
        
        internal static string ERROR_SESSION_IS_NULL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_SESSION_IS_NULL_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_UNABLECRATE_ASSEMBLY {
            get {
                return ResourceManager.GetString("ERROR_UNABLECRATE_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNABLECRATE_ASSEMBLY_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_CUSTOM_OBJECT_FOUND {
            get {
                return ResourceManager.GetString("MESSAGE_CUSTOM_OBJECT_FOUND", resourceCulture);
            }
        }
        
        internal static string MESSAGE_CUSTOM_OBJECT_FOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_CUSTOM_OBJECT_FOUND_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_CUSTOM_OBJECT_NOTFOUND {
            get {
                return ResourceManager.GetString("MESSAGE_CUSTOM_OBJECT_NOTFOUND", resourceCulture);
            }
        }
        
        internal static string MESSAGE_CUSTOM_OBJECT_NOTFOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_CUSTOM_OBJECT_NOTFOUND_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_DOC_ASSEMBLY_FAIL {
            get {
                return ResourceManager.GetString("MESSAGE_DOC_ASSEMBLY_FAIL", resourceCulture);
            }
        }
        
        internal static string MESSAGE_DOC_ASSEMBLY_FAIL_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_DOC_ASSEMBLY_FAIL_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_DOCUMENTMANAGERSTART {
            get {
                return ResourceManager.GetString("MESSAGE_DOCUMENTMANAGERSTART", resourceCulture);
            }
        }
        
        internal static string MESSAGE_DOCUMENTMANAGERSTOP {
            get {
                return ResourceManager.GetString("MESSAGE_DOCUMENTMANAGERSTOP", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_LOAD {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_LOAD", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_LOAD_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_LOAD_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_LOADED {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_LOADED", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_LOADED_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_LOADED_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_NOT_FOUND_IN_CASHE {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_NOT_FOUND_IN_CASHE", resourceCulture);
            }
        }
        
        internal static string MESSAGE_OBJECT_NOT_FOUND_IN_CASHE_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_OBJECT_NOT_FOUND_IN_CASHE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_SESSION_CANNOT_LOGOUT {
            get {
                return ResourceManager.GetString("MESSAGE_SESSION_CANNOT_LOGOUT", resourceCulture);
            }
        }
        
        internal static string MESSAGE_SESSION_CANNOT_LOGOUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_SESSION_CANNOT_LOGOUT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_SESSION_NOTFOUND {
            get {
                return ResourceManager.GetString("MESSAGE_SESSION_NOTFOUND", resourceCulture);
            }
        }
        
        internal static string MESSAGE_SESSION_NOTFOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("MESSAGE_SESSION_NOTFOUND_DESCRIPTION", resourceCulture);
            }
        }
    }
}
