namespace BELLERIA.Common.ResourceManager.BLL.FD.BLL.ConfigurationProvider.ConfigurationProviderXML {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и и тому подобного.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FD.Common.ResourceManager.BLL.FD.BLL.ConfigurationProvider.ConfigurationPr" +
                            "oviderXML.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string btnSaveSite_Text {
            get {
                return ResourceManager.GetString("btnSaveSite.Text", resourceCulture);
            }
        }
        
        internal static string Button3_Text {
            get {
                return ResourceManager.GetString("Button3.Text", resourceCulture);
            }
        }
        
        internal static string Button4_Text {
            get {
                return ResourceManager.GetString("Button4.Text", resourceCulture);
            }
        }
        
        internal static string ButtonDelete_Text {
            get {
                return ResourceManager.GetString("ButtonDelete.Text", resourceCulture);
            }
        }
        
        internal static string CheckBoxCrypted_Text {
            get {
                return ResourceManager.GetString("CheckBoxCrypted.Text", resourceCulture);
            }
        }
        
        internal static string ERROR_FILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_FILE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string ERROR_FILE_NOT_FOUND_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_FILE_NOT_FOUND_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string ERROR_UNKNOWN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ERROR_UNKNOWN_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string GroupBox2_Text {
            get {
                return ResourceManager.GetString("GroupBox2.Text", resourceCulture);
            }
        }
        
        internal static string GroupBox4_Text {
            get {
                return ResourceManager.GetString("GroupBox4.Text", resourceCulture);
            }
        }
        
        internal static string Label16_Text {
            get {
                return ResourceManager.GetString("Label16.Text", resourceCulture);
            }
        }
        
        internal static string Label19_Text {
            get {
                return ResourceManager.GetString("Label19.Text", resourceCulture);
            }
        }
        
        internal static string Label21_Text {
            get {
                return ResourceManager.GetString("Label21.Text", resourceCulture);
            }
        }
        
        internal static string Label22_Text {
            get {
                return ResourceManager.GetString("Label22.Text", resourceCulture);
            }
        }
        
        internal static string Label23_Text {
            get {
                return ResourceManager.GetString("Label23.Text", resourceCulture);
            }
        }
        
        internal static string Label24_Text {
            get {
                return ResourceManager.GetString("Label24.Text", resourceCulture);
            }
        }
        
        internal static string Label25_Text {
            get {
                return ResourceManager.GetString("Label25.Text", resourceCulture);
            }
        }
        
        internal static string Label30_Text {
            get {
                return ResourceManager.GetString("Label30.Text", resourceCulture);
            }
        }
        
        internal static string Label31_Text {
            get {
                return ResourceManager.GetString("Label31.Text", resourceCulture);
            }
        }
        
        internal static string Label32_Text {
            get {
                return ResourceManager.GetString("Label32.Text", resourceCulture);
            }
        }
        
        internal static string MESSAGE_DELETE_RECORD {
            get {
                return ResourceManager.GetString("MESSAGE_DELETE_RECORD", resourceCulture);
            }
        }
        
        internal static string MESSAGE_QUESTION_CAPTION {
            get {
                return ResourceManager.GetString("MESSAGE_QUESTION_CAPTION", resourceCulture);
            }
        }
        
        internal static string MESSAGE_RECORD_SAVED {
            get {
                return ResourceManager.GetString("MESSAGE_RECORD_SAVED", resourceCulture);
            }
        }
        
        internal static string this_Text {
            get {
                return ResourceManager.GetString("this.Text", resourceCulture);
            }
        }
    }
}
