namespace BELLERIA.BLL.Objects.FDRoles.Resources {
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDRoleJournals_DefView {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDRoleJournals_DefView() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleJournals_DefView", typeof(FDRoleJournals_DefView).Assembly);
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
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string JournalRef {
            get {
                return ResourceManager.GetString("JournalRef", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить доступ.
        /// </summary>
        public static string AllowJournal {
            get {
                return ResourceManager.GetString("AllowJournal", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить добавлять.
        /// </summary>
        public static string AllowAdd {
            get {
                return ResourceManager.GetString("AllowAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить открывать.
        /// </summary>
        public static string AllowOpen {
            get {
                return ResourceManager.GetString("AllowOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить редактировать.
        /// </summary>
        public static string AllowEdit {
            get {
                return ResourceManager.GetString("AllowEdit", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить удалять.
        /// </summary>
        public static string AllowDelete {
            get {
                return ResourceManager.GetString("AllowDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить действия.
        /// </summary>
        public static string AllowAction {
            get {
                return ResourceManager.GetString("AllowAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить фильтр.
        /// </summary>
        public static string AllowFilter {
            get {
                return ResourceManager.GetString("AllowFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить отчет.
        /// </summary>
        public static string AllowReport {
            get {
                return ResourceManager.GetString("AllowReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить поиск.
        /// </summary>
        public static string AllowSearch {
            get {
                return ResourceManager.GetString("AllowSearch", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить настройки.
        /// </summary>
        public static string AllowSettings {
            get {
                return ResourceManager.GetString("AllowSettings", resourceCulture);
            }
        }
    }
}
