namespace Talrovel.Core.Dpni.Ui.Implementation.Properties {

    /// <summary>Strongly typed access to the texts of the pipe network screens in Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Core.Dpni.Ui.Implementation.Properties.Resources", typeof(Resources).Assembly);

        public static global::System.Globalization.CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>„In Arbeit...“</summary>
        public static string ProgressIndicator_working => ResourceManager.GetString("ProgressIndicator_working", resourceCulture);

        /// <summary>„Bitte zunächst die Herstellerauswahl aufrufen.“</summary>
        public static string Message_zunächst_Herstellerauswahl_aufrufen => ResourceManager.GetString("Message_zunächst_Herstellerauswahl_aufrufen", resourceCulture);

        /// <summary>„Fehler“</summary>
        public static string DpniUiImpl_Fehler_Caption => ResourceManager.GetString("DpniUiImpl_Fehler_Caption", resourceCulture);

        /// <summary>„Interner Fehler beim Laden des Simulationsergebnisses.“</summary>
        public static string UpdateSimulationResult_interner_Fehler => ResourceManager.GetString("UpdateSimulationResult_interner_Fehler", resourceCulture);

        /// <summary>„Fließwege“</summary>
        public static string WaterExtraction_Column_FlowPaths => ResourceManager.GetString("WaterExtraction_Column_FlowPaths", resourceCulture);

        /// <summary>„Hinweis“</summary>
        public static string MessageBoxCaption_Hinweis => ResourceManager.GetString("MessageBoxCaption_Hinweis", resourceCulture);

        /// <summary>„Anzeigen“</summary>
        public static string ShowComponentsQuickFix_Anzeigen => ResourceManager.GetString("ShowComponentsQuickFix_Anzeigen", resourceCulture);

        /// <summary>„Selektiert die betroffenen Bauteile.“</summary>
        public static string ShowComponentsQuickFix_Selektiert_die_betroffenen_Bauteile => ResourceManager.GetString("ShowComponentsQuickFix_Selektiert_die_betroffenen_Bauteile", resourceCulture);

        /// <summary>„Zeigt die Entwässerungsflächen mit den zugehörigen Bauteilen an.“</summary>
        public static string ShowEntwässerungsflächenQuickFix_Description_Tooltip => ResourceManager.GetString("ShowEntwässerungsflächenQuickFix_Description_Tooltip", resourceCulture);

        /// <summary>„Optionen anzeigen“</summary>
        public static string ShowOptionsDialogQuickfix_Optionen_anzeigen => ResourceManager.GetString("ShowOptionsDialogQuickfix_Optionen_anzeigen", resourceCulture);

        /// <summary>„Öffnet den Options-Dialog.“</summary>
        public static string ShowOptionsDialogQuickfix_Öffnet_den_Options_Dialog => ResourceManager.GetString("ShowOptionsDialogQuickfix_Öffnet_den_Options_Dialog", resourceCulture);

        /// <summary>„Massenauszug anzeigen“</summary>
        public static string Progress_Titel_Massenauszug_anzeigen => ResourceManager.GetString("Progress_Titel_Massenauszug_anzeigen", resourceCulture);

        /// <summary>„Simulationsreport anzeigen“</summary>
        public static string Progress_Titel_Simulationsreport_anzeigen => ResourceManager.GetString("Progress_Titel_Simulationsreport_anzeigen", resourceCulture);

        /// <summary>„Hydraulikreport anzeigen“</summary>
        public static string Progress_Titel_Hydraulikreport_anzeigen => ResourceManager.GetString("Progress_Titel_Hydraulikreport_anzeigen", resourceCulture);

        /// <summary>„KTS: Ermittle günstigste Variante“</summary>
        public static string Progress_Titel_KTS_Ermittle_günstigste_Variante => ResourceManager.GetString("Progress_Titel_KTS_Ermittle_günstigste_Variante", resourceCulture);

        /// <summary>„Ändern“</summary>
        public static string AssignProductQuickFix_Ändern => ResourceManager.GetString("AssignProductQuickFix_Ändern", resourceCulture);

        /// <summary>„Öffnet den Dialog zur Auswahl eines Produkts.“</summary>
        public static string AssignProductQuickFix_Öffnet_den_Dialog_zur_Auswahl_eines_Produkts => ResourceManager.GetString("AssignProductQuickFix_Öffnet_den_Dialog_zur_Auswahl_eines_Produkts", resourceCulture);

        /// <summary>„Aufheben“</summary>
        public static string BauteileProduktFestsetzungAufhebenQuickfix_Aufheben => ResourceManager.GetString("BauteileProduktFestsetzungAufhebenQuickfix_Aufheben", resourceCulture);

