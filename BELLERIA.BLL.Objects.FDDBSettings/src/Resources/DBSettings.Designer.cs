namespace BELLERIA.BLL.Objects.FDDBSettings.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл somename.ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class DBSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DBSettings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDDBSettings.Resources.DBSettings", typeof(DBSettings).Assembly);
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
        
        public static string DBSettings_Caption {
            get {
                return ResourceManager.GetString("DBSettings_Caption", resourceCulture);
            }
        }
        
        public static string DBSettings_Description {
            get {
                return ResourceManager.GetString("DBSettings_Description", resourceCulture);
            }
        }
        
        public static string FIELD_DefLanguageRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_DefLanguageRef_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_DefLanguageRef_Description {
            get {
                return ResourceManager.GetString("FIELD_DefLanguageRef_Description", resourceCulture);
            }
        }
        
        public static string FIELD_DBVersion_Caption {
            get {
                return ResourceManager.GetString("FIELD_DBVersion_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_DBVersion_Description {
            get {
                return ResourceManager.GetString("FIELD_DBVersion_Description", resourceCulture);
            }
        }
        
        public static string FIELD_SessionsStore_Caption {
            get {
                return ResourceManager.GetString("FIELD_SessionsStore_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_SessionsStore_Description {
            get {
                return ResourceManager.GetString("FIELD_SessionsStore_Description", resourceCulture);
            }
        }
        
        public static string FIELD_LogsStore_Caption {
            get {
                return ResourceManager.GetString("FIELD_LogsStore_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_LogsStore_Description {
            get {
                return ResourceManager.GetString("FIELD_LogsStore_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Multilanguage_Caption {
            get {
                return ResourceManager.GetString("FIELD_Multilanguage_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Multilanguage_Description {
            get {
                return ResourceManager.GetString("FIELD_Multilanguage_Description", resourceCulture);
            }
        }
        
        public static string FIELD_LockType_Caption {
            get {
                return ResourceManager.GetString("FIELD_LockType_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_LockType_Description {
            get {
                return ResourceManager.GetString("FIELD_LockType_Description", resourceCulture);
            }
        }
    }
}
