namespace Talrovel.Studio.Engine.Properties {

    /// <summary>Strongly typed access to the texts of the Studio engine in Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Studio.Engine.Properties.Resources", typeof(Resources).Assembly);

        public static global::System.Globalization.CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>„Bitte geben Sie den neuen Namen für die Kopie der Datei '{0}' ein:“</summary>
        public static string DocumentBase_CopyTo_Bitte_geben_Sie_den_neuen_Namen_für_die_Kopie_der_Datei___0___ein_ => ResourceManager.GetString("DocumentBase_CopyTo_Bitte_geben_Sie_den_neuen_Namen_für_die_Kopie_der_Datei___0___ein_", resourceCulture);

        /// <summary>„Datei kopieren“</summary>
        public static string DocumentBase_CopyTo_Datei_kopieren => ResourceManager.GetString("DocumentBase_CopyTo_Datei_kopieren", resourceCulture);

        /// <summary>„Die Datei '{0}' existiert bereits.“</summary>
        public static string DocumentBase_CopyTo_Dateiname_Existiert => ResourceManager.GetString("DocumentBase_CopyTo_Dateiname_Existiert", resourceCulture);

        /// <summary>„Die Datei '{0}' kann nicht gelöscht werden.“</summary>
        public static string DocumentBase_Delete_ => ResourceManager.GetString("DocumentBase_Delete_", resourceCulture);

        /// <summary>„Die Datei '{1}' liegt nicht im Projektordner '{0}'.“</summary>
        public static string DocumentBase_FileNameRelativeToProject_ => ResourceManager.GetString("DocumentBase_FileNameRelativeToProject_", resourceCulture);

        /// <summary>„Die Datei kann nicht bearbeitet werden, weil die Datei nicht gefunden wurde.“</summary>
        public static string DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden__weil_die_Datei_nicht_gefunden_wurde => ResourceManager.GetString("DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden__weil_die_Datei_nicht_gefunden_wurde", resourceCulture);

        /// <summary>„Die Datei kann nicht bearbeitet werden, weil kein Editor für diesen Dateityp registriert ist.“</summary>
        public static string DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden_weil_kein_Editor_für_diesen_Dateityp_registriert_ist => ResourceManager.GetString("DocumentBase_OnEditDocument_Datei_kann_nicht_bearbeitet_werden_weil_kein_Editor_für_diesen_Dateityp_registriert_ist", resourceCulture);

        /// <summary>„Die Datei kann nicht umbenannt werden, da sie geöffnet ist.“</summary>
        public static string DocumentBase_Rename_Die_Datei_kann_nicht_umbenannt_werden_da_sie_geöffnet_ist_ => ResourceManager.GetString("DocumentBase_Rename_Die_Datei_kann_nicht_umbenannt_werden_da_sie_geöffnet_ist_", resourceCulture);

        /// <summary>„Es ist ein Fehler aufgetreten“</summary>
        public static string Error_AnErrorOccurred => ResourceManager.GetString("Error_AnErrorOccurred", resourceCulture);

        /// <summary>„Das Dokument {0} kann nicht geöffnet werden, weil die Datei '{1}' nicht existiert.“</summary>
        public static string Error_CannotOpenNonExistingDocument => ResourceManager.GetString("Error_CannotOpenNonExistingDocument", resourceCulture);

        /// <summary>„Diese Funktion ist nicht verfügbar.“</summary>
        public static string Error_FunctionNotAvailable => ResourceManager.GetString("Error_FunctionNotAvailable", resourceCulture);

        /// <summary>„{\rtf1\ansi Hilfe: Befehle der Anwendung. Wählen Sie links einen Befehl, um seine Beschreibung zu sehen.}“</summary>
        public static global::System.IO.Stream Help => new global::System.IO.MemoryStream(global::System.Text.Encoding.UTF8.GetBytes(ResourceManager.GetString("Help", resourceCulture)));

        /// <summary>„Bitte warten...“</summary>
        public static string Progress_BeingBusy => ResourceManager.GetString("Progress_BeingBusy", resourceCulture);

        /// <summary>„Befehl {0} wird ausgeführt...“</summary>
        public static string Progress_CommandBeingBusy => ResourceManager.GetString("Progress_CommandBeingBusy", resourceCulture);

        /// <summary>„Das Projekt existiert bereits.“</summary>
        public static string ProjectServices_CreateProjectFromTemplate_Projekt_existiert_bereits_ => ResourceManager.GetString("ProjectServices_CreateProjectFromTemplate_Projekt_existiert_bereits_", resourceCulture);

        /// <summary>„Das Projekt '{0}' kann nicht erstellt werden, weil der Projektordner '{1}' bereits existiert.“</summary>
        public static string ProjectServices_CreateProject_Das_Projekt___0___kann_nicht_erstellt_werden__weil_der_Projektordner___1___bereits_existiert_ => ResourceManager.GetString("ProjectServices_CreateProject_Das_Projekt___0___kann_nicht_erstellt_werden__weil_der_Projektordner___1___bereits_existiert_", resourceCulture);

