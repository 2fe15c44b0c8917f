// Written from the keys its callers use (no part held the views' resources).
namespace Talrovel.Core.Hydraulic.UI.Common.Views.Properties {
    
    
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
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Common.Views.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Alle.
        /// </summary>
        public static string BauteilTyp_Alle {
            get {
                return ResourceManager.GetString("BauteilTyp_Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Teilstrecken ausgewählt.
        /// </summary>
        public static string TeilstreckenTabellenControl_KeineTeilstreckenAusgewähltLabel {
            get {
                return ResourceManager.GetString("TeilstreckenTabellenControl_KeineTeilstreckenAusgewähltLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Teilstrecken müssen noch dimensioniert werden.
        /// </summary>
        public static string TeilstreckenTabellenControl_Teilstrecken_müssen_noch_dimensioniert_werden {
            get {
                return ResourceManager.GetString("TeilstreckenTabellenControl_Teilstrecken_müssen_noch_dimensioniert_werden", resourceCulture);
            }
        }
    }
}
