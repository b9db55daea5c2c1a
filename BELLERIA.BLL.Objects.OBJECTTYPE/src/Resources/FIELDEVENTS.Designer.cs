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
    public class FIELDEVENTS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDEVENTS() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDEVENTS", typeof(FIELDEVENTS).Assembly);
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
        ///   Ищет локализованную строку, похожую на СОБЫТИЯ ПОЛЯ.
        /// </summary>
        public static string FIELDEVENTS_Caption {
            get {
                return ResourceManager.GetString("FIELDEVENTS_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на СОБЫТИЯ ПОЛЯ.
        /// </summary>
        public static string FIELDEVENTS_Description {
            get {
                return ResourceManager.GetString("FIELDEVENTS_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сфера применения.
        /// </summary>
        public static string FIELD_Target_Caption {
            get {
                return ResourceManager.GetString("FIELD_Target_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мета тег списка применимости данного события.
        /// </summary>
        public static string FIELD_Target_Description {
            get {
                return ResourceManager.GetString("FIELD_Target_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код события.
        /// </summary>
        public static string FIELD_BllEvent_Caption {
            get {
                return ResourceManager.GetString("FIELD_BllEvent_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак реакции именно на это событие.
        /// </summary>
        public static string FIELD_BllEvent_Description {
            get {
                return ResourceManager.GetString("FIELD_BllEvent_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие BLL.
        /// </summary>
        public static string FIELD_EventCode_Caption {
            get {
                return ResourceManager.GetString("FIELD_EventCode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вызывающий обработчик.
        /// </summary>
        public static string FIELD_EventCode_Description {
            get {
                return ResourceManager.GetString("FIELD_EventCode_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сборка.
        /// </summary>
        public static string FIELD_AssemblyName_Caption {
            get {
                return ResourceManager.GetString("FIELD_AssemblyName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование сборки (т.е. модуля - файла) содержащей класс обработчика событий.
        /// </summary>
        public static string FIELD_AssemblyName_Description {
            get {
                return ResourceManager.GetString("FIELD_AssemblyName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Класс.
        /// </summary>
        public static string FIELD_ClassName_Caption {
            get {
                return ResourceManager.GetString("FIELD_ClassName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование класса обработчика выбранного события.
        /// </summary>
        public static string FIELD_ClassName_Description {
            get {
                return ResourceManager.GetString("FIELD_ClassName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конфигурация.
        /// </summary>
        public static string FIELD_ClassConfig_Caption {
            get {
                return ResourceManager.GetString("FIELD_ClassConfig_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Конфигурация данного метода обработчика события.
        /// </summary>
        public static string FIELD_ClassConfig_Description {
            get {
                return ResourceManager.GetString("FIELD_ClassConfig_Description", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
