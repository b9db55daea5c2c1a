namespace BELLERIA.Resources.FD.BLL.Common.DefaultRowView {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Resources.FD.BLL.Common.DefaultRowView.Resource", typeof(Resource).Assembly);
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
        
        public static string FIELD_documentid {
            get {
                return ResourceManager.GetString("FIELD_documentid", resourceCulture);
            }
        }
        
        public static string GalbeTec_name {
            get {
                return ResourceManager.GetString("GalbeTec_name", resourceCulture);
            }
        }
        
        public static string GalbeTec_description {
            get {
                return ResourceManager.GetString("GalbeTec_description", resourceCulture);
            }
        }
        
        public static string GalbeTec_typename {
            get {
                return ResourceManager.GetString("GalbeTec_typename", resourceCulture);
            }
        }
        
        public static string GalbeTec_statusid {
            get {
                return ResourceManager.GetString("GalbeTec_statusid", resourceCulture);
            }
        }
        
        public static string GalbeTec_statusname {
            get {
                return ResourceManager.GetString("GalbeTec_statusname", resourceCulture);
            }
        }
        
        public static string GalbeTec_created {
            get {
                return ResourceManager.GetString("GalbeTec_created", resourceCulture);
            }
        }
        
        public static string GalbeTec_changed {
            get {
                return ResourceManager.GetString("GalbeTec_changed", resourceCulture);
            }
        }
        
        public static string GalbeTec_lockuserid {
            get {
                return ResourceManager.GetString("GalbeTec_lockuserid", resourceCulture);
            }
        }
        
        public static string GalbeTec_lockusername {
            get {
                return ResourceManager.GetString("GalbeTec_lockusername", resourceCulture);
            }
        }
        
        public static string GalbeTec_locksessionid {
            get {
                return ResourceManager.GetString("GalbeTec_locksessionid", resourceCulture);
            }
        }
        
        public static string GalbeTec_ownerdocumenttype {
            get {
                return ResourceManager.GetString("GalbeTec_ownerdocumenttype", resourceCulture);
            }
        }
        
        public static string GalbeTec_ownerdocumentid {
            get {
                return ResourceManager.GetString("GalbeTec_ownerdocumentid", resourceCulture);
            }
        }
        
        public static string GalbeTec_ownerpartname {
            get {
                return ResourceManager.GetString("GalbeTec_ownerpartname", resourceCulture);
            }
        }
        
        public static string GalbeTec_ownerrowid {
            get {
                return ResourceManager.GetString("GalbeTec_ownerrowid", resourceCulture);
            }
        }
        
        public static string GalbeTec_archived {
            get {
                return ResourceManager.GetString("GalbeTec_archived", resourceCulture);
            }
        }
        
        public static string FIELD_row_description {
            get {
                return ResourceManager.GetString("FIELD_row_description", resourceCulture);
            }
        }
        
        public static string FIELD_rowid {
            get {
                return ResourceManager.GetString("FIELD_rowid", resourceCulture);
            }
        }
        
        public static string FIELD_row_typename {
            get {
                return ResourceManager.GetString("FIELD_row_typename", resourceCulture);
            }
        }
        
        public static string FIELD_created {
            get {
                return ResourceManager.GetString("FIELD_created", resourceCulture);
            }
        }
        
        public static string FIELD_changed {
            get {
                return ResourceManager.GetString("FIELD_changed", resourceCulture);
            }
        }
        
        public static string FIELD_row_parenttreerowid {
            get {
                return ResourceManager.GetString("FIELD_row_parenttreerowid", resourceCulture);
            }
        }
        
        public static string FIELD_row_parentrowid {
            get {
                return ResourceManager.GetString("FIELD_row_parentrowid", resourceCulture);
            }
        }
    }
}
