namespace BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Journal.journal_viewFDRolesActivity__GENERATED.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Роль пользователя.
        /// </summary>
        public static string JournalName
        {
            get
            {
                return ResourceManager.GetString("JournalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка журналов запрещена.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_JournalSettingsDenied_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_JournalSettingsDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка журналов запрещена.
        /// </summary>
        public static string viewFDRolesActivity_JournalSettingsDenied_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_JournalSettingsDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_Name_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_Name.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        public static string viewFDRolesActivity_Name_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_Name.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка прав запрещена.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_AccessControlListDenied_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_AccessControlListDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройка прав запрещена.
        /// </summary>
        public static string viewFDRolesActivity_AccessControlListDenied_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_AccessControlListDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_TheComment_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_TheComment.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        public static string viewFDRolesActivity_TheComment_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_TheComment.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки форм запрещены.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_FormSettingsDenied_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_FormSettingsDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки форм запрещены.
        /// </summary>
        public static string viewFDRolesActivity_FormSettingsDenied_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_FormSettingsDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Файловый обмен запрещен.
        /// </summary>
        public static string journal_viewFDRolesActivity__GENERATED_FileExchangeDenied_HeaderText {
            get {
                return ResourceManager.GetString("journal_viewFDRolesActivity__GENERATED_FileExchangeDenied.HeaderText", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Файловый обмен запрещен.
        /// </summary>
        public static string viewFDRolesActivity_FileExchangeDenied_HeaderText {
            get {
                return ResourceManager.GetString("viewFDRolesActivity_FileExchangeDenied.HeaderText", resourceCulture);
            }
        }
    }
}
