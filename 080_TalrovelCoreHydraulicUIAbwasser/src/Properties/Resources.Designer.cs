namespace Talrovel.Core.Hydraulic.UI.Abwasser.Properties {
    
    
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
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Abwasser.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to Dauerabfluss.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Dauerabfluss {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Dauerabfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fett.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Fett {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Fett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mindestabflussvermögen Notentwässerung.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Mindestabflussvermögen_Notentwässerung {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Mindestabflussvermögen_Notentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpenförderstrom.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Pumpenförderstrom {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Pumpenförderstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenwasserabfluss.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Regenwasserabfluss {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Regenwasserabfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schmutzwasserabfluss.
        /// </summary>
        public static string AbflussVolumenstromErgebnisViewModel_Schmutzwasserabfluss {
            get {
                return ResourceManager.GetString("AbflussVolumenstromErgebnisViewModel_Schmutzwasserabfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate.
        /// </summary>
        public static string AbflussbeiwertEditorVM_Validate {
            get {
                return ResourceManager.GetString("AbflussbeiwertEditorVM_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Name des Abflussbeiwerts wird benötigt.
        /// </summary>
        public static string AbflussbeiwertEditorVM_AbflussbeiwertName_Required {
            get {
                return ResourceManager.GetString("AbflussbeiwertEditorVM_AbflussbeiwertName_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der mittlere Abflussbeiwert wird benötigt.
        /// </summary>
        public static string AbflussbeiwertEditorVM_Mittlerer_Abflussbeiwert_Required {
            get {
                return ResourceManager.GetString("AbflussbeiwertEditorVM_Mittlerer_Abflussbeiwert_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Spitzenabflussbeiwert wird benötigt.
        /// </summary>
        public static string AbflussbeiwertEditorVM_Spitzenabflussbeiwer_Benötigt {
            get {
                return ResourceManager.GetString("AbflussbeiwertEditorVM_Spitzenabflussbeiwer_Benötigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Name {0} existiert bereits..
        /// </summary>
        public static string Abflusskennzahl_Name_existiert {
            get {
                return ResourceManager.GetString("Abflusskennzahl_Name_existiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Abflusskennzahl {0} kann nicht gelöscht werden..
        /// </summary>
        public static string Abflusskennzahl_kann_nicht_gelöscht_werden {
            get {
                return ResourceManager.GetString("Abflusskennzahl_kann_nicht_gelöscht_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll die Abflusskennzahl {0} gelöscht werden?.
        /// </summary>
        public static string Abflusskennzahl_löschen_bestätigen {
            get {
                return ResourceManager.GetString("Abflusskennzahl_löschen_bestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Behältergröße.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_Behältergröße {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_Behältergröße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust Formteile.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust Formteile.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_DruckverlustFormteile_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust Rohrreibung.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust Rohrreibung.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_DruckverlustRohrreibung_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechnungsdaten.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpendaten.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_GroupName_Pumpendaten {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_GroupName_Pumpendaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzvolumen.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_Nutzvolumen {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_Nutzvolumen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_PumpenFörderhöhe_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Förderstrom.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Förderstrom.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_PumpenFörderstrom_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_SollFörderhöhe_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Förderstrom.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Förderstrom.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_SollFörderstrom_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statische Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statische Förderhöhe.
        /// </summary>
        public static string AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe_Description {
            get {
                return ResourceManager.GetString("AbwasserHebeAnlageEditorViewModelBase_StatischeFörderhöhe_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regendauer {0} min, Jährlichkeit {1}, Regenspende {2}.
        /// </summary>
        public static string AbwasserRegenereignisTooltip {
            get {
                return ResourceManager.GetString("AbwasserRegenereignisTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gefälle.
        /// </summary>
        public static string AbwasserSammelteilstreckeEditorViewModel_Gefälle {
            get {
                return ResourceManager.GetString("AbwasserSammelteilstreckeEditorViewModel_Gefälle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abwasser.
        /// </summary>
        public static string AbwasserSammelteilstreckeEditorViewModel_GroupName_Abwasser {
            get {
                return ResourceManager.GetString("AbwasserSammelteilstreckeEditorViewModel_GroupName_Abwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Füllungs Grad.
        /// </summary>
        public static string AbwasserSammelteilstreckeEditorViewModel_SollFüllungsGrad {
            get {
                return ResourceManager.GetString("AbwasserSammelteilstreckeEditorViewModel_SollFüllungsGrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mindest Nennweite.
        /// </summary>
        public static string AbwasserStopfenEditorViewModel_MindestNennweite {
            get {
                return ResourceManager.GetString("AbwasserStopfenEditorViewModel_MindestNennweite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nennweite.
        /// </summary>
        public static string AbwasserStopfenEditorViewModel_Nennweite {
            get {
                return ResourceManager.GetString("AbwasserStopfenEditorViewModel_Nennweite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl Winkel15.
        /// </summary>
        public static string AbwasserTeilstreckeEditorViewModel_AnzahlWinkel15 {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeEditorViewModel_AnzahlWinkel15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl Winkel30.
        /// </summary>
        public static string AbwasserTeilstreckeEditorViewModel_AnzahlWinkel30 {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeEditorViewModel_AnzahlWinkel30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl Winkel70.
        /// </summary>
        public static string AbwasserTeilstreckeEditorViewModel_AnzahlWinkel70 {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeEditorViewModel_AnzahlWinkel70", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geometrische Daten.
        /// </summary>
        public static string AbwasserTeilstreckeEditorViewModel_GroupName_Geometrische_Daten {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeEditorViewModel_GroupName_Geometrische_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die maximale Fließgeschwindigkeit darf höchstens {0} betragen..
        /// </summary>
        public static string AbwasserTeilstreckeOptionen_MaxFließgeschwindigkeit {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeOptionen_MaxFließgeschwindigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die minimale Fließgeschwindigkeit muss mindestens {0} betragen..
        /// </summary>
        public static string AbwasserTeilstreckeOptionen_MinFließgeschwindigkeit {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeOptionen_MinFließgeschwindigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range Füllungsgrad.
        /// </summary>
        public static string AbwasserTeilstreckeOptionen_Range_Füllungsgrad {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeOptionen_Range_Füllungsgrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range Gefälle.
        /// </summary>
        public static string AbwasserTeilstreckeOptionen_Range_Gefälle {
            get {
                return ResourceManager.GetString("AbwasserTeilstreckeOptionen_Range_Gefälle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Rückstau Ebene.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_HöheRückstauEbene {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_HöheRückstauEbene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Rückstau Ebene Absolut.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Rückstau Ebene Absolut.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut_Description {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_HöheRückstauEbeneAbsolut_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Rückstau Ebene.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_HöheRückstauEbene_Description {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_HöheRückstauEbene_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rohr Sohle.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_RohrSohle_Description {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_RohrSohle_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stauraum Volumen.
        /// </summary>
        public static string AnbindungsKanalEditorViewModel_StauraumVolumen {
            get {
                return ResourceManager.GetString("AnbindungsKanalEditorViewModel_StauraumVolumen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anschlusswert.
        /// </summary>
        public static string AnschlussteilAwEditorViewModel_Anschlusswert {
            get {
                return ResourceManager.GetString("AnschlussteilAwEditorViewModel_Anschlusswert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Volumenstrom.
        /// </summary>
        public static string AnschlussteilAwEditorViewModel_PumpenVolumenstrom {
            get {
                return ResourceManager.GetString("AnschlussteilAwEditorViewModel_PumpenVolumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summe Du.
        /// </summary>
        public static string AnschlussteilAwEditorViewModel_SummeDu {
            get {
                return ResourceManager.GetString("AnschlussteilAwEditorViewModel_SummeDu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anschlusswert Current Value Anschlusswert.
        /// </summary>
        public static string AnschlussteilRwEditorViewModel_AnschlusswertCurrentValue_Anschlusswert {
            get {
                return ResourceManager.GetString("AnschlussteilRwEditorViewModel_AnschlusswertCurrentValue_Anschlusswert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bauteildaten.
        /// </summary>
        public static string AnschlussteilRwEditorViewModel_GroupName_Bauteildaten {
            get {
                return ResourceManager.GetString("AnschlussteilRwEditorViewModel_GroupName_Bauteildaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pumpen Volumenstrom Current Value Pumpenvolumenstrom.
        /// </summary>
        public static string AnschlussteilRwEditorViewModel_PumpenVolumenstromCurrentValue_Pumpenvolumenstrom {
            get {
                return ResourceManager.GetString("AnschlussteilRwEditorViewModel_PumpenVolumenstromCurrentValue_Pumpenvolumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dachablaufprodukt.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Dachablaufprodukt {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Dachablaufprodukt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dachflächenbezeichnung.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Dachflächenbezeichnung {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Dachflächenbezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Differenz Ist Soll.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Differenz_Ist_Soll {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Differenz_Ist_Soll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust aus Einzelwiderstand.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Druckverlust_aus_Einzelwiderstand {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Druckverlust_aus_Einzelwiderstand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckverlust aus Rohrreibung.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Druckverlust_aus_Rohrreibung {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Druckverlust_aus_Rohrreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ist Volumenstrom.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Ist_Volumenstrom {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Ist_Volumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Volumenstrom.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Soll_Volumenstrom {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Soll_Volumenstrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumenstromabweichung.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_Volumenstromabweichung {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_Volumenstromabweichung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to relative geodätische Höhe.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_relative_geodätische_Höhe {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_relative_geodätische_Höhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to verfügbarer Druck.
        /// </summary>
        public static string AwFwDatenblatt_Tooltip_verfügbarer_Druck {
            get {
                return ResourceManager.GetString("AwFwDatenblatt_Tooltip_verfügbarer_Druck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entwässerungsflächen Picker Dachfläche.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_EntwässerungsflächenPicker_Dachfläche {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_EntwässerungsflächenPicker_Dachfläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flansch Dichtung Picker1 Flanschdichtung1.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker1_Flanschdichtung1 {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker1_Flanschdichtung1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flansch Dichtung Picker2 Flanschdichtung2.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker2_Flanschdichtung2 {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker2_Flanschdichtung2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flansch Dichtung Picker3 Flanschdichtung3.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker3_Flanschdichtung3 {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker3_Flanschdichtung3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flansch Dichtung Picker4 Flanschdichtung4.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker4_Flanschdichtung4 {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker4_Flanschdichtung4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zubehör.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hat Trapezblech Anschluss Current Value Trapezblechanschluss.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_HatTrapezblechAnschlussCurrentValue_Trapezblechanschluss {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_HatTrapezblechAnschlussCurrentValue_Trapezblechanschluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Dachablauf In Zentimeter Current Value Höhe Dachablauf.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_HöheDachablaufInZentimeterCurrentValue_Höhe_Dachablauf {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_HöheDachablaufInZentimeterCurrentValue_Höhe_Dachablauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Beheizt Sein Current Value.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Beheizt Sein Current Value Soll beheizt sein.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue_Soll_beheizt_sein {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue_Soll_beheizt_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Gedämmt Sein Current Value.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Gedämmt Sein Current Value Soll gedämmt sein.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue_Soll_gedämmt_sein {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue_Soll_gedämmt_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stauhöhe.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_Stauhöhe {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_Stauhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stauhöhe In Milli Meter.
        /// </summary>
        public static string DachEntwässerungsObjektEditorViewModel_StauhöheInMilliMeter {
            get {
                return ResourceManager.GetString("DachEntwässerungsObjektEditorViewModel_StauhöheInMilliMeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Fettabscheider Aha.
        /// </summary>
        public static string Description_FettabscheiderAha {
            get {
                return ResourceManager.GetString("Description_FettabscheiderAha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Fettabscheider Lt.
        /// </summary>
        public static string Description_FettabscheiderLt {
            get {
                return ResourceManager.GetString("Description_FettabscheiderLt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Hofablauf.
        /// </summary>
        public static string Description_Hofablauf {
            get {
                return ResourceManager.GetString("Description_Hofablauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Kondensat Sammeltank.
        /// </summary>
        public static string Description_KondensatSammeltank {
            get {
                return ResourceManager.GetString("Description_KondensatSammeltank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Lüftungsendpunkt.
        /// </summary>
        public static string Description_Lüftungsendpunkt {
            get {
                return ResourceManager.GetString("Description_Lüftungsendpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Misch Schacht.
        /// </summary>
        public static string Description_MischSchacht {
            get {
                return ResourceManager.GetString("Description_MischSchacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Fettabscheider Aha.
        /// </summary>
        public static string Displayname_FettabscheiderAha {
            get {
                return ResourceManager.GetString("Displayname_FettabscheiderAha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Fettabscheider Lt.
        /// </summary>
        public static string Displayname_FettabscheiderLt {
            get {
                return ResourceManager.GetString("Displayname_FettabscheiderLt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Hofablauf.
        /// </summary>
        public static string Displayname_Hofablauf {
            get {
                return ResourceManager.GetString("Displayname_Hofablauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Kondensat Sammeltank.
        /// </summary>
        public static string Displayname_KondensatSammeltank {
            get {
                return ResourceManager.GetString("Displayname_KondensatSammeltank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Lüftungsendpunkt.
        /// </summary>
        public static string Displayname_Lüftungsendpunkt {
            get {
                return ResourceManager.GetString("Displayname_Lüftungsendpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displayname Misch Schacht.
        /// </summary>
        public static string Displayname_MischSchacht {
            get {
                return ResourceManager.GetString("Displayname_MischSchacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drain Placement Layer Druckentwässerung.
        /// </summary>
        public static string DrainPlacement_Layer_Druckentwässerung {
            get {
                return ResourceManager.GetString("DrainPlacement_Layer_Druckentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drain Placement Layer Not Druckentwässerung.
        /// </summary>
        public static string DrainPlacement_Layer_Not_Druckentwässerung {
            get {
                return ResourceManager.GetString("DrainPlacement_Layer_Not_Druckentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drain Placement Layer Notentwässerung.
        /// </summary>
        public static string DrainPlacement_Layer_Notentwässerung {
            get {
                return ResourceManager.GetString("DrainPlacement_Layer_Notentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drain Placement Layer Regenwasser.
        /// </summary>
        public static string DrainPlacement_Layer_Regenwasser {
            get {
                return ResourceManager.GetString("DrainPlacement_Layer_Regenwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drain Placement Layer Regenwasser Grundleitung.
        /// </summary>
        public static string DrainPlacement_Layer_Regenwasser_Grundleitung {
            get {
                return ResourceManager.GetString("DrainPlacement_Layer_Regenwasser_Grundleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abläufe platzieren: {0}.
        /// </summary>
        public static string DrainPlacement_Title {
            get {
                return ResourceManager.GetString("DrainPlacement_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Wert muss zwischen {0} und {1} liegen..
        /// </summary>
        public static string DrainPlacement_Validation_Range {
            get {
                return ResourceManager.GetString("DrainPlacement_Validation_Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Wert muss zwischen {0} und {1} liegen..
        /// </summary>
        public static string DruckentwässerungOptPanelVM_MaxDruckUnterschreitung_Validate {
            get {
                return ResourceManager.GetString("DruckentwässerungOptPanelVM_MaxDruckUnterschreitung_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Wert muss zwischen {0} und {1} liegen..
        /// </summary>
        public static string DruckentwässerungOptPanelVM_MaxDruckÜberschreitung_Validate {
            get {
                return ResourceManager.GetString("DruckentwässerungOptPanelVM_MaxDruckÜberschreitung_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimaler Füllungsgrad Validate.
        /// </summary>
        public static string DruckentwässerungOptPanelVM_MinimalerFüllungsgrad_Validate {
            get {
                return ResourceManager.GetString("DruckentwässerungOptPanelVM_MinimalerFüllungsgrad_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Eingang.
        /// </summary>
        public static string EntspannungspunktEditorViewModel_HöheEingang {
            get {
                return ResourceManager.GetString("EntspannungspunktEditorViewModel_HöheEingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Eingang.
        /// </summary>
        public static string EntspannungspunktEditorViewModel_HöheEingang_Description {
            get {
                return ResourceManager.GetString("EntspannungspunktEditorViewModel_HöheEingang_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abflussberechnung.
        /// </summary>
        public static string EntwässerungsObjektEditorViewModelBase_Abflussberechnung {
            get {
                return ResourceManager.GetString("EntwässerungsObjektEditorViewModelBase_Abflussberechnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abflusskennzahl.
        /// </summary>
        public static string EntwässerungsObjektEditorViewModelBase_Abflusskennzahl {
            get {
                return ResourceManager.GetString("EntwässerungsObjektEditorViewModelBase_Abflusskennzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzung.
        /// </summary>
        public static string EntwässerungsObjektEditorViewModelBase_GroupName_Nutzung {
            get {
                return ResourceManager.GetString("EntwässerungsObjektEditorViewModelBase_GroupName_Nutzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorwandsystem.
        /// </summary>
        public static string EntwässerungsObjektEditorViewModelBase_Vorwandsystem {
            get {
                return ResourceManager.GetString("EntwässerungsObjektEditorViewModelBase_Vorwandsystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ist Abfluss.
        /// </summary>
        public static string EntwässerungsablaufEditorViewModel_Ist_Abfluss {
            get {
                return ResourceManager.GetString("EntwässerungsablaufEditorViewModel_Ist_Abfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niederschlagsfläche.
        /// </summary>
        public static string EntwässerungsablaufEditorViewModel_Niederschlagsfläche {
            get {
                return ResourceManager.GetString("EntwässerungsablaufEditorViewModel_Niederschlagsfläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll Abfluss.
        /// </summary>
        public static string EntwässerungsablaufEditorViewModel_Soll_Abfluss {
            get {
                return ResourceManager.GetString("EntwässerungsablaufEditorViewModel_Soll_Abfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spitzenabflussbeiwert.
        /// </summary>
        public static string EntwässerungsablaufEditorViewModel_Spitzenabflussbeiwert {
            get {
                return ResourceManager.GetString("EntwässerungsablaufEditorViewModel_Spitzenabflussbeiwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betriebsstunden Pro.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_BetriebsstundenPro {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_BetriebsstundenPro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erschwernis Faktor Dichte Fd.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_ErschwernisFaktorDichteFd {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_ErschwernisFaktorDichteFd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erschwernis Faktor Reinigung Fr.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_ErschwernisFaktorReinigungFr {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_ErschwernisFaktorReinigungFr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erschwernis Faktor Temperatur Ft.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_ErschwernisFaktorTemperaturFt {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_ErschwernisFaktorTemperaturFt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gemessener Qs.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_GemessenerQs_Description {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_GemessenerQs_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gemessener Qs.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_Gemessener_Qs {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_Gemessener_Qs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fettabscheider.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_GroupName_Fettabscheider {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_GroupName_Fettabscheider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Küchen Art.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_KüchenArt {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_KüchenArt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mahlzeiten Pro Tag.
        /// </summary>
        public static string FettAbscheiderEditorViewModel_MahlzeitenProTag {
            get {
                return ResourceManager.GetString("FettAbscheiderEditorViewModel_MahlzeitenProTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anschlusswert qi.
        /// </summary>
        public static string FettVerbraucherEditorViewModel_Anschlusswert_qi {
            get {
                return ResourceManager.GetString("FettVerbraucherEditorViewModel_Anschlusswert_qi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Höhe der Rückstauebene muss zwischen {0} und {1} liegen..
        /// </summary>
        public static string FreispiegelOptPanelVM_HöheRückstauEbene_Validate {
            get {
                return ResourceManager.GetString("FreispiegelOptPanelVM_HöheRückstauEbene_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gleichzeitigkeit Auswahl Item Standard.
        /// </summary>
        public static string GleichzeitigkeitAuswahlItem_Standard {
            get {
                return ResourceManager.GetString("GleichzeitigkeitAuswahlItem_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Abwasserfernleitungsbauteile Ab12 5.
        /// </summary>
        public static string Group_AbwasserfernleitungsbauteileAb12_5 {
            get {
                return ResourceManager.GetString("Group_AbwasserfernleitungsbauteileAb12_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deckelhöhe.
        /// </summary>
        public static string HofablaufEditorViewModel_Deckelhöhe {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_Deckelhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Ausgang.
        /// </summary>
        public static string HofablaufEditorViewModel_HöheAusgang {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_HöheAusgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Ausgang.
        /// </summary>
        public static string HofablaufEditorViewModel_HöheAusgang_Description {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_HöheAusgang_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regendauer.
        /// </summary>
        public static string HofablaufEditorViewModel_Regendauer {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_Regendauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenhäufigkeit.
        /// </summary>
        public static string HofablaufEditorViewModel_Regenhäufigkeit {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_Regenhäufigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspende.
        /// </summary>
        public static string HofablaufEditorViewModel_Regenspende {
            get {
                return ResourceManager.GetString("HofablaufEditorViewModel_Regenspende", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kennlinie Druckverlust in h Pa.
        /// </summary>
        public static string Kennlinie_Druckverlust_in_hPa {
            get {
                return ResourceManager.GetString("Kennlinie_Druckverlust_in_hPa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kennlinie Volumenstrom in l pro s.
        /// </summary>
        public static string Kennlinie_Volumenstrom_in_l_pro_s {
            get {
                return ResourceManager.GetString("Kennlinie_Volumenstrom_in_l_pro_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl Angeschlossene Abläufe.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_AnzahlAngeschlosseneAbläufe {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_AnzahlAngeschlosseneAbläufe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delta HSammelleitung.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_DeltaHSammelleitung {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_DeltaHSammelleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delta HSteigleitung.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_DeltaHSteigleitung {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_DeltaHSteigleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Länge Sammelanschlussleitung.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_LängeSammelanschlussleitung {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_LängeSammelanschlussleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximal Zulässige Gesamtlänge Eal.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_MaximalZulässigeGesamtlängeEal {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_MaximalZulässigeGesamtlängeEal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximale Anzahl Eingänge.
        /// </summary>
        public static string KondensatSammeltankEditorViewModel_MaximaleAnzahlEingänge {
            get {
                return ResourceManager.GetString("KondensatSammeltankEditorViewModel_MaximaleAnzahlEingänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Box Titel Hinweis.
        /// </summary>
        public static string MessageBox_Titel_Hinweis {
            get {
                return ResourceManager.GetString("MessageBox_Titel_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Regenwasser.
        /// </summary>
        public static string MischSchachtEditorViewModel_HöheRegenwasser_Description {
            get {
                return ResourceManager.GetString("MischSchachtEditorViewModel_HöheRegenwasser_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Regenwasser RW.
        /// </summary>
        public static string MischSchachtEditorViewModel_HöheRegenwasser_RW {
            get {
                return ResourceManager.GetString("MischSchachtEditorViewModel_HöheRegenwasser_RW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Schmutzwasser.
        /// </summary>
        public static string MischSchachtEditorViewModel_HöheSchmutzwasser {
            get {
                return ResourceManager.GetString("MischSchachtEditorViewModel_HöheSchmutzwasser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Schmutzwasser.
        /// </summary>
        public static string MischSchachtEditorViewModel_HöheSchmutzwasser_Description {
            get {
                return ResourceManager.GetString("MischSchachtEditorViewModel_HöheSchmutzwasser_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ist Notentwässerungs Schutz.
        /// </summary>
        public static string NotablaufEditorViewModel_IstNotentwässerungsSchutz {
            get {
                return ResourceManager.GetString("NotablaufEditorViewModel_IstNotentwässerungsSchutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allgemein.
        /// </summary>
        public static string OptionenViewModel_Allgemein {
            get {
                return ResourceManager.GetString("OptionenViewModel_Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auslegungsoptionen.
        /// </summary>
        public static string OptionenViewModel_Auslegungsoptionen {
            get {
                return ResourceManager.GetString("OptionenViewModel_Auslegungsoptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bauteileigenschaften.
        /// </summary>
        public static string OptionenViewModel_Bauteileigenschaften {
            get {
                return ResourceManager.GetString("OptionenViewModel_Bauteileigenschaften", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechnung.
        /// </summary>
        public static string OptionenViewModel_Berechnung {
            get {
                return ResourceManager.GetString("OptionenViewModel_Berechnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Druckentwässerung.
        /// </summary>
        public static string OptionenViewModel_Druckentwässerung {
            get {
                return ResourceManager.GetString("OptionenViewModel_Druckentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erfassung.
        /// </summary>
        public static string OptionenViewModel_Erfassung {
            get {
                return ResourceManager.GetString("OptionenViewModel_Erfassung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freispiegelentwässerung.
        /// </summary>
        public static string OptionenViewModel_Freispiegelentwässerung {
            get {
                return ResourceManager.GetString("OptionenViewModel_Freispiegelentwässerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        public static string OptionenViewModel_Material {
            get {
                return ResourceManager.GetString("OptionenViewModel_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzungsarten.
        /// </summary>
        public static string OptionenViewModel_Nutzungsarten {
            get {
                return ResourceManager.GetString("OptionenViewModel_Nutzungsarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenwasseroptionen.
        /// </summary>
        public static string OptionenViewModel_Regenwasseroptionen {
            get {
                return ResourceManager.GetString("OptionenViewModel_Regenwasseroptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nutzvolumen In Ltr Nutzvolumen.
        /// </summary>
        public static string PumpStationEditorViewModel_NutzvolumenInLtr_Nutzvolumen {
            get {
                return ResourceManager.GetString("PumpStationEditorViewModel_NutzvolumenInLtr_Nutzvolumen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abflusswirksame Fläche.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_AbflusswirksameFläche {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_AbflusswirksameFläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Benötigter Regenrückhalteraum.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_BenötigterRegenrückhalteraum {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_BenötigterRegenrückhalteraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drosselabfluss.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_Drosselabfluss {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_Drosselabfluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fläche Gesamt.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_FlächeGesamt {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_FlächeGesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenrückhalteraum.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_Regenrückhalteraum {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_Regenrückhalteraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenrückhalteraum.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_Regenrückhalteraum_Description {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_Regenrückhalteraum_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resultierender Abflussbeiwert Verhältnis.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_ResultierenderAbflussbeiwertVerhältnis {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_ResultierenderAbflussbeiwertVerhältnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumen Reserve.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_VolumenReserve {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_VolumenReserve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiederkehrzeit.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_Wiederkehrzeit {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_Wiederkehrzeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zuschlagsfaktor.
        /// </summary>
        public static string RegenrückhalteraumEditorViewModel_Zuschlagsfaktor {
            get {
                return ResourceManager.GetString("RegenrückhalteraumEditorViewModel_Zuschlagsfaktor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To String.
        /// </summary>
        public static string RegenspendenInfoVM_ToString {
            get {
                return ResourceManager.GetString("RegenspendenInfoVM_ToString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freifläche.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_Freifläche {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_Freifläche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ergebnisse.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_GroupName_Ergebnisse {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_GroupName_Ergebnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenereignis Ausgang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_RegenereignisAusgang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_RegenereignisAusgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenereignis Eingang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_RegenereignisEingang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_RegenereignisEingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspende Ausgang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_RegenspendeAusgang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_RegenspendeAusgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspende Eingang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_RegenspendeEingang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_RegenspendeEingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumenstrom Ausgang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_VolumenstromAusgang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_VolumenstromAusgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumenstrom Eingang.
        /// </summary>
        public static string RegenspendenwechselEditorViewModel_VolumenstromEingang {
            get {
                return ResourceManager.GetString("RegenspendenwechselEditorViewModel_VolumenstromEingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ist Stauraum Leitung.
        /// </summary>
        public static string RegenwasserGrundleitungTeilstreckeEditorViewModel_IstStauraumLeitung {
            get {
                return ResourceManager.GetString("RegenwasserGrundleitungTeilstreckeEditorViewModel_IstStauraumLeitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Benutzerdefiniert.
        /// </summary>
        public static string RegenwasserOptEditorPanelCtrl_Benutzerdefiniert {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelCtrl_Benutzerdefiniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspenden aus KOSTRA: {0} {1} ({2}).
        /// </summary>
        public static string RegenwasserOptEditorPanelCtrl_RegenspendenAusKostra {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelCtrl_RegenspendenAusKostra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Dachflächen Abflussbeiwert.
        /// </summary>
        public static string RegenwasserOptEditorPanelCtrl_StandardDachflächenAbflussbeiwert {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelCtrl_StandardDachflächenAbflussbeiwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Freiflächen Abflussbeiwert.
        /// </summary>
        public static string RegenwasserOptEditorPanelCtrl_StandardFreiflächenAbflussbeiwert {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelCtrl_StandardFreiflächenAbflussbeiwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_Fehler {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internet Vbdg Prüfen.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_InternetVbdgPrüfen {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_InternetVbdgPrüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die maximale Stauhöhe muss zwischen {0} und {1} liegen..
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_MaxStauhöhe {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_MaxStauhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Zul Stauhöhe Required.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_MaxZulStauhöhe_Required {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_MaxZulStauhöhe_Required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plz Fehlt.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_PlzFehlt {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_PlzFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspenden aus den Projektdaten übernehmen ({0} {1}, {2})?.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_RegenspProjektdatenÜbernehmen {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_RegenspProjektdatenÜbernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspenden Aktualisieren.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_RegenspendenAktualisieren {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_RegenspendenAktualisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspenden Nicht Ermittelt.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_RegenspendenNichtErmittelt {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_RegenspendenNichtErmittelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übernahme Info1.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_ÜbernahmeInfo1 {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_ÜbernahmeInfo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übernahme Info2.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_ÜbernahmeInfo2 {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_ÜbernahmeInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übernahme Info3.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_ÜbernahmeInfo3 {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_ÜbernahmeInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Übernahme Info4.
        /// </summary>
        public static string RegenwasserOptEditorPanelVM_ÜbernahmeInfo4 {
            get {
                return ResourceManager.GetString("RegenwasserOptEditorPanelVM_ÜbernahmeInfo4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regenspenden [{0}].
        /// </summary>
        public static string RegenwasserOptionenVM_RegenspendenLabel {
            get {
                return ResourceManager.GetString("RegenwasserOptionenVM_RegenspendenLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deckelhöhe.
        /// </summary>
        public static string SchachtEditorBasisViewModel_Deckelhöhe_Description {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_Deckelhöhe_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Durchmesser.
        /// </summary>
        public static string SchachtEditorBasisViewModel_Durchmesser {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_Durchmesser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe.
        /// </summary>
        public static string SchachtEditorBasisViewModel_Höhe {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_Höhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Ausgang.
        /// </summary>
        public static string SchachtEditorBasisViewModel_HöheAusgang {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_HöheAusgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Höhe Ausgang.
        /// </summary>
        public static string SchachtEditorBasisViewModel_HöheAusgang_Description {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_HöheAusgang_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volumen.
        /// </summary>
        public static string SchachtEditorBasisViewModel_Volumen {
            get {
                return ResourceManager.GetString("SchachtEditorBasisViewModel_Volumen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Super Tube Gefälle wird berechnet.
        /// </summary>
        public static string SuperTubeGefälle_wird_berechnet {
            get {
                return ResourceManager.GetString("SuperTubeGefälle_wird_berechnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technische Daten.
        /// </summary>
        public static string VakuumPumpeEditorViewModel_GroupName_Technische_Daten {
            get {
                return ResourceManager.GetString("VakuumPumpeEditorViewModel_GroupName_Technische_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorwandsystem Wechseln Titel.
        /// </summary>
        public static string VorwandsystemWechseln_Titel {
            get {
                return ResourceManager.GetString("VorwandsystemWechseln_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soll das Vorwandsystem {0} übernommen werden?.
        /// </summary>
        public static string VorwandsystemWechseln_bestätigen {
            get {
                return ResourceManager.GetString("VorwandsystemWechseln_bestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Größe der Freifläche in.
        /// </summary>
        public static string EntwässerungsflächeViewModel_GrößeFreifläche {
            get {
                return ResourceManager.GetString("EntwässerungsflächeViewModel_GrößeFreifläche", resourceCulture);
            }
        }
    }
}
