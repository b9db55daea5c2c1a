namespace BELLERIA.BLL.Objects.FDInstall.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FD_Inst_Build {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FD_Inst_Build() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDInstall.Resources.FD_Inst_Build", typeof(FD_Inst_Build).Assembly);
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
        ///   Ищет локализованную строку, похожую на Корень.
        /// </summary>
        public static string FD_Inst_Build_Caption {
            get {
                return ResourceManager.GetString("FD_Inst_Build_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Корневое описание продукта.
        /// </summary>
        public static string FD_Inst_Build_Description {
            get {
                return ResourceManager.GetString("FD_Inst_Build_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя продукта.
        /// </summary>
        public static string FIELD_PRODUCT_NAME_Caption {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_NAME_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя программного продукта.
        /// </summary>
        public static string FIELD_PRODUCT_NAME_Description {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_NAME_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия продукта.
        /// </summary>
        public static string FIELD_PRODUCT_VERSION_Caption {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_VERSION_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия программного продукта.
        /// </summary>
        public static string FIELD_PRODUCT_VERSION_Description {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_VERSION_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Издатель.
        /// </summary>
        public static string FIELD_PRODUCT_PUBLISHER_Caption {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_PUBLISHER_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя издателя программного продукта.
        /// </summary>
        public static string FIELD_PRODUCT_PUBLISHER_Description {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_PUBLISHER_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Web-сайт утилиты.
        /// </summary>
        public static string FIELD_PRODUCT_WEB_SITE_Caption {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_WEB_SITE_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на WEB адрес сайта поддержки утилиты.
        /// </summary>
        public static string FIELD_PRODUCT_WEB_SITE_Description {
            get {
                return ResourceManager.GetString("FIELD_PRODUCT_WEB_SITE_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Директория лицензии.
        /// </summary>
        public static string FIELD_LicensFilePath_Caption {
            get {
                return ResourceManager.GetString("FIELD_LicensFilePath_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл лицензии, который надо будет скопировать.
        /// </summary>
        public static string FIELD_LicensFilePath_Description {
            get {
                return ResourceManager.GetString("FIELD_LicensFilePath_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на внешний файл.
        /// </summary>
        public static string FIELD_MainFileRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_MainFileRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран внешний файл, содержащий дистрибутив.
        /// </summary>
        public static string FIELD_MainFileRef_Description {
            get {
                return ResourceManager.GetString("FIELD_MainFileRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь установки.
        /// </summary>
        public static string FIELD_InstallDir_Caption {
            get {
                return ResourceManager.GetString("FIELD_InstallDir_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь установки.
        /// </summary>
        public static string FIELD_InstallDir_Description {
            get {
                return ResourceManager.GetString("FIELD_InstallDir_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь ярлыка.
        /// </summary>
        public static string FIELD_ShortCutDir_Caption {
            get {
                return ResourceManager.GetString("FIELD_ShortCutDir_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь установки ярлыков.
        /// </summary>
        public static string FIELD_ShortCutDir_Description {
            get {
                return ResourceManager.GetString("FIELD_ShortCutDir_Description", resourceCulture);
            }
        }
    }
}
