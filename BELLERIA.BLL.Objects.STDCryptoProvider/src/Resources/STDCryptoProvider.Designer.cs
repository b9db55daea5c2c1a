namespace BELLERIA.BLL.Objects.STDCryptoProvider.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDCryptoProvider {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDCryptoProvider() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDCryptoProvider.Resources.STDCryptoProvider", typeof(STDCryptoProvider).Assembly);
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
        ///   Ищет локализованную строку, похожую на Крипто-провайдер.
        /// </summary>
        public static string STDCryptoProvider_Caption {
            get {
                return ResourceManager.GetString("STDCryptoProvider_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ подключает криптографический провайдер из Системного справочника.
        /// </summary>
        public static string STDCryptoProvider_Description {
            get {
                return ResourceManager.GetString("STDCryptoProvider_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Наименование крипто-провайдера по умолчанию.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Крипто-провайдер.
        /// </summary>
        public static string FIELD_LibRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_LibRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на крипто-провайдер.
        /// </summary>
        public static string FIELD_LibRef_Description {
            get {
                return ResourceManager.GetString("FIELD_LibRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string FIELD_Note_Caption {
            get {
                return ResourceManager.GetString("FIELD_Note_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string FIELD_Note_Description {
            get {
                return ResourceManager.GetString("FIELD_Note_Description", resourceCulture);
            }
        }
    }
}
