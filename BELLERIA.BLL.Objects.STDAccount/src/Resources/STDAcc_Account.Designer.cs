namespace BELLERIA.BLL.Objects.STDAccount.Resources {
    /// <summary>
    ///   Класс-ресурс со строкой, локализованной и т.д.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDAcc_Account {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDAcc_Account() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAccount.Resources.STDAcc_Account", typeof(STDAcc_Account).Assembly);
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
        ///   Ищет локализованную строку, похожую на Запись.
        /// </summary>
        public static string STDAcc_Account_Caption {
            get {
                return ResourceManager.GetString("STDAcc_Account_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация об учётной записи пользователя в системе.
        /// </summary>
        public static string STDAcc_Account_Description {
            get {
                return ResourceManager.GetString("STDAcc_Account_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак активности.
        /// </summary>
        public static string FIELD_IsActive_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsActive_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_IsActive_Description {
            get {
                return ResourceManager.GetString("FIELD_IsActive_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Профиль учётной записи.
        /// </summary>
        public static string FIELD_PersonRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonRef_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фамилия.
        /// </summary>
        public static string FIELD_PersonSurname_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonSurname_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonSurname_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonSurname_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        public static string FIELD_PersonName_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonName_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отчество.
        /// </summary>
        public static string FIELD_PersonMiddleName_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonMiddleName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonMiddleName_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonMiddleName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email.
        /// </summary>
        public static string FIELD_PersonEMail_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonEMail_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonEMail_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonEMail_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на День рождения.
        /// </summary>
        public static string FIELD_BirthDate_Caption {
            get {
                return ResourceManager.GetString("FIELD_BirthDate_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_BirthDate_Description {
            get {
                return ResourceManager.GetString("FIELD_BirthDate_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пол.
        /// </summary>
        public static string FIELD_PersonGender_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonGender_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonGender_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonGender_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телефон.
        /// </summary>
        public static string FIELD_PersonPhoneNumber_Caption {
            get {
                return ResourceManager.GetString("FIELD_PersonPhoneNumber_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_PersonPhoneNumber_Description {
            get {
                return ResourceManager.GetString("FIELD_PersonPhoneNumber_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        public static string FIELD_Login_Caption {
            get {
                return ResourceManager.GetString("FIELD_Login_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на .
        /// </summary>
        public static string FIELD_Login_Description {
            get {
                return ResourceManager.GetString("FIELD_Login_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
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
