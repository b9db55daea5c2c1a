namespace BELLERIA.BLL.Objects.FDWorkPlace.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы внести или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WP2_2DTImplementation {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WP2_2DTImplementation() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_2DTImplementation", typeof(WP2_2DTImplementation).Assembly);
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
        ///   Ищет локализованную строку, похожую на Реализация типов документов - установка представлений.
        /// </summary>
        public static string WP2_2DTImplementation_Caption {
            get {
                return ResourceManager.GetString("WP2_2DTImplementation_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Реализация типов документов - установка представлений.
        /// </summary>
        public static string WP2_2DTImplementation_Description {
            get {
                return ResourceManager.GetString("WP2_2DTImplementation_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядковый номер.
        /// </summary>
        public static string FIELD_Sequence_Caption {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядковый номер.
        /// </summary>
        public static string FIELD_Sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ реализации.
        /// </summary>
        public static string FIELD_ImplementationDoc_Caption {
            get {
                return ResourceManager.GetString("FIELD_ImplementationDoc_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ реализации.
        /// </summary>
        public static string FIELD_ImplementationDoc_Description {
            get {
                return ResourceManager.GetString("FIELD_ImplementationDoc_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        public static string FIELD_TheComment_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        public static string FIELD_TheComment_Description {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Description", resourceCulture);
            }
        }
    }
}
