namespace BELLERIA.Resources.FD.GUI.AWP {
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
    public class Resource {
        
        /// <summary>
        /// This is the lazily built manager for the AWP resources, shared by all static getters in
        /// this class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups follow the thread's CurrentUICulture. A non-null value overrides that
        /// for every caller in the process.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The initialization is unsynchronized, so a race may create duplicate managers.
                // Only the last one assigned is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded "FD.Resources.FD.GUI.AWP.Resource". If
                    // it does not, all the icons and messages below come back null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.GUI.AWP.Resource", typeof(Resource).Assembly);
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
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon NavigatorDictionaries_ico {
            get {
                // The key keeps the ".ico" file suffix. The cast below throws if the stored entry
                // is not an Icon.
                object obj = ResourceManager.GetObject("NavigatorDictionaries.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon NavigatorJournals_ico {
            get {
                object obj = ResourceManager.GetObject("NavigatorJournals.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon NavigatorDictionary_ico {
            get {
                object obj = ResourceManager.GetObject("NavigatorDictionary.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon NavigatorJournal_ico {
            get {
                object obj = ResourceManager.GetObject("NavigatorJournal.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Выбранное рабочее место не связано с учетной записью. Вход в рабочее место невозможен..
        /// </summary>
        public static string WP_NO_ACCOUNT {
            get {
                return ResourceManager.GetString("WP_NO_ACCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Не удалось определить разрешенные рабочие места. Вход недоступен.
        ///.
        /// </summary>
        public static string WP_NOT_ALLOWED {
            get {
                // The stored text ends with a line break before the final period, as shown in the
                // summary, so a message box would show the period on its own line.
                return ResourceManager.GetString("WP_NOT_ALLOWED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Рабочее место=&gt; {0}.
        /// </summary>
        public static string toolStripStatusLabelInfoTemplate {
            get {
                // The text contains a {0} placeholder for the workplace, so it is meant to be
                // passed through string.Format before it is shown.
                return ResourceManager.GetString("toolStripStatusLabelInfoTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon Application_ico {
            get {
                object obj = ResourceManager.GetObject("Application.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск значка, похожего на (Значок).
        /// </summary>
        public static System.Drawing.Icon NavigatorRoot_ico {
            get {
                object obj = ResourceManager.GetObject("NavigatorRoot.ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Внимание! На сервере обнаружены расхождения моделей.
        ///Для их устранения необходимо выполнить синхронизацию моделей. 
        ///
        ///После синхронизации моделей перезапустите Рабочее место..
        /// </summary>
        public static string WP_NEEDS_UPDATE {
            get {
                // The text spans several lines with blank lines between them. Controls that do not
                // wrap or show line breaks will display it on fewer lines.
                return ResourceManager.GetString("WP_NEEDS_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки, похожей на Связь с сервером потеряна..
        /// </summary>
        public static string CONNECTION_LOST {
            get {
                return ResourceManager.GetString("CONNECTION_LOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Поиск локализованной строки.
        /// </summary>
        public static string WP_WAIT_UPDATE {
            get {
                // The summary shows no sample text for this key. The getter returns whatever is
                // stored, or null if there is no entry.
                return ResourceManager.GetString("WP_WAIT_UPDATE", resourceCulture);
            }
        }
    }
}
