namespace Talrovel.Studio.StartPage.Properties {

    /// <summary>Lokalisierungs-Ressourcenklasse für das Plugin für die Startseite.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>Erstellt eine neue Instanz der Ressourcenklasse.</summary>
        internal Resources() {
        }
        /// <summary>Gibt die zwischengespeicherte Instanz des Ressourcen-Managers von Talrovel.Studio.StartPage.Properties.Resources zurück.</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Studio.StartPage.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///  Ressourcen-Lookups, die diese stark typisierte Ressourcenklasse verwenden.</summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Bitte um Rückruf unter: {0}“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_ {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_RückrufBitteErstellen_Bitte_um_Rückruf_unter_", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Supportanfrage“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_RückrufBitteErstellen_Supportanfrage", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Version {0} steht zum Download bereit“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_UpdateHint_Version_steht_zum_Download_bereit", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Ermittle Status...“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___ {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Ermittle_Status___", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Diese Version ist auf dem aktuellen Stand“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Version_ist_aktuell", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Version aktualisieren“ ähnelt.</summary>
        public static string NewLeftStartPageViewModel_UpdateStatus_Version_updaten {
            get {
                return ResourceManager.GetString("NewLeftStartPageViewModel_UpdateStatus_Version_updaten", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Willkommen bei Studio {0}“ ähnelt.</summary>
        public static string NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion {
            get {
                return ResourceManager.GetString("NewTopStartPageViewModel_Willkommen_Willkommen_bei_Studioversion", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Neu“ ähnelt.</summary>
        public static string ProjektVerwaltungsControl_Projekt_neu {
            get {
                return ResourceManager.GetString("ProjektVerwaltungsControl_Projekt_neu", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Projekt öffnen“ ähnelt.</summary>
        public static string ProjektVerwaltungsControl_Projekt_öffnen {
            get {
                return ResourceManager.GetString("ProjektVerwaltungsControl_Projekt_öffnen", resourceCulture);
            }
        }
        public static string ProjektVerwaltungsControl_Projekt_öffnen_aus_Archiv {
            get {
                return ResourceManager.GetString("ProjektVerwaltungsControl_Projekt_öffnen_aus_Archiv", resourceCulture);
            }
        }
        public static string ProjektVerwaltungsControl_Projekt_starten {
            get {
                return ResourceManager.GetString("ProjektVerwaltungsControl_Projekt_starten", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „zuletzt verwendet“ ähnelt.</summary>
        public static string ProjektVerwaltungsControl_Zuletzt_verwendet {
            get {
                return ResourceManager.GetString("ProjektVerwaltungsControl_Zuletzt_verwendet", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Projekt aus Liste entfernen“ ähnelt.</summary>
        public static string RecentProjectListControl_Tooltip_Projekt_aus_Liste_entfernen {
            get {
                return ResourceManager.GetString("RecentProjectListControl_Tooltip_Projekt_aus_Liste_entfernen", resourceCulture);
            }
        }
        public static string RecentProjectListItemControl_Zuletzt_bearbeitet {
            get {
                return ResourceManager.GetString("RecentProjectListItemControl_Zuletzt_bearbeitet", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Downloads“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Downloads {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Downloads", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Einstellungen“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Einstellungen {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Einstellungen", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Kontakt“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Kontakt {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Kontakt", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Onlinehilfe“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Onlinehilfe {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Onlinehilfe", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „PC-Visit starten“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_PC_Visit_starten {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_PC_Visit_starten", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Rückrufbitte erstellen“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Rückrufbitte_erstellen {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Rückrufbitte_erstellen", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Seminare“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Seminare {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Seminare", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Support“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Support {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Support", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „Versionsinfo“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_Versionsinfo {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_Versionsinfo", resourceCulture);
            }
        }
        /// <summary>Sucht eine lokalisierte Zeichenfolge, die „YoutTube-Tutorials“ ähnelt.</summary>
        public static string StartPageLeftAreaControl_YoutTube {
            get {
                return ResourceManager.GetString("StartPageLeftAreaControl_YoutTube", resourceCulture);
            }
        }
    }
}