        /// <summary>„Hebt die Produkt-Fixierung auf.“</summary>
        public static string BauteileProduktFestsetzungAufhebenQuickfix_Hebt_die_Produkt_Fixierung_auf => ResourceManager.GetString("BauteileProduktFestsetzungAufhebenQuickfix_Hebt_die_Produkt_Fixierung_auf", resourceCulture);

        /// <summary>„Ändert die Nutzungsarten.“</summary>
        public static string SetzeNutzungsArtQuickfix_Ändert_die_Nutzungsarten => ResourceManager.GetString("SetzeNutzungsArtQuickfix_Ändert_die_Nutzungsarten", resourceCulture);
    

        /// <summary>„Entferne Spülrelevanz“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Entferne_Spülrelevanz => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Entferne_Spülrelevanz", resourceCulture);

        /// <summary>„Entfernt die Eigenschaft 'Spülrelevant' des Verbrauchers.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Entfernt_die_Eigenschaft_Spülrelevant_des_Verbrauchers => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Entfernt_die_Eigenschaft_Spülrelevant_des_Verbrauchers", resourceCulture);

        /// <summary>„Entferne Nutzungseinheit“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Entferne_Nutzungseinheit => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Entferne_Nutzungseinheit", resourceCulture);

        /// <summary>„Entfernt die Nutzungseinheit aus dem Bauteil.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Entfernt_die_Nutzungseinheit_aus_dem_Bauteil => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Entfernt_die_Nutzungseinheit_aus_dem_Bauteil", resourceCulture);

        /// <summary>„Beheben“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Beheben => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Beheben", resourceCulture);

        /// <summary>„Aktiviert die Option 'Zweiter Zulauf'.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Zweiter_Zulauf => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Zweiter_Zulauf", resourceCulture);

        /// <summary>„Aktiviert die Option 'Beheizt'.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option__Beheizt => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option__Beheizt", resourceCulture);

        /// <summary>„Deaktiviert die Option 'Beheizt'.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Beheizt => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Beheizt", resourceCulture);

        /// <summary>„Aktiviert die Option 'Gedämmt'.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Gedämmt => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Aktiviert_die_Option_Gedämmt", resourceCulture);

        /// <summary>„Deaktiviert die Option 'Gedämmt'.“</summary>
        public static string InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Gedämmt => ResourceManager.GetString("InvalidBauteilMerkmalQuickFix_Deaktiviert_die_Option_Gedämmt", resourceCulture);

        /// <summary>„Teilstreckentyp zurücksetzen“</summary>
        public static string InvalidTeilstreckenMerkmalQuickFix_Teilstreckentyp_zurücksetzen => ResourceManager.GetString("InvalidTeilstreckenMerkmalQuickFix_Teilstreckentyp_zurücksetzen", resourceCulture);

        /// <summary>„Setzt den Typ der Teilstrecke auf den berechneten Wert zurück.“</summary>
        public static string InvalidTeilstreckenMerkmalQuickFix_Setzt_den_Typ_der_Teilstrecke_auf_den_berechneten_Wert_zurück => ResourceManager.GetString("InvalidTeilstreckenMerkmalQuickFix_Setzt_den_Typ_der_Teilstrecke_auf_den_berechneten_Wert_zurück", resourceCulture);

        /// <summary>„Aktiviert die Verbrühungsschutz-Prüfung.“</summary>
        public static string AktiviereVerbrühungsSchutzPrüfungQuickfix_Aktiviert_die_Verbrühungsschutz_Prüfung => ResourceManager.GetString("AktiviereVerbrühungsSchutzPrüfungQuickfix_Aktiviert_die_Verbrühungsschutz_Prüfung", resourceCulture);

        /// <summary>„Setzt alle Misch- bzw. PWH-Verbraucher bis auf die 2 größten auf 'Ignorieren'.“</summary>
        public static string PwhVerbraucherIgnorierenQuickFix_Setzt_alle_Misch_bzw_PWH_Verbraucher_bis_auf_die_2_Größten_auf_ignorieren => ResourceManager.GetString("PwhVerbraucherIgnorierenQuickFix_Setzt_alle_Misch_bzw_PWH_Verbraucher_bis_auf_die_2_Größten_auf_ignorieren", resourceCulture);

        /// <summary>„KTS-Auslegung“</summary>
        public static string ShowKtsAuslegungQuickfix_KTS_Auslegung => ResourceManager.GetString("ShowKtsAuslegungQuickfix_KTS_Auslegung", resourceCulture);

        /// <summary>„Öffnet den Dialog zur Auslegung der Frischwasserstation.“</summary>
        public static string ShowKtsAuslegungQuickfix_Öffnet_den_Dialog_zur_Auslegung_der_Frischwasserstation => ResourceManager.GetString("ShowKtsAuslegungQuickfix_Öffnet_den_Dialog_zur_Auslegung_der_Frischwasserstation", resourceCulture);
    }
}
