namespace Talrovel.Core.Material.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://images.productportal.example/images/")]
        public string ImageSourceUrl {
            get {
                return ((string)(this["ImageSourceUrl"]));
            }
            set {
                this["ImageSourceUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.productportal.example/")]
        public string RalmeriaHost {
            get {
                return ((string)(this["RalmeriaHost"]));
            }
            set {
                this["RalmeriaHost"] = value;
            }
        }
    }
}
