namespace Talrovel.Core.Schemagenerator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.8.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDimDlg {
            get {
                return ((bool)(this["ShowDimDlg"]));
            }
            set {
                this["ShowDimDlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowTSDlg {
            get {
                return ((bool)(this["ShowTSDlg"]));
            }
            set {
                this["ShowTSDlg"] = value;
            }
        }
        
	public Settings () {
	}
        
	private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
	}
	
	private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
	}
    }
}
