namespace BELLERIA.BLL.Objects.FDPartJournal.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ресурсов .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDPartJournal_DefView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDPartJournal_DefView() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal_DefView", typeof(FDPartJournal_DefView).Assembly);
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
        ///   Looks up a localized string similar to Журнальная колона.
        /// </summary>
        public static string Journal {
            get {
                return ResourceManager.GetString("Journal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Таблица.
        /// </summary>
        public static string PART {
            get {
                return ResourceManager.GetString("PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Поле для связи.
        /// </summary>
        public static string LinkField {
            get {
                return ResourceManager.GetString("LinkField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Журнальная колона.
        /// </summary>
        public static string LikedJounalColumn {
            get {
                return ResourceManager.GetString("LikedJounalColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to<m> Поле для связи. Справочник.
        /// </summary>
        public static string StdLinkFields {
            get {
                return ResourceManager.GetString("StdLinkFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Добавлять автоматически.
        /// </summary>
        public static string IsAutoAdd {
            get {
                return ResourceManager.GetString("IsAutoAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить добавлять.
        /// </summary>
        public static string AllowAdd {
            get {
                return ResourceManager.GetString("AllowAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить удалять.
        /// </summary>
        public static string AllowDel {
            get {
                return ResourceManager.GetString("AllowDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить изменять.
        /// </summary>
        public static string AllowEdit {
            get {
                return ResourceManager.GetString("AllowEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить запуск задачи.
        /// </summary>
        public static string AllowRun {
            get {
                return ResourceManager.GetString("AllowRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить фильтровать.
        /// </summary>
        public static string AllowFilter {
            get {
                return ResourceManager.GetString("AllowFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить печать.
        /// </summary>
        public static string AllowPrint {
            get {
                return ResourceManager.GetString("AllowPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить экспорт.
        /// </summary>
        public static string AllowExport {
            get {
                return ResourceManager.GetString("AllowExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить настраивать.
        /// </summary>
        public static string AllowSettings {
            get {
                return ResourceManager.GetString("AllowSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить искать.
        /// </summary>
        public static string AllowSearch {
            get {
                return ResourceManager.GetString("AllowSearch", resourceCulture);
            }
        }
    }
}
