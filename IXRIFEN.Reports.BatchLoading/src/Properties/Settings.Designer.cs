namespace IXRIFEN.Reports.BatchLoading.Properties {

    /// <summary>
    /// The user settings of the batch loading: the last folder loaded from and the saved login
    /// parameters (LoginParameters.Save).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPath {
            get {
                return ((string)(this["LastPath"]));
            }
            set {
                this["LastPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FDProviderSettings {
            get {
                return ((string)(this["FDProviderSettings"]));
            }
            set {
                this["FDProviderSettings"] = value;
            }
        }
    }
}
