namespace BELLERIA.BLL.Objects.PRIVONEX.Resources {
    using System;
    
    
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
    public class RALDEVIK_HEADER_PREV {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RALDEVIK_HEADER_PREV() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.PRIVONEX.Resources.RALDEVIK_HEADER_PREV", typeof(RALDEVIK_HEADER_PREV).Assembly);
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
        ///   Ищет локализованную строку, похожую на Создано.
        /// </summary>
        public static string CreatedByRef {
            get {
                return ResourceManager.GetString("CreatedByRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создано DateTime.
        /// </summary>
        public static string CreatedDT {
            get {
                return ResourceManager.GetString("CreatedDT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая шапка.
        /// </summary>
        public static string CurrentHeader {
            get {
                return ResourceManager.GetString("CurrentHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущий, Первичный + repPsCode.
        /// </summary>
        public static string NewControleCode {
            get {
                return ResourceManager.GetString("NewControleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на репоПшОстойбЪ + ИмяШапкиПредыдущее.
        /// </summary>
        public static string OldControleCode {
            get {
                return ResourceManager.GetString("OldControleCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущий.
        /// </summary>
        public static string NewCode {
            get {
                return ResourceManager.GetString("NewCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предыдущий.
        /// </summary>
        public static string OldCode {
            get {
                return ResourceManager.GetString("OldCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалена предгоцующая.
        /// </summary>
        public static string IsPrevDeleted {
            get {
                return ResourceManager.GetString("IsPrevDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предгоцующия  шапка.
        /// </summary>
        public static string OldHeader {
            get {
                return ResourceManager.GetString("OldHeader", resourceCulture);
            }
        }
    }
}
