namespace BELLERIA.BLL.Objects.STDCurrency.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан инструментом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDCurrencyMain {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDCurrencyMain() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDCurrency.Resources.STDCurrencyMain", typeof(STDCurrencyMain).Assembly);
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
        ///   Ищет локализованную строку, похожую на Справочник &quot;Валюты&quot;.
        /// </summary>
        public static string STDCurrencyMain_Caption {
            get {
                return ResourceManager.GetString("STDCurrencyMain_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Читает значения из стандартного справочника &quot;Валюты&quot;.
        /// </summary>
        public static string STDCurrencyMain_Description {
            get {
                return ResourceManager.GetString("STDCurrencyMain_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цифровой код валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyIntCode_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyIntCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Цифровой код валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyIntCode_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyIntCode_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Буквенный код валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyStringCode_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyStringCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Буквенный код валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyStringCode_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyStringCode_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мощность/номинал валюты.
        /// </summary>
        public static string FIELD_CurrencyCapacity_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyCapacity_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мощность/номинал валюты.
        /// </summary>
        public static string FIELD_CurrencyCapacity_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyCapacity_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyNameOKV_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyNameOKV_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование валюты по ОКВ.
        /// </summary>
        public static string FIELD_CurrencyNameOKV_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyNameOKV_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование валюты по ISO-4217.
        /// </summary>
        public static string FIELD_CurrencyNameISO4217_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyNameISO4217_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование валюты по ISO-4217.
        /// </summary>
        public static string FIELD_CurrencyNameISO4217_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyNameISO4217_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Страна-эмитент валюты.
        /// </summary>
        public static string FIELD_CurrencyCoutry_Caption {
            get {
                return ResourceManager.GetString("FIELD_CurrencyCoutry_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Страна-эмитент валюты.
        /// </summary>
        public static string FIELD_CurrencyCoutry_Description {
            get {
                return ResourceManager.GetString("FIELD_CurrencyCoutry_Description", resourceCulture);
            }
        }
    }
}
