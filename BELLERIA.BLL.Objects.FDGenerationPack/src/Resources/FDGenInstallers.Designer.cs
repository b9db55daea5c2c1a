namespace BELLERIA.BLL.Objects.FDGenerationPack.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класса с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDGenInstallers {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FDGenInstallers() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDGenerationPack.Resources.FDGenInstallers", typeof(FDGenInstallers).Assembly);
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установщики приложений FDGen.
        /// </summary>
        public static string FDGenInstallers_Caption {
            get {
                return ResourceManager.GetString("FDGenInstallers_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Частные генераторы фронтальных приложений FDGen.
        /// </summary>
        public static string FDGenInstallers_Description {
            get {
                return ResourceManager.GetString("FDGenInstallers_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование генератора.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификатор.
        /// </summary>
        public static string FIELD_InstallerCode_Caption {
            get {
                return ResourceManager.GetString("FIELD_InstallerCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условный код генератора приложения.
        /// </summary>
        public static string FIELD_InstallerCode_Description {
            get {
                return ResourceManager.GetString("FIELD_InstallerCode_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инсталлируемая БД.
        /// </summary>
        public static string FIELD_InstallDB_Caption {
            get {
                return ResourceManager.GetString("FIELD_InstallDB_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование инсталлируемой БД.
        /// </summary>
        public static string FIELD_InstallDB_Description {
            get {
                return ResourceManager.GetString("FIELD_InstallDB_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия.
        /// </summary>
        public static string FIELD_AppVersion_Caption {
            get {
                return ResourceManager.GetString("FIELD_AppVersion_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия генерируемого приложения.
        /// </summary>
        public static string FIELD_AppVersion_Description {
            get {
                return ResourceManager.GetString("FIELD_AppVersion_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Издатель.
        /// </summary>
        public static string FIELD_Publisher_Caption {
            get {
                return ResourceManager.GetString("FIELD_Publisher_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Издатель приложения (компания).
        /// </summary>
        public static string FIELD_Publisher_Description {
            get {
                return ResourceManager.GetString("FIELD_Publisher_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на URL.
        /// </summary>
        public static string FIELD_URL_Caption {
            get {
                return ResourceManager.GetString("FIELD_URL_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на URL, по которому можно получить обновления приложения.
        /// </summary>
        public static string FIELD_URL_Description {
            get {
                return ResourceManager.GetString("FIELD_URL_Description", resourceCulture);
            }
        }
    }
}
