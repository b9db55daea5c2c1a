namespace BELLERIA.BLL.Objects.STDSheduleType.Resources {
            /// <summary>
            ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
            /// </summary>
            // Этот класс создан автоматически из класса StronglyTypedResourceBuilder
            // с помощью такого средства, как ResGen или Visual Studio.
            // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
            // с параметром /str или перестройте свой проект VS.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
            public class STDScheduleTypeMain {

                        private static global::System.Resources.ResourceManager resourceMan;

                        private static global::System.Globalization.CultureInfo resourceCulture;

                        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
                        internal STDScheduleTypeMain() {
                        }

                        /// <summary>
                        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
                        /// </summary>
                        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                        public static global::System.Resources.ResourceManager ResourceManager {
                                    get {
                                                if (object.ReferenceEquals(resourceMan, null)) {
                                                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDSheduleType.Resources.STDScheduleTypeMain", typeof(STDScheduleTypeMain).Assembly);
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
                        ///   Ищет локализованную строку, похожую на Типы расписаний.
                        /// </summary>
                        public static string STDScheduleTypeMain_Caption {
                                    get {
                                                return ResourceManager.GetString("STDScheduleTypeMain_Caption", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Документ содержит типы расписаний пациентов.
                        /// </summary>
                        public static string STDScheduleTypeMain_Description {
                                    get {
                                                return ResourceManager.GetString("STDScheduleTypeMain_Description", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Тип расписания.
                        /// </summary>
                        public static string FIELD_ScheduleTypeName_Caption {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeName_Caption", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Тип расписания.
                        /// </summary>
                        public static string FIELD_ScheduleTypeName_Description {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeName_Description", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Код типа расписания.
                        /// </summary>
                        public static string FIELD_ScheduleTypeCode_Caption {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeCode_Caption", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Код типа расписания.
                        /// </summary>
                        public static string FIELD_ScheduleTypeCode_Description {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeCode_Description", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Примечание.
                        /// </summary>
                        public static string FIELD_ScheduleTypeNote_Caption {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeNote_Caption", resourceCulture);
                                    }
                        }

                        /// <summary>
                        ///   Ищет локализованную строку, похожую на Примечание.
                        /// </summary>
                        public static string FIELD_ScheduleTypeNote_Description {
                                    get {
                                                return ResourceManager.GetString("FIELD_ScheduleTypeNote_Description", resourceCulture);
                                    }
                        }
            }
}
