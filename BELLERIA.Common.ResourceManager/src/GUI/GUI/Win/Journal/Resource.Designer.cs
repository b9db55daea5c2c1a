namespace BELLERIA.Common.ResourceManager.GUI.GUI.Win.Journal {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан с помощью StronglyTypedResourceBuilder
    // класса с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл RESX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.Common.ResourceManager.GUI.GUI.Win.Journal.Resource", typeof(Resource).Assembly);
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
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал аудита.
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыть.
        /// </summary>
        internal static string closeToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("closeToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить.
        /// </summary>
        internal static string deleteToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("deleteToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недостаточно прав для удаления записи.
        /// </summary>
        internal static string ERROR_INSUFFICIENT_PERMISSION {
            get {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_PERMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка работы с записью: {0}.
        /// </summary>
        internal static string ERROR_JOURNAL_DOCUMENT_GET {
            get {
                return ResourceManager.GetString("ERROR_JOURNAL_DOCUMENT_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка работы с GUI записи: {0}.
        /// </summary>
        internal static string ERROR_JOURNAL_DOCUMENT_GUI_GET {
            get {
                return ResourceManager.GetString("ERROR_JOURNAL_DOCUMENT_GUI_GET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка работы с журналом аудита: {0}.
        /// </summary>
        internal static string ERROR_JOURNAL_ERROR {
            get {
                return ResourceManager.GetString("ERROR_JOURNAL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись не определена.
        /// </summary>
        internal static string ERROR_RECORD_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_RECORD_NOT_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Экспорт.
        /// </summary>
        internal static string exportToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("exportToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        internal static string journalToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("journalToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыть.
        /// </summary>
        internal static string openToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("openToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыть.
        /// </summary>
        internal static string openToolStripMenuItem1_Text {
            get {
                return ResourceManager.GetString("openToolStripMenuItem1.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кол-во записей: {0}.
        /// </summary>
        internal static string RECORD_COUNT_LABEL {
            get {
                return ResourceManager.GetString("RECORD_COUNT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка.
        /// </summary>
        internal static string rowToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("rowToolStripMenuItem.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действия.
        /// </summary>
        internal static string toolStripButtonAction_Text {
            get {
                return ResourceManager.GetString("toolStripButtonAction.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сбросить.
        /// </summary>
        internal static string toolStripButtonClearFilter_Text {
            get {
                return ResourceManager.GetString("toolStripButtonClearFilter.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить.
        /// </summary>
        internal static string toolStripButtonDelete_Text {
            get {
                return ResourceManager.GetString("toolStripButtonDelete.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Экспорт.
        /// </summary>
        internal static string toolStripButtonExportExcel_Text {
            get {
                return ResourceManager.GetString("toolStripButtonExportExcel.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый.
        /// </summary>
        internal static string toolStripButtonNew_Text {
            get {
                return ResourceManager.GetString("toolStripButtonNew.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыть.
        /// </summary>
        internal static string toolStripButtonOpen_Text {
            get {
                return ResourceManager.GetString("toolStripButtonOpen.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить.
        /// </summary>
        internal static string toolStripButtonRefresh_Text {
            get {
                return ResourceManager.GetString("toolStripButtonRefresh.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт.
        /// </summary>
        internal static string toolStripButtonReport_Text {
            get {
                return ResourceManager.GetString("toolStripButtonReport.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск.
        /// </summary>
        internal static string toolStripButtonSearch_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSearch.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назад.
        /// </summary>
        internal static string toolStripButtonSearchBack_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSearchBack.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Далее.
        /// </summary>
        internal static string toolStripButtonSearchNext_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSearchNext.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Установить.
        /// </summary>
        internal static string toolStripButtonSetFilter_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSetFilter.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки.
        /// </summary>
        internal static string toolStripButtonSettings_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSettings.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид.
        /// </summary>
        internal static string viewToolStripMenuItem_Text {
            get {
                return ResourceManager.GetString("viewToolStripMenuItem.Text", resourceCulture);
            }
        }
    }
}