        /// <summary>„Automatische Sicherung wurde durchgeführt.“</summary>
        public static string Project_OnSaveAsRecoveryFile_Automatische_Sicherung_wurde_durchgeführt_ => ResourceManager.GetString("Project_OnSaveAsRecoveryFile_Automatische_Sicherung_wurde_durchgeführt_", resourceCulture);

        /// <summary>„Uhr“</summary>
        public static string RecentProjectListItem_Uhr => ResourceManager.GetString("RecentProjectListItem_Uhr", resourceCulture);

        /// <summary>„Das Produktsortiment {0} wird nicht unterstützt.“</summary>
        public static string Startup_Produkt_Sortiment_wird_nicht_unterstützt => ResourceManager.GetString("Startup_Produkt_Sortiment_wird_nicht_unterstützt", resourceCulture);

        /// <summary>„Bereit“</summary>
        public static string StatusBar_DefaultStatusText => ResourceManager.GetString("StatusBar_DefaultStatusText", resourceCulture);

        /// <summary>„Befehl {0} abgebrochen“</summary>
        public static string Status_CancelledCommand => ResourceManager.GetString("Status_CancelledCommand", resourceCulture);

        /// <summary>„Der Befehl {0} kann zurzeit nicht ausgeführt werden.“</summary>
        public static string Status_CannotExecuteCommand => ResourceManager.GetString("Status_CannotExecuteCommand", resourceCulture);

        /// <summary>„Befehl {0} wird gestartet“</summary>
        public static string Status_CommandIsStarted => ResourceManager.GetString("Status_CommandIsStarted", resourceCulture);

        /// <summary>„Befehl {0} beendet“</summary>
        public static string Status_FinishedCommand => ResourceManager.GetString("Status_FinishedCommand", resourceCulture);

        /// <summary>„Lade Komponenten...“</summary>
        public static string Status_LoadComponents => ResourceManager.GetString("Status_LoadComponents", resourceCulture);

        /// <summary>„Lade Plug-ins...“</summary>
        public static string Status_LoadPlugins => ResourceManager.GetString("Status_LoadPlugins", resourceCulture);

        /// <summary>„{0} Plug-ins geladen“</summary>
        public static string Status_LoadedPlugins => ResourceManager.GetString("Status_LoadedPlugins", resourceCulture);

        /// <summary>„Lade {0}...“</summary>
        public static string Status_LoadingDocumentFile => ResourceManager.GetString("Status_LoadingDocumentFile", resourceCulture);

        /// <summary>„Lade Plug-in {0}...“</summary>
        public static string Status_LoadingPlugin => ResourceManager.GetString("Status_LoadingPlugin", resourceCulture);

        /// <summary>„Öffne {0}...“</summary>
        public static string Status_OpenDocument => ResourceManager.GetString("Status_OpenDocument", resourceCulture);

        /// <summary>„Befehl {0} gestartet“</summary>
        public static string Status_StartedCommand => ResourceManager.GetString("Status_StartedCommand", resourceCulture);

        /// <summary>„Fehler“</summary>
        public static string StudioEngine_Fehler => ResourceManager.GetString("StudioEngine_Fehler", resourceCulture);

        /// <summary>„Starte...“</summary>
        public static string StudioEngine_RegisterServices_Starte___ => ResourceManager.GetString("StudioEngine_RegisterServices_Starte___", resourceCulture);

        /// <summary>„Das Verzeichnis ist schreibgeschützt.“</summary>
        public static string StudioEngine_Schreibgeschütztes_Verzeichnis => ResourceManager.GetString("StudioEngine_Schreibgeschütztes_Verzeichnis", resourceCulture);
    

        /// <summary>„Ansicht“</summary>
        public static string MainWindow_CreateToolViewButtons_Ansicht => ResourceManager.GetString("MainWindow_CreateToolViewButtons_Ansicht", resourceCulture);

        /// <summary>„{0} anzeigen“</summary>
        public static string MainWindow_CreateToolViewButtons__0__anzeigen => ResourceManager.GetString("MainWindow_CreateToolViewButtons__0__anzeigen", resourceCulture);

        /// <summary>„Bitte beenden Sie den '{0}' Befehl vor dem Schließen des Projektes.“</summary>
        public static string MainWindow_Project_Closing_Bitte_beenden_Sie_den___0___Befehl_vor_dem_Schließen_des_Projektes_ => ResourceManager.GetString("MainWindow_Project_Closing_Bitte_beenden_Sie_den___0___Befehl_vor_dem_Schließen_des_Projektes_", resourceCulture);

        /// <summary>„Dokumente speichern“</summary>
        public static string MainWindow_Project_Closing_Dokumente_speichern => ResourceManager.GetString("MainWindow_Project_Closing_Dokumente_speichern", resourceCulture);

        /// <summary>„Möchten Sie die Änderungen in '{0}' speichern?“</summary>
        public static string MainWindow_Project_DocumentClosing_Möchten_Sie_die_Änderungen_in_speichern_ => ResourceManager.GetString("MainWindow_Project_DocumentClosing_Möchten_Sie_die_Änderungen_in_speichern_", resourceCulture);

        /// <summary>„Achtung“</summary>
        public static string MainWindow_Project_DocumentClosing_Achtung => ResourceManager.GetString("MainWindow_Project_DocumentClosing_Achtung", resourceCulture);
    }
}
