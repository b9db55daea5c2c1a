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
    public class FIELDFILTERGROUP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDFILTERGROUP() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDFILTERGROUP", typeof(FIELDFILTERGROUP).Assembly);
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
        ///   Ищет локализованную строку, похожую на ГРУППЫ ФИЛЬТРА.
        /// </summary>
        public static string FIELDFILTERGROUP_Caption {
            get {
                return ResourceManager.GetString("FIELDFILTERGROUP_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ГРУППЫ ФИЛЬТРА.
        /// </summary>
        public static string FIELDFILTERGROUP_Description {
            get {
                return ResourceManager.GetString("FIELDFILTERGROUP_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Порядковый номер объединяемой группы.
        /// </summary>
        public static string FIELD_Sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_Sequence_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Метод связывания.
        /// </summary>
        public static string FIELD_GroupConcat_Caption {
            get {
                return ResourceManager.GetString("FIELD_GroupConcat_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядок и логический метод связывания группы (элемента таблицы БД FieldFilterGroupEx, с таковым же внешним ключом), с предыдущей.
        /// </summary>
        public static string FIELD_GroupConcat_Description {
            get {
                return ResourceManager.GetString("FIELD_GroupConcat_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_Comment_Caption {
            get {
                return ResourceManager.GetString("FIELD_Comment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дополнительная информация о данной группе условий селектора.
        /// </summary>
        public static string FIELD_Comment_Description {
            get {
                return ResourceManager.GetString("FIELD_Comment_Description", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
