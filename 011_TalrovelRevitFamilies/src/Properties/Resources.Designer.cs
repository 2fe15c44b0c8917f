namespace Talrovel.Revit.Families.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Revit.Families.Properties.Resources", typeof(Resources).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Erstelle gemeinsame Geometrien
        /// </summary>
        internal static string GeometryGenerator_Create_CreateCommonGeometies {
            get {
                return ResourceManager.GetString("GeometryGenerator_Create_CreateCommonGeometies", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Erstelle grobe Geometrien
        /// </summary>
        internal static string GeometryGenerator_Create_CreateRawGeometries {
            get {
                return ResourceManager.GetString("GeometryGenerator_Create_CreateRawGeometries", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Erstelle feine Geometrien
        /// </summary>
        internal static string GeometryGenerator_Create_CreateSmoothGeometries {
            get {
                return ResourceManager.GetString("GeometryGenerator_Create_CreateSmoothGeometries", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Die von Ihnen aufgerufene Funktion steht in dieser Version noch nicht zur Verfügung.
        /// </summary>
        internal static string NotImplementedCommand_Execute_Die_von_Ihnen_aufgerufene_Funktion_steht_in_dieser_Version_noch_nicht_zur_Verfügung_ {
            get {
                return ResourceManager.GetString("NotImplementedCommand_Execute_Die_von_Ihnen_aufgerufene_Funktion_steht_in_dieser_Version_noch_nicht_zur_Verfügung_", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hinweis
        /// </summary>
        internal static string NotImplementedCommand_Execute_Hinweis {
            get {
                return ResourceManager.GetString("NotImplementedCommand_Execute_Hinweis", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Erstelle Parameter '{0}'
        /// </summary>
        internal static string ParameterFactory_CreateParameters_CreateProperty {
            get {
                return ResourceManager.GetString("ParameterFactory_CreateParameters_CreateProperty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Erstelle Familie '{0}'
        /// </summary>
        internal static string FamilyGenerator_Generate_CreateFamily {
            get {
                return ResourceManager.GetString("FamilyGenerator_Generate_CreateFamily", resourceCulture);
            }
        }
    }
}
