namespace BELLERIA.BLL.Objects.FIELDTYPE.Resources {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FIELDTYPE {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FIELDTYPE() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.BLL.Objects.FIELDTYPE.Resources.FIELDTYPE", typeof(FIELDTYPE).Assembly);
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
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        public static string FIELDTYPE_Caption {
            get {
                return ResourceManager.GetString("FIELDTYPE_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание документа.
        /// </summary>
        public static string FIELDTYPE_Description {
            get {
                return ResourceManager.GetString("FIELDTYPE_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        public static string FIELD_Code_Caption {
            get {
                return ResourceManager.GetString("FIELD_Code_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        public static string FIELD_Code_Description {
            get {
                return ResourceManager.GetString("FIELD_Code_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Представление.
        /// </summary>
        public static string FIELD_TypeStyle_Caption {
            get {
                return ResourceManager.GetString("FIELD_TypeStyle_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Представление.
        /// </summary>
        public static string FIELD_TypeStyle_Description {
            get {
                return ResourceManager.GetString("FIELD_TypeStyle_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_the_Comment_Caption {
            get {
                return ResourceManager.GetString("FIELD_the_Comment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_the_Comment_Description {
            get {
                return ResourceManager.GetString("FIELD_the_Comment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступен размер поля.
        /// </summary>
        public static string FIELD_AllowSize_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSize_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступен размер поля.
        /// </summary>
        public static string FIELD_AllowSize_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSize_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное значение.
        /// </summary>
        public static string FIELD_Minimum_Caption {
            get {
                return ResourceManager.GetString("FIELD_Minimum_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное значение.
        /// </summary>
        public static string FIELD_Minimum_Description {
            get {
                return ResourceManager.GetString("FIELD_Minimum_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное значение.
        /// </summary>
        public static string FIELD_Maximum_Caption {
            get {
                return ResourceManager.GetString("FIELD_Maximum_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное значение.
        /// </summary>
        public static string FIELD_Maximum_Description {
            get {
                return ResourceManager.GetString("FIELD_Maximum_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступен нечёткий поиск.
        /// </summary>
        public static string FIELD_AllowLikeSearch_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowLikeSearch_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доступен нечёткий поиск.
        /// </summary>
        public static string FIELD_AllowLikeSearch_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowLikeSearch_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип сортировки по умолчанию в сетке (0=По возрастанию, 1=По убыванию).
        /// </summary>
        public static string FIELD_GridSortType_Caption {
            get {
                return ResourceManager.GetString("FIELD_GridSortType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип сортировки по умолчанию в сетке (0=По возрастанию, 1=По убыванию).
        /// </summary>
        public static string FIELD_GridSortType_Description {
            get {
                return ResourceManager.GetString("FIELD_GridSortType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основан на поле.
        /// </summary>
        public static string FIELD_BasedOnField_Caption {
            get {
                return ResourceManager.GetString("FIELD_BasedOnField_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основан на поле.
        /// </summary>
        public static string FIELD_BasedOnField_Description {
            get {
                return ResourceManager.GetString("FIELD_BasedOnField_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Регулярные выражения.
        /// </summary>
        public static string FIELD_RegExp_Caption {
            get {
                return ResourceManager.GetString("FIELD_RegExp_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Регулярные выражения.
        /// </summary>
        public static string FIELD_RegExp_Description {
            get {
                return ResourceManager.GetString("FIELD_RegExp_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Маска авторучного заполнения.
        /// </summary>
        public static string FIELD_TheMask_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheMask_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Маска авторучного заполнения.
        /// </summary>
        public static string FIELD_TheMask_Description {
            get {
                return ResourceManager.GetString("FIELD_TheMask_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Образец.
        /// </summary>
        public static string FIELD_SampleValue_Caption {
            get {
                return ResourceManager.GetString("FIELD_SampleValue_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Образец.
        /// </summary>
        public static string FIELD_SampleValue_Description {
            get {
                return ResourceManager.GetString("FIELD_SampleValue_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер поля.
        /// </summary>
        public static string FIELD_FieldSize_Caption {
            get {
                return ResourceManager.GetString("FIELD_FieldSize_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер поля.
        /// </summary>
        public static string FIELD_FieldSize_Description {
            get {
                return ResourceManager.GetString("FIELD_FieldSize_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пояснения для регулярных выражений.
        /// </summary>
        public static string FIELD_RegExpNotes_Caption {
            get {
                return ResourceManager.GetString("FIELD_RegExpNotes_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пояснения для регулярных выражений.
        /// </summary>
        public static string FIELD_RegExpNotes_Description {
            get {
                return ResourceManager.GetString("FIELD_RegExpNotes_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на приложение FlexDoc ID=_FD_, AppCode=_FDC_.
        /// </summary>
        public static string FIELD_FDAppRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_FDAppRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылка на приложение FlexDoc ID=_FD_, AppCode=_FDC_.
        /// </summary>
        public static string FIELD_FDAppRef_Description {
            get {
                return ResourceManager.GetString("FIELD_FDAppRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак - общий тип.
        /// </summary>
        public static string FIELD_IsCommon_Caption {
            get {
                return ResourceManager.GetString("FIELD_IsCommon_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак - общий тип.
        /// </summary>
        public static string FIELD_IsCommon_Description {
            get {
                return ResourceManager.GetString("FIELD_IsCommon_Description", resourceCulture);
            }
        }
    }
}
