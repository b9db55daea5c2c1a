namespace IXRIFEN.Resources.IXRIFEN.MailSubsystem {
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
        
        private static global::System.Resources.ResourceManager resourceMan;
        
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
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRIFEN.Resources.IXRIFEN.MailSubsystem.Resource", typeof(Resource).Assembly);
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
        ///   Ищет локализованную строку, похожую на Новый отчёт для заполнения.
        /// </summary>
        public static string SendSubjectCreate {
            get {
                return ResourceManager.GetString("SendSubjectCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый отчёт для заполнения за {0} год для образовательный организации {1} (ОГРН {2}).
        /// </summary>
        public static string SendBodyCreate {
            get {
                return ResourceManager.GetString("SendBodyCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доработка отчёта по подведомственным организациям.
        /// </summary>
        public static string SendSubjectDorabortka {
            get {
                return ResourceManager.GetString("SendSubjectDorabortka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт за {0} год для образовательный организации {1} (ОГРН {2}) возвращён на доработку..
        /// </summary>
        public static string SendBodyDorabotka {
            get {
                return ResourceManager.GetString("SendBodyDorabotka", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт по подведомственным организациям готов.
        /// </summary>
        public static string SendSubjectDone {
            get {
                return ResourceManager.GetString("SendSubjectDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт за {0} год для образовательный организации {1} (ОГРН {2}) согласован и отправлен в министерство.
        /// </summary>
        public static string SendBodyDone {
            get {
                return ResourceManager.GetString("SendBodyDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт по подведомственным организациям отклонён.
        /// </summary>
        public static string SendSubjectOtkaz {
            get {
                return ResourceManager.GetString("SendSubjectOtkaz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчёт за {0} год для образовательный организации {1} (ОГРН {2}) отклонён (аннулирован).
        /// </summary>
        public static string SendBodyOtkaz {
            get {
                return ResourceManager.GetString("SendBodyOtkaz", resourceCulture);
            }
        }
    }
}
