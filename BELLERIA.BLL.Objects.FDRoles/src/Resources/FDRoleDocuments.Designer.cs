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
    public class FDRoleDocuments {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FDRoleDocuments() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleDocuments", typeof(FDRoleDocuments).Assembly);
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
        ///   Ищет локализованную строку, похожую на Строки безопасности документа.
        /// </summary>
        public static string FDRoleDocuments_Caption {
            get {
                return ResourceManager.GetString("FDRoleDocuments_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Строки безопасности документа.
        /// </summary>
        public static string FDRoleDocuments_Description {
            get {
                return ResourceManager.GetString("FDRoleDocuments_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        public static string FIELD_TheDocument_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheDocument_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        public static string FIELD_TheDocument_Description {
            get {
                return ResourceManager.GetString("FIELD_TheDocument_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить читать.
        /// </summary>
        public static string FIELD_AllowRead_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowRead_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить читать.
        /// </summary>
        public static string FIELD_AllowRead_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowRead_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить запись.
        /// </summary>
        public static string FIELD_AllowWrite_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowWrite_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить запись.
        /// </summary>
        public static string FIELD_AllowWrite_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowWrite_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить удалять.
        /// </summary>
        public static string FIELD_AllowDelete_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить удалять.
        /// </summary>
        public static string FIELD_AllowDelete_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить изменять статус.
        /// </summary>
        public static string FIELD_AllowStatusChange_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowStatusChange_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Позволить изменять статус.
        /// </summary>
        public static string FIELD_AllowStatusChange_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowStatusChange_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить управлять списком доступа.
        /// </summary>
        public static string FIELD_AllowAccessControlList_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAccessControlList_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешить управлять списком доступа.
        /// </summary>
        public static string FIELD_AllowAccessControlList_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAccessControlList_Description", resourceCulture);
            }
        }
    }
}
