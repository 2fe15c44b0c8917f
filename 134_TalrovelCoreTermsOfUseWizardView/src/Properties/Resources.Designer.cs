namespace Talrovel.Core.TermsOfUseWizard.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.TermsOfUseWizard.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string LicensesAcceptanceWizard_Show_Allgemeinen_Lizenzbedingungen {
            get {
                return ResourceManager.GetString("LicensesAcceptanceWizard_Show_Allgemeinen_Lizenzbedingungen", resourceCulture);
            }
        }
        
        internal static string LicensesAcceptanceWizard_Show_Datenschutzrichtlinien {
            get {
                return ResourceManager.GetString("LicensesAcceptanceWizard_Show_Datenschutzrichtlinien", resourceCulture);
            }
        }
        
        internal static string LicensesAcceptanceWizard_Show_Nutzungsbedingungen {
            get {
                return ResourceManager.GetString("LicensesAcceptanceWizard_Show_Nutzungsbedingungen", resourceCulture);
            }
        }
        
        internal static string LicensesAcceptanceWizard_Show_Nutzungsbedingungen_ralmeria {
            get {
                return ResourceManager.GetString("LicensesAcceptanceWizard_Show_Nutzungsbedingungen_ralmeria", resourceCulture);
            }
        }
    }
}
