namespace BELLERIA.BLL.Objects.FDPartJournal.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ресурсов .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDPartJournal {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDPartJournal() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPartJournal", typeof(FDPartJournal).Assembly);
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
        ///   Looks up a localized string similar to Фильтры журнальной колонны.
        /// </summary>
        public static string FDPartJournal_Caption {
            get {
                return ResourceManager.GetString("FDPartJournal_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FDPartJournal_Description {
            get {
                return ResourceManager.GetString("FDPartJournal_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Журнал.
        /// </summary>
        public static string FIELD_Journal_Caption {
            get {
                return ResourceManager.GetString("FIELD_Journal_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_Journal_Description {
            get {
                return ResourceManager.GetString("FIELD_Journal_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Таблица.
        /// </summary>
        public static string FIELD_PART_Caption {
            get {
                return ResourceManager.GetString("FIELD_PART_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_PART_Description {
            get {
                return ResourceManager.GetString("FIELD_PART_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Поле для связи.
        /// </summary>
        public static string FIELD_LinkField_Caption {
            get {
                return ResourceManager.GetString("FIELD_LinkField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_LinkField_Description {
            get {
                return ResourceManager.GetString("FIELD_LinkField_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Журнальная колона.
        /// </summary>
        public static string FIELD_LikedJounalColumn_Caption {
            get {
                return ResourceManager.GetString("FIELD_LikedJounalColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_LikedJounalColumn_Description {
            get {
                return ResourceManager.GetString("FIELD_LikedJounalColumn_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to<m> Поле для связи. Справочник.
        /// </summary>
        public static string FIELD_StdLinkFields_Caption {
            get {
                return ResourceManager.GetString("FIELD_StdLinkFields_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_StdLinkFields_Description {
            get {
                return ResourceManager.GetString("FIELD_StdLinkFields_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Добавлять автоматически.
        /// </summary>
        public static string FIELD_IsAutoAdd_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsAutoAdd_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_IsAutoAdd_Description {
            get {
                return ResourceManager.GetString("FIELD_IsAutoAdd_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить добавлять.
        /// </summary>
        public static string FIELD_AllowAdd_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowAdd_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить удалять.
        /// </summary>
        public static string FIELD_AllowDel_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowDel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowDel_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowDel_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить изменять.
        /// </summary>
        public static string FIELD_AllowEdit_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowEdit_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить запуск задачи.
        /// </summary>
        public static string FIELD_AllowRun_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowRun_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowRun_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowRun_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить фильтровать.
        /// </summary>
        public static string FIELD_AllowFilter_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowFilter_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить печать.
        /// </summary>
        public static string FIELD_AllowPrint_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowPrint_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowPrint_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowPrint_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить экспорт.
        /// </summary>
        public static string FIELD_AllowExport_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowExport_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowExport_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowExport_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить настраивать.
        /// </summary>
        public static string FIELD_AllowSettings_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowSettings_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Разрешить искать.
        /// </summary>
        public static string FIELD_AllowSearch_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to .
        /// </summary>
        public static string FIELD_AllowSearch_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Description", resourceCulture);
            }
        }
    }
}
