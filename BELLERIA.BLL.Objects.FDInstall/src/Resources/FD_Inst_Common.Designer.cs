namespace BELLERIA.BLL.Objects.FDInstall.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FD_Inst_Common {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FD_Inst_Common() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDInstall.Resources.FD_Inst_Common", typeof(FD_Inst_Common).Assembly);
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
        ///   Ищет локализованную строку, похожую на Описание статического класса.
        /// </summary>
        public static string FD_Inst_Common_Caption {
            get {
                return ResourceManager.GetString("FD_Inst_Common_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание клссов и их параметров.
        /// </summary>
        public static string FD_Inst_Common_Description {
            get {
                return ResourceManager.GetString("FD_Inst_Common_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_TheName_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок скрипта.
        /// </summary>
        public static string FIELD_TheName_Description {
            get {
                return ResourceManager.GetString("FIELD_TheName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скрипт установщика.
        /// </summary>
        public static string FIELD_TheInstallScript_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheInstallScript_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скрипт расширения.
        /// </summary>
        public static string FIELD_TheInstallScript_Description {
            get {
                return ResourceManager.GetString("FIELD_TheInstallScript_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Sequence.
        /// </summary>
        public static string FIELD_SEQ_Caption {
            get {
                return ResourceManager.GetString("FIELD_SEQ_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Sequence.
        /// </summary>
        public static string FIELD_SEQ_Description {
            get {
                return ResourceManager.GetString("FIELD_SEQ_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Используется в деинсталляторе.
        /// </summary>
        public static string FIELD_IsDeinstallUSE_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsDeinstallUSE_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скрипт должен вызываться и в процессе деинсталляции файлов.
        /// </summary>
        public static string FIELD_IsDeinstallUSE_Description {
            get {
                return ResourceManager.GetString("FIELD_IsDeinstallUSE_Description", resourceCulture);
            }
        }
    }
}
