namespace BELLERIA.Resources.FD.DLL.DataPrivider {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // при помощи такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления членов измените файл ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.DLL.DataPrivider.Resource", typeof(Resource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры .
        ///Все параметры внутренних функций не определены.
        /// </summary>
        public static string ERROR_EXECUTE_PROC_PARAMS_EMPTY {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAMS_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры .
        ///Все параметры внутренних функций не определены.
        /// </summary>
        public static string ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAMS_EMPTY_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FormDocument7
        /// </summary>
        public static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не достаточно прав текущего аккаунта для выполнения операции ({0})..
        /// </summary>
        public static string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_INSUFFICIENT_PERMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не достаточно прав текущего аккаунта для выполнения операции ({0})..
        /// </summary>
        public static string ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_INSUFFICIENT_PERMISSION_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка установки прав доступа {0}..
        /// </summary>
        public static string ERROR_ACCOUNT_PRERM_FAILED {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_PRERM_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка установки прав доступа {0}..
        /// </summary>
        public static string ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ACCOUNT_PRERM_FAILED_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В соединении с сервером отказано..
        /// </summary>
        public static string ERROR_CONNECT {
            get {
                return ResourceManager.GetString("ERROR_CONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В соединении с сервером отказано. Проверьте корректность настроек подключения
        ///
        ///
        ///
        ///{0}
        /// .
        /// </summary>
        public static string ERROR_CONNECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CONNECT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В БД уже присутствуют таблицы.
        /// </summary>
        public static string ERROR_DICTIONARY_PERSISTS {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_PERSISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скорей всего созданиe системного справочника не требуется. 
        ///Описание ошибки from InsertDictionary.
        /// </summary>
        public static string ERROR_DICTIONARY_PERSISTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DICTIONARY_PERSISTS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не существует документа ({0}).
        /// </summary>
        public static string ERROR_DOCUMENT_DOES_NOT_EXISTS {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_DOES_NOT_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ не найден ({0}). В связи с этим последующее действие (делейт, обновление) является бессмысленным.
        /// </summary>
        public static string ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_DOES_NOT_EXISTS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка доступа. Документ уже кем-то храниться.
        /// </summary>
        public static string ERROR_DOCUMENT_LOCKED_ANOTHER_USER {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_LOCKED_ANOTHER_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка доступа. Документ уже кем-то храниться.
        /// </summary>
        public static string ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENT_LOCKED_ANOTHER_USER_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры.
        /// </summary>
        public static string ERROR_EXECUTE_PROC {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры ({0}).
        /// </summary>
        public static string ERROR_EXECUTE_PROC_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры .
        /// </summary>
        public static string ERROR_EXECUTE_PROC_PARAM {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка выполнения процедуры . Параметры ({0}).
        /// </summary>
        public static string ERROR_EXECUTE_PROC_PARAM_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_EXECUTE_PROC_PARAM_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не достаточно прав для установки параметров .
        /// </summary>
        public static string ERROR_INSUFFICIENT_PERMISSION {
            get {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_PERMISSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не достаточно прав для установки параметров.
        /// </summary>
        public static string ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка функции IFormDocument.Object(int docId=0, int objType=0).
        /// </summary>
        public static string ERROR_NOT_DEFINED_OBJECTTYPE {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_OBJECTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определен тип объектов в методе IFormDocument.Object.
        /// </summary>
        public static string ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_OBJECTTYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определен тип строки при загрузке объекта из БД.
        /// </summary>
        public static string ERROR_NOT_DEFINED_ROWTYPE {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_ROWTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не определен тип строки при загрузке объекта из БД. Тип записи не является ни кэшируеммым, ни древообразным.
        /// </summary>
        public static string ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_ROWTYPE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект доступа (SecureObject) не определен для системного объекта (getSecureObject).
        /// </summary>
        public static string ERROR_NOT_DEFINED_SECURE_OBJECT {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_OBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект доступа (SecureObject) не определен для системного объекта (getSecureObject).
        ///В базе данных в системном справочнике (FD_ROWS) для данного объекта (DivID={0}) не определена ссылка на SecureObject таблице (FD_SECUREOBJECTS).
        /// </summary>
        public static string ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_OBJECT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект доступа (SecureSubject) не определен для системного объекта (getSecureSubject).
        /// </summary>
        public static string ERROR_NOT_DEFINED_SECURE_SUBJECT {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект доступа (SecureSubject) не определен для системного объекта (getSecureSubject).
        ///В базе данных в системном справочнике (FD_ROWS) для данного объекта (DivID={0}) не определена ссылка на SecureSubject таблице (FD_SECURESUBJECTS).
        /// </summary>
        public static string ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_NOT_DEFINED_SECURE_SUBJECT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка входных параметров.
        /// </summary>
        public static string ERROR_PARAMS {
            get {
                return ResourceManager.GetString("ERROR_PARAMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка входных параметров (проверьте корректность настроек подключения). {0}
        ///
        ///{1}
        ///
        ///{2}.
        /// </summary>
        public static string ERROR_PARAMS_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_PARAMS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка доступа. Строка уже кем-то храниться.
        /// </summary>
        public static string ERROR_ROW_LOCKED_ANOTHER_USER {
            get {
                return ResourceManager.GetString("ERROR_ROW_LOCKED_ANOTHER_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка доступа. Строка уже кем-то храниться.
        /// </summary>
        public static string ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_ROW_LOCKED_ANOTHER_USER_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В данный момент невозможно провести операцию (сессия закрыта).
        /// </summary>
        public static string ERROR_SESSION_CLOSED {
            get {
                return ResourceManager.GetString("ERROR_SESSION_CLOSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В данный момент невозможно провести операцию .
        ///
        ///Превышено время ожидания или сессия прервана Вашим сервер администратором;
        ///
        ///В этом случае подключитесь к серверу повтонро, либо обратитесь за тех. поддержкой..
        /// </summary>
        public static string ERROR_SESSION_CLOSED_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_SESSION_CLOSED_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка уникального ограничения.
        /// </summary>
        public static string ERROR_UNIQUE_CONSTRAINT {
            get {
                return ResourceManager.GetString("ERROR_UNIQUE_CONSTRAINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка уникального ограничения {0}. Возможно транзакция или документ уже сохранен..
        /// </summary>
        public static string ERROR_UNIQUE_CONSTRAINT_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNIQUE_CONSTRAINT_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск конструктора.
        /// </summary>
        public static string INFO_CONSTRUCTOR_RUN {
            get {
                return ResourceManager.GetString("INFO_CONSTRUCTOR_RUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Освобождение выделенных ресурсов.
        /// </summary>
        public static string INFO_DISPOSED {
            get {
                return ResourceManager.GetString("INFO_DISPOSED", resourceCulture);
            }
        }
    }
}
