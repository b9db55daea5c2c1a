namespace BELLERIA.BLL.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED.Properties {
    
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewQUAVEVIA_RPTCHECK__GENERATED.Properties.Resou" +
                            "rces", typeof(Resources).Assembly);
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
        ///   Ищет локализованную строку, похожую на &quot;Проверочные данные отчёта&quot;.
        /// </summary>
        public static string JournalName {
            get {
                return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Месяц.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_Month_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Month.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Месяц.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_Month_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_Month.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Медицинская организация.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_DRAROLIORef_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_DRAROLIORef.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Медицинская организация.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_DRAROLIORef_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_DRAROLIORef.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_Code_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Code.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_Code_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_Code.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сводный отчёт.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_IsSummary_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_IsSummary.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сводный отчёт.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_IsSummary_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_IsSummary.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_ReportRef_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_ReportRef.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_ReportRef_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_ReportRef.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Квартал.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_Quarter_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Quarter.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Квартал.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_Quarter_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_Quarter.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Год.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_Year_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_Year.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Год.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_Year_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_Year.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создал.
        /// </summary>
        public static string journal_viewQUAVEVIA_RPTCHECK__GENERATED_CreatedBy_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewQUAVEVIA_RPTCHECK__GENERATED_CreatedBy.HeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создал.
        /// </summary>
        public static string viewQUAVEVIA_RPTCHECK_CreatedBy_HeaderText {
            get {
                return ResourceManager.GetString("viewQUAVEVIA_RPTCHECK_CreatedBy.HeaderText", resourceCulture);
            }
        }
    }
}
