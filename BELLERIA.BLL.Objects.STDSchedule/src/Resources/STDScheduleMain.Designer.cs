namespace BELLERIA.BLL.Objects.STDSchedule.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class STDScheduleMain {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal STDScheduleMain() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDSchedule.Resources.STDScheduleMain", typeof(STDScheduleMain).Assembly);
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
        ///   Ищет локализованную строку, похожую на Объект расписаний.
        /// </summary>
        public static string STDScheduleMain_Caption {
            get {
                return ResourceManager.GetString("STDScheduleMain_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект расписаний.
        /// </summary>
        public static string STDScheduleMain_Description {
            get {
                return ResourceManager.GetString("STDScheduleMain_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_ScheduleName_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleName_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        public static string FIELD_ScheduleName_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleName_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата события.
        /// </summary>
        public static string FIELD_ScheduleDateTime_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleDateTime_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата события.
        /// </summary>
        public static string FIELD_ScheduleDateTime_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleDateTime_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_ScheduleNote_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleNote_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        public static string FIELD_ScheduleNote_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleNote_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид события.
        /// </summary>
        public static string FIELD_ScheduleType_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид события.
        /// </summary>
        public static string FIELD_ScheduleType_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата начала.
        /// </summary>
        public static string FIELD_ScheduleStart_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStart_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата начала.
        /// </summary>
        public static string FIELD_ScheduleStart_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStart_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак повторения.
        /// </summary>
        public static string FIELD_ShceduleRepeat_Caption {
            get {
                return ResourceManager.GetString("FIELD_ShceduleRepeat_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Признак повторения.
        /// </summary>
        public static string FIELD_ShceduleRepeat_Description {
            get {
                return ResourceManager.GetString("FIELD_ShceduleRepeat_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид повторения.
        /// </summary>
        public static string FIELD_ScheduleRepeatType_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleRepeatType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вид повторения.
        /// </summary>
        public static string FIELD_ScheduleRepeatType_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleRepeatType_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Период повторения.
        /// </summary>
        public static string FIELD_ScheduleRepeatPeriod_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleRepeatPeriod_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Период повторения.
        /// </summary>
        public static string FIELD_ScheduleRepeatPeriod_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleRepeatPeriod_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата окончания.
        /// </summary>
        public static string FIELD_ScheduleStopDateTime_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStopDateTime_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата окончания.
        /// </summary>
        public static string FIELD_ScheduleStopDateTime_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStopDateTime_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановить после.
        /// </summary>
        public static string FIELD_ScheduleStopAfter_Caption {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStopAfter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановить после.
        /// </summary>
        public static string FIELD_ScheduleStopAfter_Description {
            get {
                return ResourceManager.GetString("FIELD_ScheduleStopAfter_Description", resourceCulture);
            }
        }
    }
}
