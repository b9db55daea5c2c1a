namespace BELLERIA.BLL.Objects.FDWorkPlace.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк точек входа.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class WP2_2EntryPoints {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal WP2_2EntryPoints() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_2EntryPoints", typeof(WP2_2EntryPoints).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех обращений к ресурсам этого класса.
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
        ///   Ищет локализованную строку, похожую на Точки входа.
        /// </summary>
        public static string WP2_2EntryPoints_Caption {
            get {
                return ResourceManager.GetString("WP2_2EntryPoints_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Задания для рабочей области.
        /// </summary>
        public static string WP2_2EntryPoints_Description {
            get {
                return ResourceManager.GetString("WP2_2EntryPoints_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Порядок.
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
        ///   Ищет локализованную строку, похожую на Имя.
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
        ///   Ищет локализованную строку, похожую на Заголовок.
        /// </summary>
        public static string FIELD_Caption_Description {
            get {
                return ResourceManager.GetString("FIELD_Caption_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип происхождения меню.
        /// </summary>
        public static string FIELD_MenuOriginType_Caption {
            get {
                return ResourceManager.GetString("FIELD_MenuOriginType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип происхождения меню.
        /// </summary>
        public static string FIELD_MenuOriginType_Description {
            get {
                return ResourceManager.GetString("FIELD_MenuOriginType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string FIELD_Journal_Caption {
            get {
                return ResourceManager.GetString("FIELD_Journal_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Журнал.
        /// </summary>
        public static string FIELD_Journal_Description {
            get {
                return ResourceManager.GetString("FIELD_Journal_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        public static string FIELD_DocumentRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_DocumentRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Документ.
        /// </summary>
        public static string FIELD_DocumentRef_Description {
            get {
                return ResourceManager.GetString("FIELD_DocumentRef_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        public static string FIELD_TheComment_Caption {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        public static string FIELD_TheComment_Description {
            get {
                return ResourceManager.GetString("FIELD_TheComment_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип объекта.
        /// </summary>
        public static string FIELD_ObjectType_Caption {
            get {
                return ResourceManager.GetString("FIELD_ObjectType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип объекта.
        /// </summary>
        public static string FIELD_ObjectType_Description {
            get {
                return ResourceManager.GetString("FIELD_ObjectType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим.
        /// </summary>
        public static string FIELD_Mode_Caption {
            get {
                return ResourceManager.GetString("FIELD_Mode_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим.
        /// </summary>
        public static string FIELD_Mode_Description {
            get {
                return ResourceManager.GetString("FIELD_Mode_Description", resourceCulture);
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
        ///   Ищет локализованную строку, похожую на Тип действия.
        /// </summary>
        public static string FIELD_ActionType_Caption {
            get {
                return ResourceManager.GetString("FIELD_ActionType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип действия.
        /// </summary>
        public static string FIELD_ActionType_Description {
            get {
                return ResourceManager.GetString("FIELD_ActionType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление разрешено.
        /// </summary>
        public static string FIELD_AllowAdd_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Добавление разрешено.
        /// </summary>
        public static string FIELD_AllowAdd_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAdd_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открытие разрешено.
        /// </summary>
        public static string FIELD_AllowOpen_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowOpen_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открытие разрешено.
        /// </summary>
        public static string FIELD_AllowOpen_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowOpen_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактирование разрешено.
        /// </summary>
        public static string FIELD_AllowEdit_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактирование разрешено.
        /// </summary>
        public static string FIELD_AllowEdit_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowEdit_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление разрешено.
        /// </summary>
        public static string FIELD_AllowDelete_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление разрешено.
        /// </summary>
        public static string FIELD_AllowDelete_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowDelete_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение действий разрешено.
        /// </summary>
        public static string FIELD_AllowAction_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowAction_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение действий разрешено.
        /// </summary>
        public static string FIELD_AllowAction_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowAction_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с фильтрами разрешена.
        /// </summary>
        public static string FIELD_AllowFilter_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с фильтрами разрешена.
        /// </summary>
        public static string FIELD_AllowFilter_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowFilter_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с отчетами разрешена.
        /// </summary>
        public static string FIELD_AllowReport_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowReport_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с отчетами разрешена.
        /// </summary>
        public static string FIELD_AllowReport_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowReport_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск разрешен.
        /// </summary>
        public static string FIELD_AllowSearch_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поиск разрешен.
        /// </summary>
        public static string FIELD_AllowSearch_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSearch_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с настройками разрешена.
        /// </summary>
        public static string FIELD_AllowSettings_Caption {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа с настройками разрешена.
        /// </summary>
        public static string FIELD_AllowSettings_Description {
            get {
                return ResourceManager.GetString("FIELD_AllowSettings_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рабочая область.
        /// </summary>
        public static string FIELD_WPRef_Caption {
            get {
                return ResourceManager.GetString("FIELD_WPRef_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Рабочая область на которую ссылаемся.
        /// </summary>
        public static string FIELD_WPRef_Description {
            get {
                return ResourceManager.GetString("FIELD_WPRef_Description", resourceCulture);
            }
        }
    }
}
