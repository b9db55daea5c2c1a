#pragma warning disable 1591

namespace BELLERIA.BLL.Objects.OBJECTTYPE.Resources {
    using System;
    
    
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
    public class FIELDFILTERITEM {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDFILTERITEM() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDFILTERITEM", typeof(FIELDFILTERITEM).Assembly);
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
        ///   Ищет локализованную строку, похожую на ЭЛЕМЕНТЫ ФИЛЬТРА.
        /// </summary>
        public static string FIELDFILTERITEM_Caption {
            get {
                return ResourceManager.GetString("FIELDFILTERITEM_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЭЛЕМЕНТЫ ФИЛЬТРА.
        /// </summary>
        public static string FIELDFILTERITEM_Description {
            get {
                return ResourceManager.GetString("FIELDFILTERITEM_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Порядок (может дублироваться) обработки элемента фильтра группы условий.
        /// </summary>
        public static string FIELD_Sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылается ия в обе стороны.
        /// </summary>
        public static string FIELD_StdLinkFields_Caption {
            get {
                return ResourceManager.GetString("FIELD_StdLinkFields_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да если есть обратная ссылка на сопряжение (межтабличное).
        /// </summary>
        public static string FIELD_StdLinkFields_Description {
            get {
                return ResourceManager.GetString("FIELD_StdLinkFields_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Столбец.
        /// </summary>
        public static string FIELD_ViewColumn_Caption {
            get {
                return ResourceManager.GetString("FIELD_ViewColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - если данный элемент условия является кэшированной колонкой (признак того, что и далее методы селектора в качестве первоисточника (приоритет) будут использовать данную колонку, с целью ускорения работ).
        /// </summary>
        public static string FIELD_ViewColumn_Description {
            get {
                return ResourceManager.GetString("FIELD_ViewColumn_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Целевое поле.
        /// </summary>
        public static string FIELD_DestinationField_Caption {
            get {
                return ResourceManager.GetString("FIELD_DestinationField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - если данная ссылка на поле укаывает в качестве цели.
        /// </summary>
        public static string FIELD_DestinationField_Description {
            get {
                return ResourceManager.GetString("FIELD_DestinationField_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условие.
        /// </summary>
        public static string FIELD_Condition_Caption {
            get {
                return ResourceManager.GetString("FIELD_Condition_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условие (логический знак) сравнения значения / таблицы / ссылки (в зависимости от значений других полей данного элемента).
        /// </summary>
        public static string FIELD_Condition_Description {
            get {
                return ResourceManager.GetString("FIELD_Condition_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на часть.
        /// </summary>
        public static string FIELD_PartRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_PartRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на часть составного типа (в случае если используется таблица из многотабличного типа).
        /// </summary>
        public static string FIELD_PartRef_Description {
            get {
                return ResourceManager.GetString("FIELD_PartRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле объекта.
        /// </summary>
        public static string FIELD_FieldRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_FieldRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на поле объекта в котором ведется поиск или фильтрация.
        /// </summary>
        public static string FIELD_FieldRef_Description {
            get {
                return ResourceManager.GetString("FIELD_FieldRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле хранилища ФД.
        /// </summary>
        public static string FIELD_STDPartFieldRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_STDPartFieldRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на поле хранилища в котором ведется поиск или фильтрация.
        /// </summary>
        public static string FIELD_STDPartFieldRef_Description {
            get {
                return ResourceManager.GetString("FIELD_STDPartFieldRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле записи ФД.
        /// </summary>
        public static string FIELD_STDDocumentField_Caption {
            get {
                return ResourceManager.GetString("FIELD_STDDocumentField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на поле таблицы записей ФД, являющихся прямыми атрибутами записи, в котором ведется поиск или фильтрация.
        /// </summary>
        public static string FIELD_STDDocumentField_Description {
            get {
                return ResourceManager.GetString("FIELD_STDDocumentField_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переменная окружения.
        /// </summary>
        public static string FIELD_EnvVariable_Caption {
            get {
                return ResourceManager.GetString("FIELD_EnvVariable_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переменная окружения или J-String конфигурация взамен значения (если задана - то выполняется данное конфигурируемое значение, в противном случае используется установленное в системе значение по умолчанию).
        /// </summary>
        public static string FIELD_EnvVariable_Description {
            get {
                return ResourceManager.GetString("FIELD_EnvVariable_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус.
        /// </summary>
        public static string FIELD_TheStatus_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheStatus_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус записи в котором ведется поиск или фильтрация (статус записи влияет на доступность просмотра только начальника и в случае, если статус равен - удалена).
        /// </summary>
        public static string FIELD_TheStatus_Description {
            get {
                return ResourceManager.GetString("FIELD_TheStatus_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сравниваемое значение.
        /// </summary>
        public static string FIELD_TXTValue_Caption {
            get {
                return ResourceManager.GetString("FIELD_TXTValue_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текстовое представление сравниваемого значения, таблицы или ссылки находящейся в полях SPICA_Field_Ref, SPICA_STDField_Ref, SPICA_STDPart_Ref.
        /// </summary>
        public static string FIELD_TXTValue_Description {
            get {
                return ResourceManager.GetString("FIELD_TXTValue_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтр по докуменру.
        /// </summary>
        public static string FIELD_IsByDocument_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsByDocument_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да если элемент фильтра указывает на документ.
        /// </summary>
        public static string FIELD_IsByDocument_Description {
            get {
                return ResourceManager.GetString("FIELD_IsByDocument_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По родителю.
        /// </summary>
        public static string FIELD_IsByParent_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsByParent_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - если доп. линейка фильтра устанавливается не до данного документа, а до раздела документооборота или справочника в котором он расположен.
        /// </summary>
        public static string FIELD_IsByParent_Description {
            get {
                return ResourceManager.GetString("FIELD_IsByParent_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По древу.
        /// </summary>
        public static string FIELD_IsByParentTree_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsByParentTree_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Да - если необходимо начать выборку с более высокого уровня древовидности.
        /// </summary>
        public static string FIELD_IsByParentTree_Description {
            get {
                return ResourceManager.GetString("FIELD_IsByParentTree_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Другая конфигурация.
        /// </summary>
        public static string FIELD_OtherXML_Caption {
            get {
                return ResourceManager.GetString("FIELD_OtherXML_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительная конфигурация данного элемента фильтра (например смещение от выбранного фильтра и т.п.).
        /// </summary>
        public static string FIELD_OtherXML_Description {
            get {
                return ResourceManager.GetString("FIELD_OtherXML_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string FIELD_Comment_Caption {
            get {
                return ResourceManager.GetString("FIELD_Comment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительная информация о данном элементе условия фильтра.
        /// </summary>
        public static string FIELD_Comment_Description {
            get {
                return ResourceManager.GetString("FIELD_Comment_Description", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
