#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.OBJECTTYPE.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените свой файл ResX и снова запустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FIELD {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELD() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELD", typeof(FIELD).Assembly);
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
        ///   Ищет локализованную строку, похожую на ОБЪЕКТ.
        /// </summary>
        public static string FIELD_Caption {
            get {
                return ResourceManager.GetString("FIELD_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ОБЪЕКТ.
        /// </summary>
        public static string FIELD_Description {
            get {
                return ResourceManager.GetString("FIELD_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядок.
        /// </summary>
        public static string FIELD_Sequence_Caption {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядок.
        /// </summary>
        public static string FIELD_Sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Caption {
            get {
                return ResourceManager.GetString("FIELD_Caption_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип данных.
        /// </summary>
        public static string FIELD_FieldType_Caption {
            get {
                return ResourceManager.GetString("FIELD_FieldType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип поля записи.
        /// </summary>
        public static string FIELD_FieldType_Description {
            get {
                return ResourceManager.GetString("FIELD_FieldType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Краткое описание.
        /// </summary>
        public static string FIELD_IsBrief_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsBrief_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак что данное поле используется при формировании краткого описания для записи.
        /// </summary>
        public static string FIELD_IsBrief_Description {
            get {
                return ResourceManager.GetString("FIELD_IsBrief_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обязательное.
        /// </summary>
        public static string FIELD_AllowNull_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowNull_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет - признак обязательности учстия данного поля записи при создании экземпляра записи.
        /// </summary>
        public static string FIELD_AllowNull_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowNull_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер.
        /// </summary>
        public static string FIELD_DataSize_Caption {
            get {
                return ResourceManager.GetString("FIELD_DataSize_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер данных в байтах (или длина строки символов) - только для символьных типов и ссылок.
        /// </summary>
        public static string FIELD_DataSize_Description {
            get {
                return ResourceManager.GetString("FIELD_DataSize_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип ссылки.
        /// </summary>
        public static string FIELD_RefToType_Caption {
            get {
                return ResourceManager.GetString("FIELD_RefToType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код типа ОБЪЕКТА на который строится ссылка (для полей записи ссылок).
        /// </summary>
        public static string FIELD_RefToType_Description {
            get {
                return ResourceManager.GetString("FIELD_RefToType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип передаваемой ссылки.
        /// </summary>
        public static string FIELD_RefToPart_Caption {
            get {
                return ResourceManager.GetString("FIELD_RefToPart_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код первой части ссылки на передаваемый ОБЪЕКТ.
        /// </summary>
        public static string FIELD_RefToPart_Description {
            get {
                return ResourceManager.GetString("FIELD_RefToPart_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылочный.
        /// </summary>
        public static string FIELD_InternalReference_Caption {
            get {
                return ResourceManager.GetString("FIELD_InternalReference_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - если данное поле ссылается на другую запись. (см. поле &quot;Код типа ОБЪЕКТА на который строится ссылка&quot;).
        /// </summary>
        public static string FIELD_InternalReference_Description {
            get {
                return ResourceManager.GetString("FIELD_InternalReference_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Только для ссылок.
        /// </summary>
        public static string FIELD_CreateRefOnly_Caption {
            get {
                return ResourceManager.GetString("FIELD_CreateRefOnly_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак того что данное поле предназначено только для создания ссылки (тоесть не хранит данные).
        /// </summary>
        public static string FIELD_CreateRefOnly_Description {
            get {
                return ResourceManager.GetString("FIELD_CreateRefOnly_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Авт. Номер.
        /// </summary>
        public static string FIELD_IsAutoNumber_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsAutoNumber_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет - автоматически присваиваемый порядковый номер данного поля в одноименной таблице при создании экземпляра записи.
        /// </summary>
        public static string FIELD_IsAutoNumber_Description {
            get {
                return ResourceManager.GetString("FIELD_IsAutoNumber_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нумератор.
        /// </summary>
        public static string FIELD_TheNumerator_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheNumerator_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон алгоритма для автоматического заполнения поля номера (специальными символами).
        /// </summary>
        public static string FIELD_TheNumerator_Description {
            get {
                return ResourceManager.GetString("FIELD_TheNumerator_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон автоматической нумерации.
        /// </summary>
        public static string FIELD_ZoneTemplate_Caption {
            get {
                return ResourceManager.GetString("FIELD_ZoneTemplate_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон алгоритма для автоматического заполнения поля номера (специальными символами).
        /// </summary>
        public static string FIELD_ZoneTemplate_Description {
            get {
                return ResourceManager.GetString("FIELD_ZoneTemplate_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле бегущий счетчик.
        /// </summary>
        public static string FIELD_NumberDateField_Caption {
            get {
                return ResourceManager.GetString("FIELD_NumberDateField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В данном поле записи хранится последний обсчитанный номер (только для полей у которых установлен автоматической присваиваемый порядковый номер и задан алгоритм [шаблон] присвоения).
        /// </summary>
        public static string FIELD_NumberDateField_Description {
            get {
                return ResourceManager.GetString("FIELD_NumberDateField_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string FIELD_TheComment_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительная(служебная) информация.
        /// </summary>
        public static string FIELD_TheComment_Description {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон формирования краткого описания.
        /// </summary>
        public static string FIELD_shablonBrief_Caption {
            get {
                return ResourceManager.GetString("FIELD_shablonBrief_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шаблон формирования краткого описания.
        /// </summary>
        public static string FIELD_shablonBrief_Description {
            get {
                return ResourceManager.GetString("FIELD_shablonBrief_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Только для чтения.
        /// </summary>
        public static string FIELD_UIReadOnly_Caption {
            get {
                return ResourceManager.GetString("FIELD_UIReadOnly_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак того что данное поле записи предназначено только для чтения при отображении в интерфейсе пользователя.
        /// </summary>
        public static string FIELD_UIReadOnly_Description {
            get {
                return ResourceManager.GetString("FIELD_UIReadOnly_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скрытое поле.
        /// </summary>
        public static string FIELD_IsHidden_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsHidden_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - признак того что данное поле записи будет отображением на экранных формах.
        /// </summary>
        public static string FIELD_IsHidden_Description {
            get {
                return ResourceManager.GetString("FIELD_IsHidden_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML конфигурация.
        /// </summary>
        public static string FIELD_XMLConfig_Caption {
            get {
                return ResourceManager.GetString("FIELD_XMLConfig_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание всех парамметров (свойств) данного поля записи в формате XML.
        /// </summary>
        public static string FIELD_XMLConfig_Description {
            get {
                return ResourceManager.GetString("FIELD_XMLConfig_Description", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
