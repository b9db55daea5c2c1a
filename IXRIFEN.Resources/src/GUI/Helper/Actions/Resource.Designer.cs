namespace IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRIFEN.Resources.IXRIFEN.GUI.Helper.Actions.Resource", typeof(Resource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Удалить пользователя.
        /// </summary>
        public static string MEIGUIAction_DeleteDRAROLIOUser_Qest {
            get {
                return ResourceManager.GetString("MEIGUIAction_DeleteDRAROLIOUser_Qest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пользователь для DRAROLIO.
        /// </summary>
        public static string MEIGUIAction_AddDRAROLIOUser_Caption {
            get {
                return ResourceManager.GetString("MEIGUIAction_AddDRAROLIOUser_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_AddDRAROLIOUser_ico {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_AddDRAROLIOUser.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Sett2Rcd.cr2db.
        /// </summary>
        public static string MEIGUIActionOneReport2DBF_NAME {
            get {
                return ResourceManager.GetString("MEIGUIActionOneReport2DBF_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчет в cr2db.
        /// </summary>
        public static string MEIGUIActionOneReport2DBF_Caption {
            get {
                return ResourceManager.GetString("MEIGUIActionOneReport2DBF_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIActionOneReport2DBF_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIActionOneReport2DBF_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Реквизиты расчетов.
        /// </summary>
        public static string MEIGUIAction_ReportDefRowNumer_Caption {
            get {
                return ResourceManager.GetString("MEIGUIAction_ReportDefRowNumer_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на NITReport.Definition.
        /// </summary>
        public static string MEIGUIAction_ReportDefRowNumer_Name {
            get {
                return ResourceManager.GetString("MEIGUIAction_ReportDefRowNumer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_ReportDefRowNumer_ICO {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_ReportDefRowNumer_ICO", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчетная строка.
        /// </summary>
        public static string MEIGUIAction_ReportDefRowNumer_INFO {
            get {
                return ResourceManager.GetString("MEIGUIAction_ReportDefRowNumer_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Set2Rcd.cr2db.
        /// </summary>
        public static string MEIGUIActionSetReport2DBF_NAME {
            get {
                return ResourceManager.GetString("MEIGUIActionSetReport2DBF_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIActionSetReport2DBF_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIActionSetReport2DBF_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подотчеты.
        /// </summary>
        public static string MEIGUIAction_CreateSubReports_Name {
            get {
                return ResourceManager.GetString("MEIGUIAction_CreateSubReports_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подотчеты.
        /// </summary>
        public static string MEIGUIAction_CreateSubReports_Caption {
            get {
                return ResourceManager.GetString("MEIGUIAction_CreateSubReports_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_CreateSubReports_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_CreateSubReports_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не надо.
        /// </summary>
        public static string MEIGUIAction_CreateSubReports_NOTNEEDS {
            get {
                return ResourceManager.GetString("MEIGUIAction_CreateSubReports_NOTNEEDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Суммирование.
        /// </summary>
        public static string MEIGUIAction_SumSubReports_Name {
            get {
                return ResourceManager.GetString("MEIGUIAction_SumSubReports_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Суммирование.
        /// </summary>
        public static string MEIGUIAction_SumSubReports_Caption {
            get {
                return ResourceManager.GetString("MEIGUIAction_SumSubReports_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_SumSubReports_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_SumSubReports_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сохранить в JSON*.
        /// </summary>
        public static string DebugMEIGUIAction_Save2JSON_CAPTION {
            get {
                return ResourceManager.GetString("DebugMEIGUIAction_Save2JSON_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon DebugMEIGUIAction_Save2JSON_ICON {
            get {
                object obj = ResourceManager.GetObject("DebugMEIGUIAction_Save2JSON_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на IXRIFEN, справка.
        /// </summary>
        public static string MEIGUIAction_Spravka_NAME {
            get {
                return ResourceManager.GetString("MEIGUIAction_Spravka_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_Spravka_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_Spravka_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на MultiQuery.
        /// </summary>
        public static string MEIGUIAction_Spravka_MULTIROWS {
            get {
                return ResourceManager.GetString("MEIGUIAction_Spravka_MULTIROWS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Копируем пользователей для новых DRAROLIO*.
        /// </summary>
        public static string MEIGUIAction_DRAROLIOUsersCopy_CAPTION {
            get {
                return ResourceManager.GetString("MEIGUIAction_DRAROLIOUsersCopy_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_DRAROLIOUsersCopy_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_DRAROLIOUsersCopy_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгружаем правила и формулы*.
        /// </summary>
        public static string MEIGUIAction_RuleFormulaUpload_CAPTION {
            get {
                return ResourceManager.GetString("MEIGUIAction_RuleFormulaUpload_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon MEIGUIAction_RuleFormulaUpload_ICON {
            get {
                object obj = ResourceManager.GetObject("MEIGUIAction_RuleFormulaUpload_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция не применима, расчет не открыт*.
        /// </summary>
        public static string MEIGUIAction_RuleFormulaUpload_ERROR_NOT_OPENED {
            get {
                return ResourceManager.GetString("MEIGUIAction_RuleFormulaUpload_ERROR_NOT_OPENED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Процесс*.
        /// </summary>
        public static string MEIGUIAction_RuleFormulaUpload_PROCESS {
            get {
                return ResourceManager.GetString("MEIGUIAction_RuleFormulaUpload_PROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет ни одного правила для выгрузки.
        /// </summary>
        public static string MEIGUIAction_RuleFormulaUpload_NORULES {
            get {
                return ResourceManager.GetString("MEIGUIAction_RuleFormulaUpload_NORULES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перестроение НИТ(Cash).
        /// </summary>
        public static string NITRebuild_NAME {
            get {
                return ResourceManager.GetString("NITRebuild_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon NITRebuild_ICON {
            get {
                object obj = ResourceManager.GetObject("NITRebuild_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предыдущий расчет НИТ не определен!.
        /// </summary>
        public static string NITRebuild_NO_PREVIOUSE {
            get {
                return ResourceManager.GetString("NITRebuild_NO_PREVIOUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перестроение НИТ(Cash)*.
        /// </summary>
        public static string NITRebuild_INFORMER {
            get {
                return ResourceManager.GetString("NITRebuild_INFORMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обнаружен учет изменений против назначения МИО.&lt;&lt;EOL&gt;&gt;Для корректировки нужно обновить НИТ!.
        /// </summary>
        public static string MEIGUIAction_NITChanged_NEEDREBUILD {
            get {
                return ResourceManager.GetString("MEIGUIAction_NITChanged_NEEDREBUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить МТД и НИТ(Cash).
        /// </summary>
        public static string MEIGUIAction_NITChanged_UpdateTables {
            get {
                return ResourceManager.GetString("MEIGUIAction_NITChanged_UpdateTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перестроение МТД.
        /// </summary>
        public static string MTDRebuild_INFORMER {
            get {
                return ResourceManager.GetString("MTDRebuild_INFORMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованный ресурс типа System.Drawing.Icon, похожий на (Значок).
        /// </summary>
        public static System.Drawing.Icon ReportControl_ICON {
            get {
                object obj = ResourceManager.GetObject("ReportControl_ICON", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль ошибок.
        /// </summary>
        public static string ReportControl_NAME {
            get {
                return ResourceManager.GetString("ReportControl_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отказ проведения контролей.
        /// </summary>
        public static string MEIGUIAction_DRAROLIOControlesFailure_CAPTION {
            get {
                return ResourceManager.GetString("MEIGUIAction_DRAROLIOControlesFailure_CAPTION", resourceCulture);
            }
        }
        
        public static string MEIGUIAction_SearchLinked_Name {
            get {
                return ResourceManager.GetString("MEIGUIAction_SearchLinked_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сравнить с настоящей связкой.
        /// </summary>
        public static string MEIGUIAction_Was2NowLinked_CAPTION {
            get {
                return ResourceManager.GetString("MEIGUIAction_Was2NowLinked_CAPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сравнить связку DBF – Excel.
        /// </summary>
        public static string MEIGUIAction_Was2NowFromExcel_CAPTION {
            get {
                return ResourceManager.GetString("MEIGUIAction_Was2NowFromExcel_CAPTION", resourceCulture);
            }
        }
    }
}
