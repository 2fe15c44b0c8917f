namespace Talrovel.Common.Services.Properties {
    using System;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Common.Services.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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

        internal static string CountryCodeKonverter_CountryDict_Deutschland {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Deutschland", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Schweiz {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Schweiz", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Österreich {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Österreich", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Vereinigtes_Königreich {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Vereinigtes_Königreich", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Frankreich {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Frankreich", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Italien {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Italien", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Niederlande {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Niederlande", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Belgien {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Belgien", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Polen {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Polen", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Dänemark {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Dänemark", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Luxemburg {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Luxemburg", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Tschechien {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Tschechien", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Spanien {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Spanien", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Portugal {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Portugal", resourceCulture);
            }
        }

        internal static string CountryCodeKonverter_CountryDict_Norwegen {
            get {
                return ResourceManager.GetString("CountryCodeKonverter_CountryDict_Norwegen", resourceCulture);
            }
        }
    }
}
