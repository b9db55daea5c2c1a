namespace BELLERIA.Resources.FD.BLL.Common.JournalHelper {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан средством StronglyTypedResourceBuilder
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.BLL.Common.JournalHelper.Resource", typeof(Resource).Assembly);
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
        
        public static string description_prefix_ {
            get {
                return ResourceManager.GetString("description_prefix_", resourceCulture);
            }
        }
        
        public static string caption_postfix_ {
            get {
                return ResourceManager.GetString("caption_postfix_", resourceCulture);
            }
        }
        
        public static string caption_prefix_ {
            get {
                return ResourceManager.GetString("caption_prefix_", resourceCulture);
            }
        }
        
        public static string alias_postfix_ {
            get {
                return ResourceManager.GetString("alias_postfix_", resourceCulture);
            }
        }
        
        public static string alias_prefix_ {
            get {
                return ResourceManager.GetString("alias_prefix_", resourceCulture);
            }
        }
        
        public static string alias_template_ {
            get {
                return ResourceManager.GetString("alias_template_", resourceCulture);
            }
        }
        
        public static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        public static string caption_separator_ {
            get {
                return ResourceManager.GetString("caption_separator_", resourceCulture);
            }
        }
        
        public static string caption_statusqoute_ {
            get {
                return ResourceManager.GetString("caption_statusqoute_", resourceCulture);
            }
        }
        
        public static string caption_status_template_ {
            get {
                return ResourceManager.GetString("caption_status_template_", resourceCulture);
            }
        }
        
        public static string caption_template_ {
            get {
                return ResourceManager.GetString("caption_template_", resourceCulture);
            }
        }
        
        public static string description_postfix_ {
            get {
                return ResourceManager.GetString("description_postfix_", resourceCulture);
            }
        }
        
        public static string description_template_ {
            get {
                return ResourceManager.GetString("description_template_", resourceCulture);
            }
        }
        
        public static string filter_postfix_ {
            get {
                return ResourceManager.GetString("filter_postfix_", resourceCulture);
            }
        }
        
        public static string filter_prefix_ {
            get {
                return ResourceManager.GetString("filter_prefix_", resourceCulture);
            }
        }
        
        public static string filter_template_ {
            get {
                return ResourceManager.GetString("filter_template_", resourceCulture);
            }
        }
        
        public static string JOURNALINFO_AUTOGENERATEDFILTER_CAPTION {
            get {
                return ResourceManager.GetString("JOURNALINFO_AUTOGENERATEDFILTER_CAPTION", resourceCulture);
            }
        }
        
        public static string JOURNALINFO_AUTOGENERATED_CAPTION {
            get {
                return ResourceManager.GetString("JOURNALINFO_AUTOGENERATED_CAPTION", resourceCulture);
            }
        }
        
        public static string MENUJOURNALRUN_CAPTION {
            get {
                return ResourceManager.GetString("MENUJOURNALRUN_CAPTION", resourceCulture);
            }
        }
        
        public static string STATUSAUTOFILTER {
            get {
                return ResourceManager.GetString("STATUSAUTOFILTER", resourceCulture);
            }
        }
        
        public static string STATUS_CAPTION {
            get {
                return ResourceManager.GetString("STATUS_CAPTION", resourceCulture);
            }
        }
        
        public static string dictionaryCaption_prefix_ {
            get {
                return ResourceManager.GetString("dictionaryCaption_prefix_", resourceCulture);
            }
        }
        
        public static string dictionaryCaption_quoteBegin_ {
            get {
                return ResourceManager.GetString("dictionaryCaption_quoteBegin_", resourceCulture);
            }
        }
        
        public static string dictionaryCaption_quoteEnd_ {
            get {
                return ResourceManager.GetString("dictionaryCaption_quoteEnd_", resourceCulture);
            }
        }
        
        public static string dictionaryCaption_template_ {
            get {
                return ResourceManager.GetString("dictionaryCaption_template_", resourceCulture);
            }
        }
        
        public static string dictionaryComment_template_ {
            get {
                return ResourceManager.GetString("dictionaryComment_template_", resourceCulture);
            }
        }
        
        public static string dictionaryName_postfix_ {
            get {
                return ResourceManager.GetString("dictionaryName_postfix_", resourceCulture);
            }
        }
        
        public static string dictionaryName_prefix_ {
            get {
                return ResourceManager.GetString("dictionaryName_prefix_", resourceCulture);
            }
        }
        
        public static string dictionaryName_template_ {
            get {
                return ResourceManager.GetString("dictionaryName_template_", resourceCulture);
            }
        }
    }
}
