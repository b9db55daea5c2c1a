namespace BELLERIA.Resources.FD.GeneratorGeneral {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.GeneratorGeneral.Resource", typeof(Resource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Ошибка генератора. Параметры TEMPLATE_ANRRIBUTE не найдены
        /// </summary>
        public static string TEMPLATE_ATRRIBUTE_NOTFOUND {
            get {
                return ResourceManager.GetString("TEMPLATE_ATRRIBUTE_NOTFOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Настройка атрибуте генератора.
        /// </summary>
        public static string FILEPROPCESS_ATT_GEN {
            get {
                return ResourceManager.GetString("FILEPROPCESS_ATT_GEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите имя файла или базы библиотек (.dll) для анализа методов создания документов расширенных классов.
        /// </summary>
        public static string PARAMETER_DLLS {
            get {
                return ResourceManager.GetString("PARAMETER_DLLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///SQL база данных не удалена или не создана.
        ///Каталог не найден ({0}).
        /// </summary>
        public static string ERROR_DIRECTORY_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_DIRECTORY_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Список шаблонов является не уникальным по имени файла.
        /// </summary>
        public static string ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILES_NONPERSISTCOLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановка генератора (путь к файлу \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORSTOP {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Старт удаление каталога (путь каталога \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORSTARTDELETEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTDELETEDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка компиляции (команда \&quot;{0}\&quot; приняла код завершения \&quot;{1}\&quot;)..
        /// </summary>
        public static string ERROR_COMPILE_FAILED {
            get {
                return ResourceManager.GetString("ERROR_COMPILE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Параметры файла шаблонов не существуют.
        /// </summary>
        public static string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATRRIBUTE_NOT_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор не имеет возможности произвести создание каталога (путь \&quot;{0}\&quot; будет перекрыт файлом).
        ///Генератора также необходимо указать папку для сохранения.
        /// </summary>
        public static string ERROR_CREATE_DIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_CREATE_DIR_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Список документов не задан.
        /// </summary>
        public static string ERROR_DOCUMENTS_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENTS_NOT_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Во время удаление каталога возникла ошибка ({0}).
        /// </summary>
        public static string ERROR_DELETEDIR {
            get {
                return ResourceManager.GetString("ERROR_DELETEDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Определение типа документа (вызов метода \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORGETDOCUMENTTYPENAME {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORGETDOCUMENTTYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Выходная папка  не задана..
        /// </summary>
        public static string ERROR_OUTDIR_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_OUTDIR_NOT_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор не имеет возможности произвести сохранение файлов.
        ///Генератора необходимо указать папку для сохранения (используя ключ &quot;/outdir=Путь к папке для сохранения файлов&quot;)..
        /// </summary>
        public static string ERROR_OUTDIR_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_OUTDIR_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Список документов не задан.
        /// </summary>
        public static string ERROR_DOCUMENTS_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DOCUMENTS_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конец создание файла (путь к файлу \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORSTARTCREATEFILEEND {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEFILEEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///У файла найден повторный атрибут {0} - (путь к файлу \&quot;{1}\&quot;)..
        /// </summary>
        public static string FILE_DUPLACATEATTRIBUTE {
            get {
                return ResourceManager.GetString("FILE_DUPLACATEATTRIBUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Не найден файл резекрной копии ({0}).
        /// </summary>
        public static string ERROR_NOTEXIST_BACKUP_FILE {
            get {
                return ResourceManager.GetString("ERROR_NOTEXIST_BACKUP_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора. Не загружены файлы с шаблонами....
        /// </summary>
        public static string ERROR_TEMPLATE_FILE {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Повторить {0}.
        /// </summary>
        public static string FILEPROPCESS_START_REPEAT {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_REPEAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Условие {0}.
        /// </summary>
        public static string FILEPROPCESS_START_COND {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_COND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление каталога (путь каталога \&quot;{0}\&quot;) завершено..
        /// </summary>
        public static string MESSAGE_GENERATORENDDELETEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORENDDELETEDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///{0}
        ///{1}
        ///{2}
        ///Во время удаления или создания базы данных сервером SQL была сгенерирована ошибка..
        /// </summary>
        public static string ERROR_SQL_RESTORE_DB {
            get {
                return ResourceManager.GetString("ERROR_SQL_RESTORE_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите путь к файлу шаблона.
        /// </summary>
        public static string PARAMETER_TEMPLATE_DIR {
            get {
                return ResourceManager.GetString("PARAMETER_TEMPLATE_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///В конфигурационном файле не указаны настройки для базы данных с ID({0}).
        /// </summary>
        public static string ERROR_SETTINGS_COLLECTION_NOENTRY {
            get {
                return ResourceManager.GetString("ERROR_SETTINGS_COLLECTION_NOENTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Укажите путь для сохранения созданного файла.
        /// </summary>
        public static string PARAMETER_OUT_DIR {
            get {
                return ResourceManager.GetString("PARAMETER_OUT_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Файл не найден ({0}).
        /// </summary>
        public static string ERROR_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Файл не создан, сохранение не возможно по причине не назначения выходного каталога..
        /// </summary>
        public static string ERROR_FILES_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_FILES_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ERROR_FILESNOTSET {
            get {
                return ResourceManager.GetString("ERROR_FILESNOTSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Не удалось произвести вход в БД, проверьте параметры доступа (используется логин \&quot;{0}\&quot;)..
        /// </summary>
        public static string ERROR_FD_LOGIN_FAILED {
            get {
                return ResourceManager.GetString("ERROR_FD_LOGIN_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Файл с шаблонами не существует.
        ///Генератора необходимо указать файл с шаблом (используя ключ &quot;/template_file=Путь к папке с шаблонами&quot;)..
        /// </summary>
        public static string ERROR_TEMPLATE_FILE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_FILE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Источник {0}.
        /// </summary>
        public static string FILEPROPCESS_SOURCE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_SOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Файл с шаблонами не существует.
        ///Генератора необходимо указать папку с шаблонами (используя ключ &quot;/template_dir=Путь к папке с шаблонами&quot;)..
        /// </summary>
        public static string ERROR_TEMPLATE_DIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_DIR_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора. Не указанны файлы с шаблонами.
        /// </summary>
        public static string ERROR_TEMPLATE_DIR {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_DIR", resourceCulture);
            }
        }
        
        public static string FILEPROPCESS_START_FILE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_FILE", resourceCulture);
            }
        }
        
        public static string FILEPROPCESS_REPEAT_PARAMS {
            get {
                return ResourceManager.GetString("FILEPROPCESS_REPEAT_PARAMS", resourceCulture);
            }
        }
        
        public static string ERROR_LOADTEMPLATEFILES {
            get {
                return ResourceManager.GetString("ERROR_LOADTEMPLATEFILES", resourceCulture);
            }
        }
        
        public static string FILEPROPCESS_REPEAT_SOURCE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_REPEAT_SOURCE", resourceCulture);
            }
        }
        
        public static string MESSAGE_GENERATORSTARTCREATEFILE {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обработка файла (путь к файлу \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORSTARTPREPAREFILE {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTPREPAREFILE", resourceCulture);
            }
        }
        
        public static string MESSAGE_GENERATORSTART {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTART", resourceCulture);
            }
        }
        
        public static string MESSAGE_GENERATORGETDOCUMENTCOLLECTION {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORGETDOCUMENTCOLLECTION", resourceCulture);
            }
        }
        
        public static string MESSAGE_GENERATORSTARTCREATEDIR {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTCREATEDIR", resourceCulture);
            }
        }
        
        public static string ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_DIRECTORY_NOT_FOUND_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ERROR_FILES_NOT_SET {
            get {
                return ResourceManager.GetString("ERROR_FILES_NOT_SET", resourceCulture);
            }
        }
        
        public static string GENERATOR_DEFAULTNAME {
            get {
                return ResourceManager.GetString("GENERATOR_DEFAULTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Имя файла {0}.
        /// </summary>
        public static string FILEPROPCESS_FILE_PARAMS {
            get {
                return ResourceManager.GetString("FILEPROPCESS_FILE_PARAMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Ошибка генератора. Не поддерживаемый тип узла, основной поток не является List&lt;IPieceCollection&gt;.
        /// </summary>
        public static string ERROR_SOURCENOT_IPIECECOLLECTION {
            get {
                return ResourceManager.GetString("ERROR_SOURCENOT_IPIECECOLLECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Атрибуты {&quot;{0}&quot;}.
        /// </summary>
        public static string FILEPROPCESS_START_ATT {
            get {
                return ResourceManager.GetString("FILEPROPCESS_START_ATT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Определение имени типа документа (вызов метода \&quot;{0}\&quot;)....
        /// </summary>
        public static string MESSAGE_GENERATORSTARTDOCUMENTTYPENAME {
            get {
                return ResourceManager.GetString("MESSAGE_GENERATORSTARTDOCUMENTTYPENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Во время создания каталога возникла ошибка ({0}).
        /// </summary>
        public static string ERROR_CREATEDIR {
            get {
                return ResourceManager.GetString("ERROR_CREATEDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///{0}
        ///{1}
        ///Произошла ошибка при обращении к локальной файловой системе..
        /// </summary>
        public static string ERROR_FILE_SYSTEM_IO_FAILED {
            get {
                return ResourceManager.GetString("ERROR_FILE_SYSTEM_IO_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Выполнить пока {0}.
        /// </summary>
        public static string FILEPROPCESS_WHILE {
            get {
                return ResourceManager.GetString("FILEPROPCESS_WHILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///В процессе выполнения генератора не удалось создать каталог (путь каталога \&quot;{0}\&quot;)..
        /// </summary>
        public static string ERROR_CREATE_DIR {
            get {
                return ResourceManager.GetString("ERROR_CREATE_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задание генератором  пути к файлу ({0}) не существует.
        ///Генератора необходимо указать файл с шаблонами (используя ключ &quot;/template_file=Имя файла с шаблонами&quot;)..
        /// </summary>
        public static string ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATTRIBUTE_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Неизвестная ошибка с класса  Не определен (сообщение \&quot;{0}\\\r\\\n      {1}\\\r\\\n\&quot;)..
        /// </summary>
        public static string ERROR_UNKNOWN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///{0}
        ///{1}
        ///{2}
        ///Список шаблонов является не уникальным по имени файла..
        /// </summary>
        public static string ERROR_SQL_DROP_DB {
            get {
                return ResourceManager.GetString("ERROR_SQL_DROP_DB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Файл с шаблонами не удался на SQL сервере установить подключение (Ошибка).
        /// </summary>
        public static string ERROR_SQL_CONNECT_FAILED {
            get {
                return ResourceManager.GetString("ERROR_SQL_CONNECT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Последовательность атрибутов ({&quot;{0}&quot;}) не является правильной для аргумента.
        /// </summary>
        public static string TEMPLATE_ATRRIBUTES_WRONG {
            get {
                return ResourceManager.GetString("TEMPLATE_ATRRIBUTES_WRONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора. Не указаны атрибуты у файла шаблона.
        /// </summary>
        public static string ERROR_TEMPLATE_ATTRIBUTE {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATTRIBUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Параметры файла шаблонов не существуют.
        ///Атрибутами шаблона являются первые служебные цифровые символы шаблона. Данные атрибуты не задействованы.
        ///Пример: 006+0045-+0+00060-00 (параметры для рисунка печати площадью 60 мм2  печати в формате А4).
        /// </summary>
        public static string ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_ATRRIBUTE_NOT_SET_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Неправильный параметр генератора «{0}»..
        /// </summary>
        public static string ERROR_PARAMETER {
            get {
                return ResourceManager.GetString("ERROR_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор файлов на C# для FORMDOCUMENT третьего поколения.
        /// </summary>
        public static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка генератора.
        ///Неизвестная ошибка (сообщение \&quot;{0}\\\r\\\n      {1}\\\r\\\n\&quot;)..
        /// </summary>
        public static string ERROR_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN", resourceCulture);
            }
        }
        
        public static string ERROR_DIR {
            get {
                return ResourceManager.GetString("ERROR_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор. Перебрать {0}.
        /// </summary>
        public static string FILEPROPCESS_BLOCK {
            get {
                return ResourceManager.GetString("FILEPROPCESS_BLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PieceName невпорядочен (не определен) значение некоторых узелов..
        /// </summary>
        public static string MESSAGE_PIECENAMENOTSET {
            get {
                return ResourceManager.GetString("MESSAGE_PIECENAMENOTSET", resourceCulture);
            }
        }
    }
}
