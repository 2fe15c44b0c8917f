// Written from the keys its callers use (no part held the views' resources).
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to über Mindestdruck mit Vr.
        /// </summary>
        public static string AusstoßzeitBerechnungsArtConverter_Vr {
            get {
                return ResourceManager.GetString("AusstoßzeitBerechnungsArtConverter_Vr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to bei Mindestfließdruck.
        /// </summary>
        public static string AusstoßzeitBerechnungsArtConverter_bei_Fließdruck {
            get {
                return ResourceManager.GetString("AusstoßzeitBerechnungsArtConverter_bei_Fließdruck", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to bei Mindestruhedruck.
        /// </summary>
        public static string AusstoßzeitBerechnungsArtConverter_bei_Ruhedruck {
            get {
                return ResourceManager.GetString("AusstoßzeitBerechnungsArtConverter_bei_Ruhedruck", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Position: {0}.
        /// </summary>
        public static string Druckverlauf_Position_FormatString {
            get {
                return ResourceManager.GetString("Druckverlauf_Position_FormatString", resourceCulture);
            }
        }
    }
}
