namespace BELLERIA.BLL.Objects.STDAccount.Resources {
    /// <summary>
    ///   Класс-ресурс со строкой, локализованной и т.д.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDAccDeputy {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDAccDeputy() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAccount.Resources.STDAccDeputy", typeof(STDAccDeputy).Assembly);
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
        ///   Ищет локализованную строку, похожую на Подчиняющиеся бюджетные Учреждения.
        /// </summary>
        public static string STDAccDeputy_Caption {
            get {
                return ResourceManager.GetString("STDAccDeputy_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string STDAccDeputy_Description {
            get {
                return ResourceManager.GetString("STDAccDeputy_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Учётная запись.
        /// </summary>
        public static string FIELD_AccRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_AccRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_AccRef_Description {
            get {
                return ResourceManager.GetString("FIELD_AccRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Старт.
        /// </summary>
        public static string FIELD_StartAt_Caption {
            get {
                return ResourceManager.GetString("FIELD_StartAt_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_StartAt_Description {
            get {
                return ResourceManager.GetString("FIELD_StartAt_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Окончание.
        /// </summary>
        public static string FIELD_EndsAt_Caption {
            get {
                return ResourceManager.GetString("FIELD_EndsAt_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_EndsAt_Description {
            get {
                return ResourceManager.GetString("FIELD_EndsAt_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_Note_Caption {
            get {
                return ResourceManager.GetString("FIELD_Note_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_Note_Description {
            get {
                return ResourceManager.GetString("FIELD_Note_Description", resourceCulture);
            }
        }
    }
}
