namespace BELLERIA.BLL.Objects.FDInstall.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FD_Inst_Build_Sec {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FD_Inst_Build_Sec() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDInstall.Resources.FD_Inst_Build_Sec", typeof(FD_Inst_Build_Sec).Assembly);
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
        ///   Ищет локализованную строку, похожую на Секции установки.
        /// </summary>
        public static string FD_Inst_Build_Sec_Caption {
            get {
                return ResourceManager.GetString("FD_Inst_Build_Sec_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Секция установки продукта.
        /// </summary>
        public static string FD_Inst_Build_Sec_Description {
            get {
                return ResourceManager.GetString("FD_Inst_Build_Sec_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название секции (заголовка).
        /// </summary>
        public static string FIELD_TheSection_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheSection_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Секция установки.
        /// </summary>
        public static string FIELD_TheSection_Description {
            get {
                return ResourceManager.GetString("FIELD_TheSection_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание секции (заголовка).
        /// </summary>
        public static string FIELD_TheDescription_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheDescription_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание секции установки.
        /// </summary>
        public static string FIELD_TheDescription_Description {
            get {
                return ResourceManager.GetString("FIELD_TheDescription_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переписать секц. описание.
        /// </summary>
        public static string FIELD_IsRewriteSectionDesc_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsRewriteSectionDesc_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переписать секционное описание.
        /// </summary>
        public static string FIELD_IsRewriteSectionDesc_Description {
            get {
                return ResourceManager.GetString("FIELD_IsRewriteSectionDesc_Description", resourceCulture);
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
    }
}
