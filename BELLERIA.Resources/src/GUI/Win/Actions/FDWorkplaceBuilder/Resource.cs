namespace BELLERIA.Resources.FD.GUI.Win.Actions.FDWorkplaceBuilder {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {
        
        /// <summary>
        /// Holds the lazily created ResourceManager for this class. It stays null until the
        /// ResourceManager property is first read, and after that the same instance is reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// When this is null, every lookup below passes null to the ResourceManager, which then
        /// uses the current thread's CurrentUICulture. When it is set, lookups use this culture
        /// instead.
        /// </summary>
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
                // The null check has no lock. Two threads reading the property for the first time
                // can each build a ResourceManager. The later write wins, and both instances read
                // the same resources, so callers see the same strings either way.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the root namespace plus the .resx path. If the file
                    // is moved or renamed without changing this name, every getter finds nothing.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.GUI.Win.Actions.FDWorkplaceBuilder.Resource", typeof(Resource).Assembly);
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
                // This setter changes a static value, so it affects every later lookup through
                // this class in the whole process, not just the calling thread.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Конфигуратор рабочих мест.
        /// </summary>
        public static string NAME {
            get {
                // GetString returns null if the key is missing in both the chosen culture and the
                // neutral fallback. This getter passes that null on to the caller unchanged.
                return ResourceManager.GetString("NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon ICON_ico {
            get {
                // Resource names keep the ".ico" suffix from the original file name. The property
                // name replaces the dot with an underscore, but the lookup string must keep the
                // dot.
                object obj = ResourceManager.GetObject("ICON.ico", resourceCulture);
                // A direct cast is used here. A null result passes through as null, but if an
                // entry of a different type sits under this name, the cast throws
                // InvalidCastException.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на WMP.Workplaces.
        /// </summary>
        public static string CAPTION {
            get {
                return ResourceManager.GetString("CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Запуск обработки..
        /// </summary>
        public static string StartProcessing {
            get {
                return ResourceManager.GetString("StartProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Окончание обработки.
        /// </summary>
        public static string EndProcessing {
            get {
                return ResourceManager.GetString("EndProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ошибка обработки: .
        /// </summary>
        public static string ProcessingException {
            get {
                return ResourceManager.GetString("ProcessingException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Удаление ссылок на AWP..
        /// </summary>
        public static string ClearEntryPoints {
            get {
                return ResourceManager.GetString("ClearEntryPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Подготовка документов..
        /// </summary>
        public static string PrepareDocuments {
            get {
                return ResourceManager.GetString("PrepareDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Проверка Программ ведения..
        /// </summary>
        public static string CheckApplications {
            get {
                return ResourceManager.GetString("CheckApplications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Формирование меню журналов..
        /// </summary>
        public static string PrepareMenus {
            get {
                return ResourceManager.GetString("PrepareMenus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Дополнение журнала..
        /// </summary>
        public static string ProcessJournal {
            get {
                return ResourceManager.GetString("ProcessJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перестроение журнала..
        /// </summary>
        public static string RebuildJournal {
            get {
                return ResourceManager.GetString("RebuildJournal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перестроение журнала и строк фильтра..
        /// </summary>
        public static string RebuildJournalAndFilter {
            get {
                // This key must stay in step with RebuildJournal. The two texts differ only in the
                // filter-rows clause.
                return ResourceManager.GetString("RebuildJournalAndFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перестроение журнала &quot;{0}&quot;..
        /// </summary>
        public static string RebuildJournalWithStatus {
            get {
                // The text holds a {0} placeholder for a journal name, so callers have to pass it
                // through string.Format. Shown as-is, the text would display the literal "{0}".
                return ResourceManager.GetString("RebuildJournalWithStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перестроение журнала &quot;{0}&quot; и строк фильтра..
        /// </summary>
        public static string RebuildJournalAndFilterWithStatus {
            get {
                // This has the same single {0} placeholder as RebuildJournalWithStatus. A
                // translation must keep exactly one placeholder, or formatting would throw or drop
                // the argument.
                return ResourceManager.GetString("RebuildJournalAndFilterWithStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Журналы.
        /// </summary>
        public static string checkBoxRJournals_Text {
            get {
                // Designer-style keys use the form "control.Property". The dot is replaced by an
                // underscore only in the property name.
                return ResourceManager.GetString("checkBoxRJournals.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Представления.
        /// </summary>
        public static string checkBoxRViews_Text {
            get {
                return ResourceManager.GetString("checkBoxRViews.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Перестраивать документы в выделенном каталоге.
        /// </summary>
        public static string checkBoxDedicatedDocumentsFolder_Text {
            get {
                // This key must keep its dotted form exactly, since GetString matches names as
                // exact strings.
                return ResourceManager.GetString("checkBoxDedicatedDocumentsFolder.Text", resourceCulture);
            }
        }
    }
}
