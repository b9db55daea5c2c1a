namespace BELLERIA.BLL.Objects.FDWorkPlace.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы внести или удалить член, измените файл ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class WorkPlace2_2 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WorkPlace2_2() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDWorkPlace.Resources.WorkPlace2_2", typeof(WorkPlace2_2).Assembly);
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
        ///   Ищет локализованную строку, похожую на Рабочие места.
        /// </summary>
        public static string WorkPlace2_2_Caption {
            get {
                return ResourceManager.GetString("WorkPlace2_2_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рабочие места.
        /// </summary>
        public static string WorkPlace2_2_Description {
            get {
                return ResourceManager.GetString("WorkPlace2_2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Caption {
            get {
                return ResourceManager.GetString("FIELD_Caption_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действия.
        /// </summary>
        public static string FIELD_AWPActionsRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_AWPActionsRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Действия.
        /// </summary>
        public static string FIELD_AWPActionsRef_Description {
            get {
                return ResourceManager.GetString("FIELD_AWPActionsRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_TheComment_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_TheComment_Description {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовый NameSpace.
        /// </summary>
        public static string FIELD_BaseNameSpace_Caption {
            get {
                return ResourceManager.GetString("FIELD_BaseNameSpace_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовый NameSpace.
        /// </summary>
        public static string FIELD_BaseNameSpace_Description {
            get {
                return ResourceManager.GetString("FIELD_BaseNameSpace_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Является системным приложением.
        /// </summary>
        public static string FIELD_IsSystemApplication_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsSystemApplication_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Является системным приложением.
        /// </summary>
        public static string FIELD_IsSystemApplication_Description {
            get {
                return ResourceManager.GetString("FIELD_IsSystemApplication_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - MAJOR.
        /// </summary>
        public static string FIELD_VersionMajor_Caption {
            get {
                return ResourceManager.GetString("FIELD_VersionMajor_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - MAJOR.
        /// </summary>
        public static string FIELD_VersionMajor_Description {
            get {
                return ResourceManager.GetString("FIELD_VersionMajor_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - MINOR.
        /// </summary>
        public static string FIELD_VersionMinor_Caption {
            get {
                return ResourceManager.GetString("FIELD_VersionMinor_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - MINOR.
        /// </summary>
        public static string FIELD_VersionMinor_Description {
            get {
                return ResourceManager.GetString("FIELD_VersionMinor_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - BUILD.
        /// </summary>
        public static string FIELD_VersionBuild_Caption {
            get {
                return ResourceManager.GetString("FIELD_VersionBuild_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - BUILD.
        /// </summary>
        public static string FIELD_VersionBuild_Description {
            get {
                return ResourceManager.GetString("FIELD_VersionBuild_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - REVISION.
        /// </summary>
        public static string FIELD_VersionRevision_Caption {
            get {
                return ResourceManager.GetString("FIELD_VersionRevision_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия - REVISION.
        /// </summary>
        public static string FIELD_VersionRevision_Description {
            get {
                return ResourceManager.GetString("FIELD_VersionRevision_Description", resourceCulture);
            }
        }
    }
}
