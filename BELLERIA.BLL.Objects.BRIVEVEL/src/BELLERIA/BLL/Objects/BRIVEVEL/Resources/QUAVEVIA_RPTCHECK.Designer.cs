namespace BELLERIA.BLL.Objects.BRIVEVEL.Resources {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // в результате такого действия, как удаление или добавление члена в файл ресурсов.
    // Чтобы внести изменение, измените файл ресурсов .ResX, а затем перезапустите ResGen
    // с параметром /str, или перестройте проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class QUAVEVIA_RPTCHECK {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal QUAVEVIA_RPTCHECK() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.BRIVEVEL.Resources.IXRIFEN_DRAROLIO_RPTCHECK", typeof(QUAVEVIA_RPTCHECK).Assembly);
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
        ///   Возвращает локализованную строку, аналогичную DRAROLIORef.
        /// </summary>
        public static string DRAROLIORef {
            get {
                return ResourceManager.GetString("DRAROLIORef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную ReportRef.
        /// </summary>
        public static string ReportRef {
            get {
                return ResourceManager.GetString("ReportRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Code.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Year.
        /// </summary>
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Quarter.
        /// </summary>
        public static string Quarter {
            get {
                return ResourceManager.GetString("Quarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную Month.
        /// </summary>
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную IsSummary.
        /// </summary>
        public static string IsSummary {
            get {
                return ResourceManager.GetString("IsSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Возвращает локализованную строку, аналогичную CreatedBy.
        /// </summary>
        public static string CreatedBy {
            get {
                return ResourceManager.GetString("CreatedBy", resourceCulture);
            }
        }
    }
}
