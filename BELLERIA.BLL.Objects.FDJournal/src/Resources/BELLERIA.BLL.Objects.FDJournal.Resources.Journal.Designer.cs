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
    public class Journal {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Journal() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDJournal.Resources.Journal", typeof(Journal).Assembly);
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
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string Journal_Caption {
            get {
                return ResourceManager.GetString("Journal_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал DID:80ce2834-4afd-4eec-bc43-b45e1ab9d2b6.
        /// </summary>
        public static string Journal_Description {
            get {
                return ResourceManager.GetString("Journal_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldString (1a4a9a59-7fbd-4ff6-bda2-6e4e801b3ef1): 256.
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Алиас.
        /// </summary>
        public static string FIELD_the_Alias_Caption {
            get {
                return ResourceManager.GetString("FIELD_the_Alias_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldString (e4978b0f-833d-44fe-854b-0f2f509c158a): 0.
        /// </summary>
        public static string FIELD_the_Alias_Description {
            get {
                return ResourceManager.GetString("FIELD_the_Alias_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        public static string FIELD_TheComment_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldStringLocalized (af1fb989-42b2-443a-8e42-c0fbb422d564): 512.
        /// </summary>
        public static string FIELD_TheComment_Description {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фильтр по умолчанию.
        /// </summary>
        public static string FIELD_DefaultFilter_Caption {
            get {
                return ResourceManager.GetString("FIELD_DefaultFilter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldMemoLocalized (acd6bcb4-ffcd-4ec3-ade3-7f69a12a1eb3).
        /// </summary>
        public static string FIELD_DefaultFilter_Description {
            get {
                return ResourceManager.GetString("FIELD_DefaultFilter_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип.
        /// </summary>
        public static string FIELD_TheType_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (deafe58c-0fc5-4dbc-be62-7a3a56f79eae): $DATATABLE_INTERNAL_JournalType Simple.
        /// </summary>
        public static string FIELD_TheType_Description {
            get {
                return ResourceManager.GetString("FIELD_TheType_Description", resourceCulture);
            }
        }
    }
}
