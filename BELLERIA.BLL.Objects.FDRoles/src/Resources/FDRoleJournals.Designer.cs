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
    public class FDRoleJournals {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDRoleJournals() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleJournals", typeof(FDRoleJournals).Assembly);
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
        ///   Ищет локализованную строку, похожую на Права на журналы и табов.
        /// </summary>
        public static string FDRoleJournals_Caption {
            get {
                return ResourceManager.GetString("FDRoleJournals_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Права на журналы и табов.
        /// </summary>
        public static string FDRoleJournals_Description {
            get {
                return ResourceManager.GetString("FDRoleJournals_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string FIELD_JournalRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_JournalRef_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string FIELD_JournalRef_Description {
            get {
                return ResourceManager.GetString("FIELD_JournalRef_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить доступ.
        /// </summary>
        public static string FIELD_AllowJournal_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowJournal_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить доступ.
        /// </summary>
        public static string FIELD_AllowJournal_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowJournal_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить добавлять.
        /// </summary>
        public static string FIELD_AllowAdd_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить добавлять.
        /// </summary>
        public static string FIELD_AllowAdd_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить открывать.
        /// </summary>
        public static string FIELD_AllowOpen_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowOpen_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить открывать.
        /// </summary>
        public static string FIELD_AllowOpen_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowOpen_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить редактировать.
        /// </summary>
        public static string FIELD_AllowEdit_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить редактировать.
        /// </summary>
        public static string FIELD_AllowEdit_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить удалять.
        /// </summary>
        public static string FIELD_AllowDelete_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить удалять.
        /// </summary>
        public static string FIELD_AllowDelete_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить действия.
        /// </summary>
        public static string FIELD_AllowAction_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAction_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить действия.
        /// </summary>
        public static string FIELD_AllowAction_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAction_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить фильтр.
        /// </summary>
        public static string FIELD_AllowFilter_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить фильтр.
        /// </summary>
        public static string FIELD_AllowFilter_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить отчет.
        /// </summary>
        public static string FIELD_AllowReport_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowReport_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить отчет.
        /// </summary>
        public static string FIELD_AllowReport_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowReport_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить поиск.
        /// </summary>
        public static string FIELD_AllowSearch_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить поиск.
        /// </summary>
        public static string FIELD_AllowSearch_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить настройки.
        /// </summary>
        public static string FIELD_AllowSettings_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить настройки.
        /// </summary>
        public static string FIELD_AllowSettings_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Description", resourceCulture);
            }
        }
    }
}
