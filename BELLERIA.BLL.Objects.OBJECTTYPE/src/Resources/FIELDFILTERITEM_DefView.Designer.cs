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
    public class FIELDFILTERITEM_DefView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDFILTERITEM_DefView() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDFILTERITEM_DefView", typeof(FIELDFILTERITEM_DefView).Assembly);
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
        ///   Ищет локализованную строку, похожую на Порядок.
        /// </summary>
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылается ия в обе стороны.
        /// </summary>
        public static string StdLinkFields {
            get {
                return ResourceManager.GetString("StdLinkFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Столбец.
        /// </summary>
        public static string ViewColumn {
            get {
                return ResourceManager.GetString("ViewColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Целевое поле.
        /// </summary>
        public static string DestinationField {
            get {
                return ResourceManager.GetString("DestinationField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условие.
        /// </summary>
        public static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на часть.
        /// </summary>
        public static string PartRef {
            get {
                return ResourceManager.GetString("PartRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле объекта.
        /// </summary>
        public static string FieldRef {
            get {
                return ResourceManager.GetString("FieldRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле хранилища ФД.
        /// </summary>
        public static string STDPartFieldRef {
            get {
                return ResourceManager.GetString("STDPartFieldRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле записи ФД.
        /// </summary>
        public static string STDDocumentField {
            get {
                return ResourceManager.GetString("STDDocumentField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переменная окружения.
        /// </summary>
        public static string EnvVariable {
            get {
                return ResourceManager.GetString("EnvVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статус.
        /// </summary>
        public static string TheStatus {
            get {
                return ResourceManager.GetString("TheStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сравниваемое значение.
        /// </summary>
        public static string TXTValue {
            get {
                return ResourceManager.GetString("TXTValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтр по докуменру.
        /// </summary>
        public static string IsByDocument {
            get {
                return ResourceManager.GetString("IsByDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По родителю.
        /// </summary>
        public static string IsByParent {
            get {
                return ResourceManager.GetString("IsByParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По древу.
        /// </summary>
        public static string IsByParentTree {
            get {
                return ResourceManager.GetString("IsByParentTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Другая конфигурация.
        /// </summary>
        public static string OtherXML {
            get {
                return ResourceManager.GetString("OtherXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
