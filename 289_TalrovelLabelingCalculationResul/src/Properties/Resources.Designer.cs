namespace Talrovel.Labeling.CalculationResultProvider.Properties {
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
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Labeling.CalculationResultProvider.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Raumnummer.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumnummer {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumnummer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Raumname.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumname {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumname", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Geschossnummer.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossnummer {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossnummer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Geschossname.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossname {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossname", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Gebäudenummer.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudenummer {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudenummer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Gebäudename.
        /// </summary>
        internal static string CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudename {
            get {
                return ResourceManager.GetString("CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudename", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für alle Teilstrecken vom Typ {0}.{1}.
        /// </summary>
        internal static string ForAllSectionsFromType {
            get {
                return ResourceManager.GetString("ForAllSectionsFromType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für alle Teilstrecken aus {0}.
        /// </summary>
        internal static string ForAllSections {
            get {
                return ResourceManager.GetString("ForAllSections", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für alle Teilstrecken vom Typ {0} aller Medien.
        /// </summary>
        internal static string ForAllSectionsFromTypeWithoutNamespace {
            get {
                return ResourceManager.GetString("ForAllSectionsFromTypeWithoutNamespace", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Für alle Teilstrecken des Gewerks {0}.
        /// </summary>
        internal static string ForAllSectionsFromTrade {
            get {
                return ResourceManager.GetString("ForAllSectionsFromTrade", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unbekannter Teilstreckentyp..
        /// </summary>
        internal static string UnknownSectiontype {
            get {
                return ResourceManager.GetString("UnknownSectiontype", resourceCulture);
            }
        }
    }
}
