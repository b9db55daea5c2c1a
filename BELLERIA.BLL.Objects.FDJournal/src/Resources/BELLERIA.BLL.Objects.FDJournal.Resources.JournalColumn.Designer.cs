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
    public class JournalColumn {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal JournalColumn() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDJournal.Resources.JournalColumn", typeof(JournalColumn).Assembly);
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
        ///   Ищет локализованную строку, похожую на Журнал. Колонки src части.
        /// </summary>
        public static string JournalColumn_Caption {
            get {
                return ResourceManager.GetString("JournalColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Колонка истчника журнала DID:03dcae40-08c5-483a-99a2-ad7da3f534cf.
        /// </summary>
        public static string JournalColumn_Description {
            get {
                return ResourceManager.GetString("JournalColumn_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядок.
        /// </summary>
        public static string FIELD_sequence_Caption {
            get {
                return ResourceManager.GetString("FIELD_sequence_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldInt (4e953f77-5c36-418e-bafd-7adbd632d1f9).
        /// </summary>
        public static string FIELD_sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_sequence_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на FieldString (02099f2e-6428-465d-9fdb-ec5a5a3f566f): 512.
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
        ///   Ищет локализованную строку, похожую на FieldString (0a60e65c-dd30-4f43-ae2b-476c55345abd): 256.
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выравнивание.
        /// </summary>
        public static string FIELD_ColumnAlignment_Caption {
            get {
                return ResourceManager.GetString("FIELD_ColumnAlignment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (205b4bc8-2099-4ba3-b433-0181e4ec6dec): $DATATABLE_ID_112.
        /// </summary>
        public static string FIELD_ColumnAlignment_Description {
            get {
                return ResourceManager.GetString("FIELD_ColumnAlignment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип сортировки.
        /// </summary>
        public static string FIELD_ColSort_Caption {
            get {
                return ResourceManager.GetString("FIELD_ColSort_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (1c5878a4-f82d-49ff-bc1c-4dfe93309ff1): $DATATABLE_ID_113.
        /// </summary>
        public static string FIELD_ColSort_Description {
            get {
                return ResourceManager.GetString("FIELD_ColSort_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Агрегация.
        /// </summary>
        public static string FIELD_GroupAggregation_Caption {
            get {
                return ResourceManager.GetString("FIELD_GroupAggregation_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldEnum (2c09a129-7b66-493d-9e44-bd8cc69763c0): $DATATABLE_ID_110.
        /// </summary>
        public static string FIELD_GroupAggregation_Description {
            get {
                return ResourceManager.GetString("FIELD_GroupAggregation_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предствление.
        /// </summary>
        public static string FIELD_SrcPartView_Caption {
            get {
                return ResourceManager.GetString("FIELD_SrcPartView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldRow (47d1f1f1-dfba-4686-aad3-a1ad438d0aea): DID00626f1c-7079-57ff-a875-28df04578f99.
        /// </summary>
        public static string FIELD_SrcPartView_Description {
            get {
                return ResourceManager.GetString("FIELD_SrcPartView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поле.
        /// </summary>
        public static string FIELD_ViewField_Caption {
            get {
                return ResourceManager.GetString("FIELD_ViewField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на FieldRow (54f650af-be24-480c-9e4d-d782ff5fce9a): DIDed3e88f1-ac30-5f29-b7f6-5753b0c189bf.
        /// </summary>
        public static string FIELD_ViewField_Description {
            get {
                return ResourceManager.GetString("FIELD_ViewField_Description", resourceCulture);
            }
        }
    }
}
