namespace BELLERIA.BLL.Journal.journal_viewSTDLegalEntityMain__GENERATED.Properties {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewSTDLegalEntityMain__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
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
        ///   Ищет локализованную строку, похожую на Основные данные.
        /// </summary>
        public static string JournalName {
            get {
                return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное название.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityFullName_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityFullName.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное название.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityFullName_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityFullName.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КПП.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityKPP_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityKPP.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на КПП.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityKPP_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityKPP.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ИНН.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityINN_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityINN.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ИНН.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityINN_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityINN.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityAddress_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAddress.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityAddress_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityAddress.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генеральный директор.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityChief_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityChief.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генеральный директор.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityChief_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityChief.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКАТО.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityOKATO_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKATO.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКАТО.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityOKATO_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityOKATO.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Главный бухгалтер.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityAccount_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityAccount.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Главный бухгалтер.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityAccount_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityAccount.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Структурные подразделения (штатное расписание).
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityDivision_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityDivision.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Структурные подразделения (штатное расписание).
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityDivision_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityDivision.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКПО.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityOKPO_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKPO.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКПО.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityOKPO_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityOKPO.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сокращённое наименование.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityShortName_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityShortName.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сокращённое наименование.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityShortName_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityShortName.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКОГУ.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityOKOGU_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOKOGU.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОКОГУ.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityOKOGU_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityOKOGU.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Юридический адрес.
        /// </summary>
        public static string journal_viewSTDLegalEntityMain__GENERATED_EntityOfficialAddress_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewSTDLegalEntityMain__GENERATED_EntityOfficialAddress.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Юридический адрес.
        /// </summary>
        public static string viewSTDLegalEntityMain_EntityOfficialAddress_HeaderText {
            get {
                return ResourceManager.GetString("viewSTDLegalEntityMain_EntityOfficialAddress.HeaderText", resourceCulture);
            }
        }
    }
}
