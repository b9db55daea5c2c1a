namespace BELLERIA.BLL.Objects.SHAREDMETHOD.Resources {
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
    public class PARAMETERS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PARAMETERS() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.SHAREDMETHOD.Resources.PARAMETERS", typeof(PARAMETERS).Assembly);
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
        ///   Ищет локализованную строку, похожую на Параметры.
        /// </summary>
        public static string PARAMETERS_Caption {
            get {
                return ResourceManager.GetString("PARAMETERS_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Метод не возвращает параметров.
        /// </summary>
        public static string PARAMETERS_Description {
            get {
                return ResourceManager.GetString("PARAMETERS_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядковый номер параметра.
        /// </summary>
        public static string FIELD_sequence_Caption {
            get {
                return ResourceManager.GetString("FIELD_sequence_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Порядковый номер параметра..
        /// </summary>
        public static string FIELD_sequence_Description {
            get {
                return ResourceManager.GetString("FIELD_sequence_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя параметра.
        /// </summary>
        public static string FIELD_Name_Caption {
            get {
                return ResourceManager.GetString("FIELD_Name_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя параметра в коде..
        /// </summary>
        public static string FIELD_Name_Description {
            get {
                return ResourceManager.GetString("FIELD_Name_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок параметра.
        /// </summary>
        public static string FIELD_Caption_Caption {
            get {
                return ResourceManager.GetString("FIELD_Caption_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заголовок параметра для интерфейса пользователя..
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип параметра.
        /// </summary>
        public static string FIELD_TypeOfParm_Caption {
            get {
                return ResourceManager.GetString("FIELD_TypeOfParm_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Допустимый тип параметра. При пустом значении параметр может быть любого типа..
        /// </summary>
        public static string FIELD_TypeOfParm_Description {
            get {
                return ResourceManager.GetString("FIELD_TypeOfParm_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер данных.
        /// </summary>
        public static string FIELD_DataSize_Caption {
            get {
                return ResourceManager.GetString("FIELD_DataSize_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальный размер данных, которое может иметь параметр..
        /// </summary>
        public static string FIELD_DataSize_Description {
            get {
                return ResourceManager.GetString("FIELD_DataSize_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нулевой.
        /// </summary>
        public static string FIELD_AllowNull_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowNull_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Может принимать значение NULL.
        /// </summary>
        public static string FIELD_AllowNull_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowNull_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметр метода.
        /// </summary>
        public static string FIELD_OutParam_Caption {
            get {
                return ResourceManager.GetString("FIELD_OutParam_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметр метода является выходным..
        /// </summary>
        public static string FIELD_OutParam_Description {
            get {
                return ResourceManager.GetString("FIELD_OutParam_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка.
        /// </summary>
        public static string FIELD_ReferenceType_Caption {
            get {
                return ResourceManager.GetString("FIELD_ReferenceType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип ссылки, если параметр является ссылочным (идентификатор)..
        /// </summary>
        public static string FIELD_ReferenceType_Description {
            get {
                return ResourceManager.GetString("FIELD_ReferenceType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип вида объекта.
        /// </summary>
        public static string FIELD_RefToType_Caption {
            get {
                return ResourceManager.GetString("FIELD_RefToType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип вида объекта на который ссылается параметр..
        /// </summary>
        public static string FIELD_RefToType_Description {
            get {
                return ResourceManager.GetString("FIELD_RefToType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Определение структуры раздела.
        /// </summary>
        public static string FIELD_RefToPart_Caption {
            get {
                return ResourceManager.GetString("FIELD_RefToPart_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Определение структуры раздела на который ссылается параметр..
        /// </summary>
        public static string FIELD_RefToPart_Description {
            get {
                return ResourceManager.GetString("FIELD_RefToPart_Description", resourceCulture);
            }
        }
    }
}
