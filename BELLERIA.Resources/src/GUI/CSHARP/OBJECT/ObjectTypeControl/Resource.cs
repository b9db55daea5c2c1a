namespace BELLERIA.Resources.FD.GUI.CSHARP.OBJECT.ObjectTypeControl {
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
        /// The manager is created on first access to ResourceManager and then kept for the life of
        /// the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// A null value leaves culture choice to the calling thread's CurrentUICulture at each
        /// lookup.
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
                // There is no lock here. A concurrent first read can create two managers, and the
                // last assignment is the one that is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This base name has to track the namespace and folder of the .resx file. If
                    // it drifts, every lookup in this class returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.GUI.CSHARP.OBJECT.ObjectTypeControl.Resource", typeof(Resource).Assembly);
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
        ///   Поиск локализованной строки, похожей на Удалить объект.
        /// </summary>
        public static string toolStripButtonDelete_Text {
            get {
                // Designer keys use the form "control.Text". The property name changes the dot to
                // an underscore, but the key keeps the dot.
                return ResourceManager.GetString("toolStripButtonDelete.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Документ.
        /// </summary>
        public static string tabPageDocument_Text {
            get {
                return ResourceManager.GetString("tabPageDocument.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Свойства.
        /// </summary>
        public static string toolStripButtonProperty_Text {
            get {
                return ResourceManager.GetString("toolStripButtonProperty.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Отчет.
        /// </summary>
        public static string toolStripButtonReport_Text {
            get {
                return ResourceManager.GetString("toolStripButtonReport.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Объекты модели.
        /// </summary>
        public static string this_Text {
            get {
                // The "$this" prefix is the designer key for the form or control itself. The "$"
                // cannot appear in an identifier, which is why the property is named this_Text.
                return ResourceManager.GetString("$this.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Закрыть окно.
        /// </summary>
        public static string toolStripButtonClose_Text {
            get {
                return ResourceManager.GetString("toolStripButtonClose.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на ПОДОЖДИТЕ, ИДЕТ ЗАГРУЗКА ДАННЫХ....
        /// </summary>
        public static string labelLoading_Text {
            get {
                // GetString returns null for a missing key, so a label bound to this value would
                // show nothing rather than the key name.
                return ResourceManager.GetString("labelLoading.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на XML.
        /// </summary>
        public static string toolStripButtonXMLExport_Text {
            get {
                return ResourceManager.GetString("toolStripButtonXMLExport.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Управление доступом.
        /// </summary>
        public static string toolStripButtonSecure_Text {
            get {
                return ResourceManager.GetString("toolStripButtonSecure.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Xls.
        /// </summary>
        public static string toolStripButtonExportExcel_Text {
            get {
                return ResourceManager.GetString("toolStripButtonExportExcel.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Word.
        /// </summary>
        public static string toolStripButtonExportWord_Text {
            get {
                return ResourceManager.GetString("toolStripButtonExportWord.Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Имя.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_NAME {
            get {
                // Column-caption keys take the form "VIEW.COLUMN". The prefix chooses between the
                // ROWVIEW and DOCUMENTVIEW sets, so the same column name can have a different
                // caption in each view.
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Описание.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Статус.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_STATUS_NAME {
            get {
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_STATUS_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Краткое описание записи.
        /// </summary>
        public static string ROWVIEW_ROW_BRIEF_PRIMARY {
            get {
                return ResourceManager.GetString("ROWVIEW.ROW_BRIEF_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Создано.
        /// </summary>
        public static string ROWVIEW_ROW_CREATED {
            get {
                return ResourceManager.GetString("ROWVIEW.ROW_CREATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Обновлено.
        /// </summary>
        public static string ROWVIEW_ROW_CHANGED {
            get {
                return ResourceManager.GetString("ROWVIEW.ROW_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на ИД документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_ID {
            get {
                // DOCUMENTVIEW and ROWVIEW both define a DOCUMENT_ID key. They are separate
                // entries, so changing one caption does not change the other.
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Описание документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_DESCRIPTION {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Вид документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_TYPENAME {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_TYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид блокировки пользователя.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_LOCKUSERID {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Имя пользователя блокировки.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_LOCKUSERNAME {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_LOCKUSERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид сессии блокировки.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_LOCKSESSIONID {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_LOCKSESSIONID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Дата создания документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_CREATED {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_CREATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Дата обновления документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_CHANGED {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_CHANGED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Код типа родительского объекта.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_OWNER_DTN {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DTN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид родительского документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_OWNER_DOCUMENTID {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_DOCUMENTID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Подтип родительского документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_OWNER_PART {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид родительской записи.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_OWNER_ROWID {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_OWNER_ROWID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид статуса документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_STATUSID {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_STATUSID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Статус документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_STATUS {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Архивация.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_ARCHIVED {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_ARCHIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид документа.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_ID {
            get {
                // This is the ROWVIEW counterpart of DOCUMENTVIEW.DOCUMENT_ID, and it is kept as a
                // separate resource entry.
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Описание документа.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_TYPENAME {
            get {
                // The key ends in TYPENAME, while its stored text is the same as
                // DOCUMENTVIEW.DOCUMENT_DESCRIPTION. The lookup depends only on the key.
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_TYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид статуса документа.
        /// </summary>
        public static string ROWVIEW_DOCUMENT_STATUSID {
            get {
                return ResourceManager.GetString("ROWVIEW.DOCUMENT_STATUSID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Ид записи.
        /// </summary>
        public static string ROWVIEW_ROW_ID_PRIMARY {
            get {
                return ResourceManager.GetString("ROWVIEW.ROW_ID_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Тип записи.
        /// </summary>
        public static string ROWVIEW_ROW_TYPENAME_PRIMARY {
            get {
                return ResourceManager.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Имя документа.
        /// </summary>
        public static string DOCUMENTVIEW_DOCUMENT_NAME {
            get {
                return ResourceManager.GetString("DOCUMENTVIEW.DOCUMENT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на При запуске технической учетной записи возникла ошибка. Обратитесь к Администратору приложения. .
        /// </summary>
        public static string MsgError_RDMS_TechnicalLogin {
            get {
                // The stored text ends with a trailing space. A caller that appends details after
                // it gets separation without adding its own space.
                return ResourceManager.GetString("MsgError_RDMS_TechnicalLogin", resourceCulture);
            }
        }
    }
}
