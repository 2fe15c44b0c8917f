namespace Talrovel.Studio.Raumbuch.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.ralmeria.de/")]
        public string RalmeriaHost {
            get {
                return ((string)(this["RalmeriaHost"]));
            }
            set {
                this["RalmeriaHost"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://images.ralmeria.de/images/")]
        public string ImageSourceUrl {
            get {
                return ((string)(this["ImageSourceUrl"]));
            }
            set {
                this["ImageSourceUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://backend.ralmeria.de/")]
        public string RalmeriaBackendUrl {
            get {
                return ((string)(this["RalmeriaBackendUrl"]));
            }
            set {
                this["RalmeriaBackendUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RalmeriaDataLanguage {
            get {
                return ((string)(this["RalmeriaDataLanguage"]));
            }
            set {
                this["RalmeriaDataLanguage"] = value;
            }
        }
    }
}
