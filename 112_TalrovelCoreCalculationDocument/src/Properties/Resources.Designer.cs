namespace Talrovel.Core.Calculation.Document.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Calculation.Document.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden der Datei '{0}': .
        /// </summary>
        internal static string Archive_Load_
            => ResourceManager.GetString("Archive_Load_", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Abwasserergebnisse werden geladen....
        /// </summary>
        internal static string Archive_Load_Abwasserergebnisse
            => ResourceManager.GetString("Archive_Load_Abwasserergebnisse", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Das Dokument wurde mit einer neueren Programmversion erstellt und kann mit dieser Version nicht geöffnet werden..
        /// </summary>
        internal static string Archive_Load_Dokument_von_neuer_Programmversion
            => ResourceManager.GetString("Archive_Load_Dokument_von_neuer_Programmversion", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Fehler.
        /// </summary>
        internal static string Archive_Load_Fehler
            => ResourceManager.GetString("Archive_Load_Fehler", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden der Simulation: .
        /// </summary>
        internal static string Archive_Load_Fehler_beim_Laden_der_Simulation
            => ResourceManager.GetString("Archive_Load_Fehler_beim_Laden_der_Simulation", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Heizungsergebnisse werden geladen....
        /// </summary>
        internal static string Archive_Load_Heizungsergebnisse
            => ResourceManager.GetString("Archive_Load_Heizungsergebnisse", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Trinkwasserergebnisse werden geladen....
        /// </summary>
        internal static string Archive_Load_Trinkwasserergebnisse
            => ResourceManager.GetString("Archive_Load_Trinkwasserergebnisse", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Dokument '{0}' wird geöffnet....
        /// </summary>
        internal static string Archive_Opening_Document
            => ResourceManager.GetString("Archive_Opening_Document", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Die Geoposition zur Postleitzahl {0} konnte nicht ermittelt werden: .
        /// </summary>
        internal static string GetRegenspenden_GeoPositionNichtErmittelbar
            => ResourceManager.GetString("GetRegenspenden_GeoPositionNichtErmittelbar", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Das Sortiment '{0}' der gespeicherten Materialkonfiguration wird nicht unterstützt. Soll die Materialkonfiguration zurückgesetzt werden?.
        /// </summary>
        internal static string LoadMaterialConfiguration_UnsupportedAssortment
            => ResourceManager.GetString("LoadMaterialConfiguration_UnsupportedAssortment", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Das Derivat '{0}' der gespeicherten Materialkonfiguration wird nicht unterstützt. Soll die Materialkonfiguration zurückgesetzt werden?.
        /// </summary>
        internal static string LoadMaterialConfiguration_UnsupportedDerivat
            => ResourceManager.GetString("LoadMaterialConfiguration_UnsupportedDerivat", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Achtung.
        /// </summary>
        internal static string Message_Caption_Achtung
            => ResourceManager.GetString("Message_Caption_Achtung", resourceCulture);

        /// <summary>
        ///   Looks up a localized string similar to Alle.
        /// </summary>
        internal static string PlaneInfo_Alle
            => ResourceManager.GetString("PlaneInfo_Alle", resourceCulture);
    }
}
