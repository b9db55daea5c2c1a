namespace BELLERIA.Resources.FD.BLL.DocumentBase {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.BLL.DocumentBase.Resource", typeof(Resource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        public static string DOCUMENT_CHANGE_DATA {
            get {
                return ResourceManager.GetString("DOCUMENT_CHANGE_DATA", resourceCulture);
            }
        }
        
        public static string DOCUMENT_CHANGE_DATA_WITH_STATUS {
            get {
                return ResourceManager.GetString("DOCUMENT_CHANGE_DATA_WITH_STATUS", resourceCulture);
            }
        }
        
        public static string ERROR_ROWCOLLECTION_NULL {
            get {
                return ResourceManager.GetString("ERROR_ROWCOLLECTION_NULL", resourceCulture);
            }
        }
        
        public static string ERROR_ROWCOLLECTION_NULL_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ROWCOLLECTION_NULL_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FIELD_CHANGE_DATA {
            get {
                return ResourceManager.GetString("FIELD_CHANGE_DATA", resourceCulture);
            }
        }
        
        public static string FIELD_NEW_DATA {
            get {
                return ResourceManager.GetString("FIELD_NEW_DATA", resourceCulture);
            }
        }
        
        public static string LOG_CONSTRUCTOR {
            get {
                return ResourceManager.GetString("LOG_CONSTRUCTOR", resourceCulture);
            }
        }
        
        public static string LOG_DESTRUCTOR {
            get {
                return ResourceManager.GetString("LOG_DESTRUCTOR", resourceCulture);
            }
        }
        
        public static string ROW_CHANGE_DATA {
            get {
                return ResourceManager.GetString("ROW_CHANGE_DATA", resourceCulture);
            }
        }
        
        public static string ROW_NEW_DATA {
            get {
                return ResourceManager.GetString("ROW_NEW_DATA", resourceCulture);
            }
        }
        
        public static string SAVE_ERROR_EVENT {
            get {
                return ResourceManager.GetString("SAVE_ERROR_EVENT", resourceCulture);
            }
        }
        
        public static string INFO_DISPOSE_DOCUMENT {
            get {
                return ResourceManager.GetString("INFO_DISPOSE_DOCUMENT", resourceCulture);
            }
        }
        
        public static string WARNING_UNDISPOSABLE_DOCUMENT {
            get {
                return ResourceManager.GetString("WARNING_UNDISPOSABLE_DOCUMENT", resourceCulture);
            }
        }
    }
}
