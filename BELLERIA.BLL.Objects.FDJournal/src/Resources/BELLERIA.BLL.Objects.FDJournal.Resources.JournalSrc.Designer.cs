namespace BELLERIA.BLL.Objects.FDJournal.Resources {
    /// <summary>
    ///   Строго типизированный класс ресурса для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class JournalSrc {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal JournalSrc() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDJournal.Resources.JournalSrc", typeof(JournalSrc).Assembly);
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
        ///   Ищет локализованную строку, похожую на Источник журнала.
        /// </summary>
        public static string JournalSrc_Caption {
            get {
                return ResourceManager.GetString("JournalSrc_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Источник журнала DID:dd959b78-a864-44f4-8bf7-29f3cfd3f3d3.
        /// </summary>
        public static string JournalSrc_Description {
            get {
                return ResourceManager.GetString("JournalSrc_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Представление.
        /// </summary>
        public static string FIELD_PartView_Caption {
            get {
                return ResourceManager.GetString("FIELD_PartView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldRow (ce19d589-ab6f-4837-9ee7-9d83aca4dbdb): DID242a1067-5d62-548c-8a35-486db594369a.
        /// </summary>
        public static string FIELD_PartView_Description {
            get {
                return ResourceManager.GetString("FIELD_PartView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При входе.
        /// </summary>
        public static string FIELD_OnRun_Caption {
            get {
                return ResourceManager.GetString("FIELD_OnRun_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (366bda24-1ed7-49c3-9f85-98f23f37ea05): $DATATABLE_ID_104.
        /// </summary>
        public static string FIELD_OnRun_Description {
            get {
                return ResourceManager.GetString("FIELD_OnRun_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим открытия.
        /// </summary>
        public static string FIELD_OpenMode_Caption {
            get {
                return ResourceManager.GetString("FIELD_OpenMode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldBool (dc60409f-3b1b-4f7a-b421-e51c94f0ee35).
        /// </summary>
        public static string FIELD_OpenMode_Description {
            get {
                return ResourceManager.GetString("FIELD_OpenMode_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Алиас представления.
        /// </summary>
        public static string FIELD_ViewAlias_Caption {
            get {
                return ResourceManager.GetString("FIELD_ViewAlias_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldString (b8fe9bfd-9eb5-48d7-b3ca-b0f5d18d1e2b): 0.
        /// </summary>
        public static string FIELD_ViewAlias_Description {
            get {
                return ResourceManager.GetString("FIELD_ViewAlias_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтр по умолчанию.
        /// </summary>
        public static string FIELD_TheDefaultFilter_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheDefaultFilter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldMemoLocalized (c653b0eb-0a71-4a6f-ad6b-2d2f4dcece7e).
        /// </summary>
        public static string FIELD_TheDefaultFilter_Description {
            get {
                return ResourceManager.GetString("FIELD_TheDefaultFilter_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние документа.
        /// </summary>
        public static string FIELD_DocumentState_Caption {
            get {
                return ResourceManager.GetString("FIELD_DocumentState_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (e8210f47-4aff-4ec8-8586-7e296067faad): $DATATABLE_INTERNAL_DocumentStateModeResult OnSave.
        /// </summary>
        public static string FIELD_DocumentState_Description {
            get {
                return ResourceManager.GetString("FIELD_DocumentState_Description", resourceCulture);
            }
        }
    }
}
