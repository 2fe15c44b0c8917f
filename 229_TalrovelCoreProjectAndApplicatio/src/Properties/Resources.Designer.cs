namespace Talrovel.Core.ProjectAndApplicationData.UI.Properties {

    /// <summary>Strongly typed access to the texts of the project and application data screens in Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Core.ProjectAndApplicationData.UI.Properties.Resources", typeof(Resources).Assembly);

        public static global::System.Globalization.CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>„Alle Bilddateien|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff“</summary>
        public static string Dialog_AlleBildDateien => ResourceManager.GetString("Dialog_AlleBildDateien", resourceCulture);

        /// <summary>„Die Datei '{0}' wurde nicht gefunden.“</summary>
        public static string MaterialConfigurationReader_Datei_nicht_gefunden => ResourceManager.GetString("MaterialConfigurationReader_Datei_nicht_gefunden", resourceCulture);

        /// <summary>„Fehler beim Laden der Datei '{0}': “</summary>
        public static string MaterialConfigurationReader_Fehler_beim_Laden_von_Datei => ResourceManager.GetString("MaterialConfigurationReader_Fehler_beim_Laden_von_Datei", resourceCulture);

        /// <summary>„Die Datei '{0}' ist ungültig.“</summary>
        public static string MaterialConfigurationReader_Ungültige_Datei => ResourceManager.GetString("MaterialConfigurationReader_Ungültige_Datei", resourceCulture);

        /// <summary>„Das Verzeichnis '{0}' wurde nicht gefunden.“</summary>
        public static string MaterialConfigurationReader_Verzeichnis_nicht_gefunden => ResourceManager.GetString("MaterialConfigurationReader_Verzeichnis_nicht_gefunden", resourceCulture);

        /// <summary>„Industrieversion“</summary>
        public static string MaterialConfiguration_Industrieversion => ResourceManager.GetString("MaterialConfiguration_Industrieversion", resourceCulture);

        /// <summary>„Das Erstellungsdatum ist ein Pflichtfeld“</summary>
        public static string ProjektDeckblatt_ErstellungsdatumPflichtfeld => ResourceManager.GetString("ProjektDeckblatt_ErstellungsdatumPflichtfeld", resourceCulture);

        /// <summary>„Pflichtfeld“</summary>
        public static string ProjektDeckblatt_Pflichtfeld => ResourceManager.GetString("ProjektDeckblatt_Pflichtfeld", resourceCulture);

        /// <summary>„Das Sortiment {0} ist nicht verfügbar“</summary>
        public static string ProjektDeckblatt_assortment_not_available => ResourceManager.GetString("ProjektDeckblatt_assortment_not_available", resourceCulture);

        /// <summary>„Sortiment nicht festgelegt“</summary>
        public static string ProjektDeckblatt_undefined_assortment => ResourceManager.GetString("ProjektDeckblatt_undefined_assortment", resourceCulture);

        /// <summary>„Liegenschaft“</summary>
        public static string TreeViewEditorItem_Liegenschaft => ResourceManager.GetString("TreeViewEditorItem_Liegenschaft", resourceCulture);

        /// <summary>„Daten der Liegenschaft bearbeiten“</summary>
        public static string TreeViewEditorItem_Liegenschaftsdatenbearbeiten => ResourceManager.GetString("TreeViewEditorItem_Liegenschaftsdatenbearbeiten", resourceCulture);

        /// <summary>„Materialauszug“</summary>
        public static string TreeViewEditorItem_Materialauszug => ResourceManager.GetString("TreeViewEditorItem_Materialauszug", resourceCulture);

        /// <summary>„Optionen des Materialauszugs bearbeiten“</summary>
        public static string TreeViewEditorItem_MaterialauszugsoptionenBearbeiten => ResourceManager.GetString("TreeViewEditorItem_MaterialauszugsoptionenBearbeiten", resourceCulture);

        /// <summary>„Planer“</summary>
        public static string TreeViewEditorItem_Planer => ResourceManager.GetString("TreeViewEditorItem_Planer", resourceCulture);

        /// <summary>„Daten des Planers bearbeiten“</summary>
        public static string TreeViewEditorItem_PlanerDatenBearbeiten => ResourceManager.GetString("TreeViewEditorItem_PlanerDatenBearbeiten", resourceCulture);

        /// <summary>„Projekt“</summary>
        public static string TreeViewEditorItem_Projekt => ResourceManager.GetString("TreeViewEditorItem_Projekt", resourceCulture);

        /// <summary>„Projektdaten bearbeiten“</summary>
        public static string TreeViewEditorItem_ProjektDatenBearbeiten => ResourceManager.GetString("TreeViewEditorItem_ProjektDatenBearbeiten", resourceCulture);

        /// <summary>„Projektdaten“</summary>
        public static string TreeViewEditorItem_Projektdaten => ResourceManager.GetString("TreeViewEditorItem_Projektdaten", resourceCulture);

        /// <summary>„Projektbezeichnung“</summary>
        public static string VariableEnvironmentProvider_ProjektBezeichnung => ResourceManager.GetString("VariableEnvironmentProvider_ProjektBezeichnung", resourceCulture);
    }
}
