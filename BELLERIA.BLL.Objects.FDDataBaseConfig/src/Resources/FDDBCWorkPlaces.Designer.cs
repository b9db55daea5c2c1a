namespace BELLERIA.BLL.Objects.FDDataBaseConfig.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан при помощи StronglyTypedResourceBuilder
    // класса с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FDDBCWorkPlaces {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDDBCWorkPlaces() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDDataBaseConfig.Resources.FDDBCWorkPlaces", typeof(FDDBCWorkPlaces).Assembly);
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
        
        public static string FDDBCWorkPlaces_Caption {
            get {
                return ResourceManager.GetString("FDDBCWorkPlaces_Caption", resourceCulture);
            }
        }
        
        public static string FDDBCWorkPlaces_Description {
            get {
                return ResourceManager.GetString("FDDBCWorkPlaces_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }

        public static string FIELD_Code_Caption {
            get {
                return ResourceManager.GetString("FIELD_Code_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Code_Description {
            get {
                return ResourceManager.GetString("FIELD_Code_Description", resourceCulture);
            }
        }

        public static string FIELD_AWPID_Caption {
            get {
                return ResourceManager.GetString("FIELD_AWPID_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_AWPID_Description {
            get {
                return ResourceManager.GetString("FIELD_AWPID_Description", resourceCulture);
            }
        }

        public static string FIELD_MajorVersion_Caption {
            get {
                return ResourceManager.GetString("FIELD_MajorVersion_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_MajorVersion_Description {
            get {
                return ResourceManager.GetString("FIELD_MajorVersion_Description", resourceCulture);
            }
        }

        public static string FIELD_MinorVersion_Caption {
            get {
                return ResourceManager.GetString("FIELD_MinorVersion_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_MinorVersion_Description {
            get {
                return ResourceManager.GetString("FIELD_MinorVersion_Description", resourceCulture);
            }
        }

        public static string FIELD_BuildNumber_Caption {
            get {
                return ResourceManager.GetString("FIELD_BuildNumber_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_BuildNumber_Description {
            get {
                return ResourceManager.GetString("FIELD_BuildNumber_Description", resourceCulture);
            }
        }
        
        public static string FIELD_Revision_Caption {
            get {
                return ResourceManager.GetString("FIELD_Revision_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Revision_Description {
            get {
                return ResourceManager.GetString("FIELD_Revision_Description", resourceCulture);
            }
        }

        public static string FIELD_Sign_Caption {
            get {
                return ResourceManager.GetString("FIELD_Sign_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_Sign_Description {
            get {
                return ResourceManager.GetString("FIELD_Sign_Description", resourceCulture);
            }
        }

        public static string FIELD_CryptoRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_CryptoRef_Caption", resourceCulture);
            }
        }
        
        public static string FIELD_CryptoRef_Description {
            get {
                return ResourceManager.GetString("FIELD_CryptoRef_Description", resourceCulture);
            }
        }
    }
}
