namespace IXRIFEN.Resources.IXRIFEN.Report.Helper {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRIFEN.Resources.IXRIFEN.Report.Helper.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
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
        ///   Ищет локализованную строку, похожую на Копия.
        /// </summary>
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap AppImage_jpg {
            get {
                object obj = ResourceManager.GetObject("AppImage.jpg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить отчёты для заполнения.
        /// </summary>
        public static string ARC_FAILED_GET_SREPORTS {
            get {
                return ResourceManager.GetString("ARC_FAILED_GET_SREPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет отчётов для заполнения.
        /// </summary>
        public static string ARC_NO_SREPORTS {
            get {
                return ResourceManager.GetString("ARC_NO_SREPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получаем параметры заполняемой отчётной формы {0}. Ответственный {1}. Расчетный период {2}..
        /// </summary>
        public static string ARC_GET_REPORT_INFO {
            get {
                return ResourceManager.GetString("ARC_GET_REPORT_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ответственный за заполнение отчётной формы {0} - DRAROLIO = null. Нечего заполнять..
        /// </summary>
        public static string ARC_WARNING_CANNOT_GET_REPORT {
            get {
                return ResourceManager.GetString("ARC_WARNING_CANNOT_GET_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение. В справочнике МУП {0} запись ссылки на отчёт равна null. Пропускаем запись..
        /// </summary>
        public static string ARC_WARNING_EMPTY_REF {
            get {
                return ResourceManager.GetString("ARC_WARNING_EMPTY_REF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МУП {0}. Загружен.
        /// </summary>
        public static string ARC_LOADED_DRAROLIO {
            get {
                return ResourceManager.GetString("ARC_LOADED_DRAROLIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МУП {0}. Отчёт ссылка = null и нет в списке окончания инциализации. Пропускаем..
        /// </summary>
        public static string ARC_REPORT_NOT_NEEDED {
            get {
                return ResourceManager.GetString("ARC_REPORT_NOT_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МУП {0}. Отчёт ссылка = null и нет в списке окончания инциализации. Создаём отчёт..
        /// </summary>
        public static string ARC_REPORT_NEEDED {
            get {
                return ResourceManager.GetString("ARC_REPORT_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МУП {0}. Создавать мало смысла. Просто добавляем в БД..
        /// </summary>
        public static string ARC_REPORT4DRAROLIO_PERSISTS {
            get {
                return ResourceManager.GetString("ARC_REPORT4DRAROLIO_PERSISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МУП {0}. Оправляем создавать отчёт на XChange..
        /// </summary>
        public static string ARC_REPORT4DRAROLIO_CREATE {
            get {
                return ResourceManager.GetString("ARC_REPORT4DRAROLIO_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отправляем уведомление на почту {0}..
        /// </summary>
        public static string ARC_SEND_MAIL {
            get {
                return ResourceManager.GetString("ARC_SEND_MAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчётная форма в статусе ЗАРЕГИСТРИРОВАНА..
        /// </summary>
        public static string ARC_REPORT_CREATED {
            get {
                return ResourceManager.GetString("ARC_REPORT_CREATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Готово.
        /// </summary>
        public static string ARC_DONE {
            get {
                return ResourceManager.GetString("ARC_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на {0} - Отчётная форма создана.
        /// </summary>
        public static string ARC_REPORT_LOG_CREATE {
            get {
                return ResourceManager.GetString("ARC_REPORT_LOG_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подготавливаем объект шаблона для заполнения справочника.
        /// </summary>
        public static string SRC_ADD_SUBREPORT {
            get {
                return ResourceManager.GetString("SRC_ADD_SUBREPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подготавливаем файл обработки.
        /// </summary>
        public static string SPR_PREPARE_FILE {
            get {
                return ResourceManager.GetString("SPR_PREPARE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обработка отчёта: {0} - {1}..
        /// </summary>
        public static string SPR_PROCESS_REPORT {
            get {
                return ResourceManager.GetString("SPR_PROCESS_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получаем данные за {0}-{1}..
        /// </summary>
        public static string SPR_PROCESS_PERIOD {
            get {
                return ResourceManager.GetString("SPR_PROCESS_PERIOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавляем данные для МУП {0}, отчёт ({1} - {2})..
        /// </summary>
        public static string SPR_DRAROLIO_ADD {
            get {
                return ResourceManager.GetString("SPR_DRAROLIO_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N{0} - {1} для МУП {2}. Отчёт не был создан для данной организации. Пропускаем..
        /// </summary>
        public static string SPR_REPORT_NOT_EXISTS {
            get {
                return ResourceManager.GetString("SPR_REPORT_NOT_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N{0} - {1} для МУП {2}. Отчёт в статусе {3}. Пропускаем..
        /// </summary>
        public static string SPR_REPORT_PROCESS {
            get {
                return ResourceManager.GetString("SPR_REPORT_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Получаем лист значений для периода {0}-{1}..
        /// </summary>
        public static string SPR_TEMPLATE_YEARS {
            get {
                return ResourceManager.GetString("SPR_TEMPLATE_YEARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчётная форма.
        /// </summary>
        public static string SEP_TEMPLATE_REPORT {
            get {
                return ResourceManager.GetString("SEP_TEMPLATE_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблица.
        /// </summary>
        public static string SEP_TEMPLATE_TABLE {
            get {
                return ResourceManager.GetString("SEP_TEMPLATE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лист значений.
        /// </summary>
        public static string SEP_TEMPLATE_SET {
            get {
                return ResourceManager.GetString("SEP_TEMPLATE_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строки.
        /// </summary>
        public static string SPR_TEMPLATE_ROW {
            get {
                return ResourceManager.GetString("SPR_TEMPLATE_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовки.
        /// </summary>
        public static string SPR_TEMPLATE_HEADER {
            get {
                return ResourceManager.GetString("SPR_TEMPLATE_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код МУП.
        /// </summary>
        public static string SPR_HEADERNAME_MCFCODE {
            get {
                return ResourceManager.GetString("SPR_HEADERNAME_MCFCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код МУП.
        /// </summary>
        public static string SPR_HEADERNAME_DRAROLIO {
            get {
                return ResourceManager.GetString("SPR_HEADERNAME_DRAROLIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Итого:.
        /// </summary>
        public static string SPR_FOOTER_ITOGO {
            get {
                return ResourceManager.GetString("SPR_FOOTER_ITOGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кол-во Организаций:.
        /// </summary>
        public static string SPR_FOOTER_MCFCOUNT {
            get {
                return ResourceManager.GetString("SPR_FOOTER_MCFCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Итого.
        /// </summary>
        public static string SpravkaUnloader_DRAROLIO_ITOGO {
            get {
                return ResourceManager.GetString("SpravkaUnloader_DRAROLIO_ITOGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Определены МУПы.
        /// </summary>
        public static string CreateReportsByTemlate_NOMCFS {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_NOMCFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт с кодом &quot;{0}&quot; с год={1} с полугодием={2} с округом={3} с прошлыми периодами={4} и без академических часов уже существует. Код МУП {5}.
        /// </summary>
        public static string CreateReportsByTemlate_ReportExists {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_ReportExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт с кодом &quot;{0}&quot; с годом={1} с полугодием={2} с округом={3} с прошлыми периодами={4} и без академических часов не существует. Код МУП {5}.
        /// </summary>
        public static string CreateReportsByTemlate_ReportNonExists {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_ReportNonExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт с кодом &quot;{0}&quot; и  с годом={1} с полугодием={2} с округом={3} с прошлыми периодами={4} и без академических часов имеет статус {5} и поэтому обрабатываться не будет. Код МУП {6}.
        /// </summary>
        public static string CreateReportsByTemlate_ReportExistsProcess {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_ReportExistsProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Готово.
        /// </summary>
        public static string CreateReportsByTemlate_Done {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подготовка данных для начала обработки. Close Book.
        /// </summary>
        public static string CreateReportsByTemlate_Prepare {
            get {
                return ResourceManager.GetString("CreateReportsByTemlate_Prepare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблицы.
        /// </summary>
        public static string EXCEL_METHODICS_H_TABLE {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строки.
        /// </summary>
        public static string EXCEL_METHODICS_H_ROW {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовки.
        /// </summary>
        public static string EXCEL_METHODICS_H_HEADER {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наборы значений.
        /// </summary>
        public static string EXCEL_METHODICS_H_SET {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Субъекты РФ.
        /// </summary>
        public static string EXCEL_METHODICS_H_SUBJ {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_SUBJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Типы Организаций.
        /// </summary>
        public static string EXCEL_METHODICS_H_TYPE {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Методика.
        /// </summary>
        public static string EXCEL_METHODICS_H_METHODICS {
            get {
                return ResourceManager.GetString("EXCEL_METHODICS_H_METHODICS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Готово.
        /// </summary>
        public static string DONE {
            get {
                return ResourceManager.GetString("DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пусто.
        /// </summary>
        public static string EMPTY {
            get {
                return ResourceManager.GetString("EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет данных о заполнении первичной информации. (MUP={0}).
        /// </summary>
        public static string ERROR_FIRST_REPORT {
            get {
                return ResourceManager.GetString("ERROR_FIRST_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не найден анализируемый отчёт. &quot;{0}&quot;.
        /// </summary>
        public static string ERROR_NO_PIECE {
            get {
                return ResourceManager.GetString("ERROR_NO_PIECE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет отчётов для анализа.
        /// </summary>
        public static string ERROR_NO_REPORTS {
            get {
                return ResourceManager.GetString("ERROR_NO_REPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет таблиц для анализа.
        /// </summary>
        public static string ERROR_NO_TABLE {
            get {
                return ResourceManager.GetString("ERROR_NO_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Template = null..
        /// </summary>
        public static string ERROR_TEMPLATE_NULL {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_NULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Анализируем отчёт {0}..
        /// </summary>
        public static string READREPORT {
            get {
                return ResourceManager.GetString("READREPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формируем единицы выполнения: РАСС.
        /// </summary>
        public static string REPORT_RULES {
            get {
                return ResourceManager.GetString("REPORT_RULES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подготовка внутреннего объекта Отчёт.
        /// </summary>
        public static string PREPARE {
            get {
                return ResourceManager.GetString("PREPARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таблица.
        /// </summary>
        public static string EXCEL_FORMULA_H_TABLE {
            get {
                return ResourceManager.GetString("EXCEL_FORMULA_H_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка.
        /// </summary>
        public static string EXCEL_FORMULA_H_ROW {
            get {
                return ResourceManager.GetString("EXCEL_FORMULA_H_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Столбец.
        /// </summary>
        public static string EXCEL_FORMULA_H_HEADER {
            get {
                return ResourceManager.GetString("EXCEL_FORMULA_H_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формула.
        /// </summary>
        public static string EXCEL_FORMULA_H_FORMULA {
            get {
                return ResourceManager.GetString("EXCEL_FORMULA_H_FORMULA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string EXCEL_FORMULA_H_NAME {
            get {
                return ResourceManager.GetString("EXCEL_FORMULA_H_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль.
        /// </summary>
        public static string EXCEL_CONTROLE_NAME {
            get {
                return ResourceManager.GetString("EXCEL_CONTROLE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на НомКонВКнОтч.
        /// </summary>
        public static string EXCEL_CONTROLE_NUMBER {
            get {
                return ResourceManager.GetString("EXCEL_CONTROLE_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЛевоеВыражение.
        /// </summary>
        public static string EXCEL_CONTROLE_LEFT {
            get {
                return ResourceManager.GetString("EXCEL_CONTROLE_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОператорСравнения.
        /// </summary>
        public static string EXCEL_CONTROLE_OPERATOR {
            get {
                return ResourceManager.GetString("EXCEL_CONTROLE_OPERATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ПравоеВыражение.
        /// </summary>
        public static string EXCEL_CONTROLE_RIGHT {
            get {
                return ResourceManager.GetString("EXCEL_CONTROLE_RIGHT", resourceCulture);
            }
        }
    }
}
