namespace BELLERIA.BLL.Objects.FDJournalsAccess.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDJournalAccessData {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDJournalAccessData() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDJournalsAccess.Resources.FDJournalAccessData", typeof(FDJournalAccessData).Assembly);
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
        
        public static string FDJournalAccessData_Caption {
            get {
                return ResourceManager.GetString("FDJournalAccessData_Caption", resourceCulture);
            }
        }
        
        public static string FDJournalAccessData_Description {
            get {
                return ResourceManager.GetString("FDJournalAccessData_Description", resourceCulture);
            }
        }
        
        public static string FIELD_AccessDT_Caption {
            get {
                return ResourceManager.GetString("FIELD_AccessDT_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_AccessDT_Description {
            get {
                return ResourceManager.GetString("FIELD_AccessDT_Description", resourceCulture);
            }
        }
        
        public static string FIELD_AccessRowID_Caption {
            get {
                return ResourceManager.GetString("FIELD_AccessRowID_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_AccessRowID_Description {
            get {
                return ResourceManager.GetString("FIELD_AccessRowID_Description", resourceCulture);
            }
        }
        
        public static string FIELD_AccessAccount_Caption {
            get {
                return ResourceManager.GetString("FIELD_AccessAccount_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_AccessAccount_Description {
            get {
                return ResourceManager.GetString("FIELD_AccessAccount_Description", resourceCulture);
            }
        }
    }
}
