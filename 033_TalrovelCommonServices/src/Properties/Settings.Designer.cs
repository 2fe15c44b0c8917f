namespace Talrovel.Common.Services.Properties {

    /// <summary>
    /// Settings of the common services. GeoInfoBackendUrl is the address of the geo server that
    /// GeoInfoService asks; it points at this machine unless the user's settings name another.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:5080/")]
        public string GeoInfoBackendUrl {
            get {
                return ((string)(this["GeoInfoBackendUrl"]));
            }
            set {
                this["GeoInfoBackendUrl"] = value;
            }
        }
    }
}
