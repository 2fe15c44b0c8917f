namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Gibt die vom cache verwendete ResourceManager-Instanz zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
        ///   Threads für alle Ressourcenzuordnungen, die diese stark typisierte
        ///   Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwasserkühler mit Pumpe ähnelt.
        /// </summary>
        public static string BauteilName_Kaltwasserkühler_Pumpe {
            get {
                return ResourceManager.GetString("BauteilName_Kaltwasserkühler_Pumpe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgang ähnelt.
        /// </summary>
        public static string BauteilName_KaltwasserKühler_PWC_Ausgang {
            get {
                return ResourceManager.GetString("BauteilName_KaltwasserKühler_PWC_Ausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwasserkühler mit Zirkulation ähnelt.
        /// </summary>
        public static string BauteilName_Kaltwasserkühler_Zirkulation {
            get {
                return ResourceManager.GetString("BauteilName_Kaltwasserkühler_Zirkulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Absperrventil ähnelt.
        /// </summary>
        public static string BauteilTyp_Absperrventil {
            get {
                return ResourceManager.GetString("BauteilTyp_Absperrventil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschlussteil ähnelt.
        /// </summary>
        public static string BauteilTyp_Anschlussteil {
            get {
                return ResourceManager.GetString("BauteilTyp_Anschlussteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apparat ähnelt.
        /// </summary>
        public static string BauteilTyp_Apparat {
            get {
                return ResourceManager.GetString("BauteilTyp_Apparat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apparat mit Kvs-Wert ähnelt.
        /// </summary>
        public static string BauteilTyp_Apparat_mit_Kvs_Wert {
            get {
                return ResourceManager.GetString("BauteilTyp_Apparat_mit_Kvs_Wert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apparat mit Schaltdruckdifferenz ähnelt.
        /// </summary>
        public static string BauteilTyp_Apparat_mit_Schaltdruckdifferenz {
            get {
                return ResourceManager.GetString("BauteilTyp_Apparat_mit_Schaltdruckdifferenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Doppeldose ähnelt.
        /// </summary>
        public static string BauteilTyp_Doppeldose {
            get {
                return ResourceManager.GetString("BauteilTyp_Doppeldose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Druckerhöhungsanlage ähnelt.
        /// </summary>
        public static string BauteilTyp_Druckerhöhungsanlage {
            get {
                return ResourceManager.GetString("BauteilTyp_Druckerhöhungsanlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Druckminderer ähnelt.
        /// </summary>
        public static string BauteilTyp_Druckminderer {
            get {
                return ResourceManager.GetString("BauteilTyp_Druckminderer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durchlauferhitzer ähnelt.
        /// </summary>
        public static string BauteilTyp_Durchlauferhitzer {
            get {
                return ResourceManager.GetString("BauteilTyp_Durchlauferhitzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelverbraucher ähnelt.
        /// </summary>
        public static string BauteilTyp_Einzelverbraucher {
            get {
                return ResourceManager.GetString("BauteilTyp_Einzelverbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelverbraucher kalt ähnelt.
        /// </summary>
        public static string BauteilTyp_Einzelverbraucher_kalt {
            get {
                return ResourceManager.GetString("BauteilTyp_Einzelverbraucher_kalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einzelverbraucher warm ähnelt.
        /// </summary>
        public static string BauteilTyp_Einzelverbraucher_warm {
            get {
                return ResourceManager.GetString("BauteilTyp_Einzelverbraucher_warm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enthärtungsanlage ähnelt.
        /// </summary>
        public static string BauteilTyp_Enthärtungsanlage {
            get {
                return ResourceManager.GetString("BauteilTyp_Enthärtungsanlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frischwasserstation ähnelt.
        /// </summary>
        public static string BauteilTyp_Frischwasserstation {
            get {
                return ResourceManager.GetString("BauteilTyp_Frischwasserstation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frischwasserstation zentral ähnelt.
        /// </summary>
        public static string BauteilTyp_Frischwasserstation_zentral {
            get {
                return ResourceManager.GetString("BauteilTyp_Frischwasserstation_zentral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hausanschlussgruppe ähnelt.
        /// </summary>
        public static string BauteilTyp_Hausanschlussgruppe {
            get {
                return ResourceManager.GetString("BauteilTyp_Hausanschlussgruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hausanschlussleitung ähnelt.
        /// </summary>
        public static string BauteilTyp_Hausanschlussleitung {
            get {
                return ResourceManager.GetString("BauteilTyp_Hausanschlussleitung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hausanschlussstartbauteil ähnelt.
        /// </summary>
        public static string BauteilTyp_Hausanschlussstartbauteil {
            get {
                return ResourceManager.GetString("BauteilTyp_Hausanschlussstartbauteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hausanschlusswasserzähler ähnelt.
        /// </summary>
        public static string BauteilTyp_Hausanschlusswasserzähler {
            get {
                return ResourceManager.GetString("BauteilTyp_Hausanschlusswasserzähler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heizungsfüllarmatur ähnelt.
        /// </summary>
        public static string BauteilTyp_Heizungsfüllarmatur {
            get {
                return ResourceManager.GetString("BauteilTyp_Heizungsfüllarmatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hydrant ähnelt.
        /// </summary>
        public static string BauteilTyp_Hydrant {
            get {
                return ResourceManager.GetString("BauteilTyp_Hydrant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hygiene_Spülventil_Typ_B ähnelt.
        /// </summary>
        public static string BauteilTyp_Hygiene_Spülventil_Typ_B {
            get {
                return ResourceManager.GetString("BauteilTyp_Hygiene_Spülventil_Typ_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hygiene_Spülventil_Typ_C ähnelt.
        /// </summary>
        public static string BauteilTyp_Hygiene_Spülventil_Typ_C {
            get {
                return ResourceManager.GetString("BauteilTyp_Hygiene_Spülventil_Typ_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hygienespülung ähnelt.
        /// </summary>
        public static string BauteilTyp_Hygienespülung {
            get {
                return ResourceManager.GetString("BauteilTyp_Hygienespülung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hygienespülung mit Doppelanschluss ähnelt.
        /// </summary>
        public static string BauteilTyp_Hygienespülung_mit_Doppelanschluss {
            get {
                return ResourceManager.GetString("BauteilTyp_Hygienespülung_mit_Doppelanschluss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inliner_Fußstück ähnelt.
        /// </summary>
        public static string BauteilTyp_Inliner_Fußstück {
            get {
                return ResourceManager.GetString("BauteilTyp_Inliner_Fußstück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inliner_Kopfstück ähnelt.
        /// </summary>
        public static string BauteilTyp_Inliner_Kopfstück {
            get {
                return ResourceManager.GetString("BauteilTyp_Inliner_Kopfstück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwasser_Regulierventil ähnelt.
        /// </summary>
        public static string BauteilTyp_Kaltwasser_Regulierventil {
            get {
                return ResourceManager.GetString("BauteilTyp_Kaltwasser_Regulierventil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kaltwasserkühler ähnelt.
        /// </summary>
        public static string BauteilTyp_Kaltwasserkühler {
            get {
                return ResourceManager.GetString("BauteilTyp_Kaltwasserkühler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KFR_Ventil ähnelt.
        /// </summary>
        public static string BauteilTyp_KFR_Ventil {
            get {
                return ResourceManager.GetString("BauteilTyp_KFR_Ventil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kompensator ähnelt.
        /// </summary>
        public static string BauteilTyp_Kompensator {
            get {
                return ResourceManager.GetString("BauteilTyp_Kompensator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschwasserübergabestation ähnelt.
        /// </summary>
        public static string BauteilTyp_Löschwasserübergabestation {
            get {
                return ResourceManager.GetString("BauteilTyp_Löschwasserübergabestation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Membranausdehnungsgefäß ähnelt.
        /// </summary>
        public static string BauteilTyp_Membranausdehnungsgefäß {
            get {
                return ResourceManager.GetString("BauteilTyp_Membranausdehnungsgefäß", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Messarmatur ähnelt.
        /// </summary>
        public static string BauteilTyp_Messarmatur {
            get {
                return ResourceManager.GetString("BauteilTyp_Messarmatur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mischverbraucher ähnelt.
        /// </summary>
        public static string BauteilTyp_Mischverbraucher {
            get {
                return ResourceManager.GetString("BauteilTyp_Mischverbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProbeentnahmeVentil ähnelt.
        /// </summary>
        public static string BauteilTyp_ProbeentnahmeVentil {
            get {
                return ResourceManager.GetString("BauteilTyp_ProbeentnahmeVentil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regulierventil_statisch ähnelt.
        /// </summary>
        public static string BauteilTyp_Regulierventil_statisch {
            get {
                return ResourceManager.GetString("BauteilTyp_Regulierventil_statisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regulierventil_thermisch ähnelt.
        /// </summary>
        public static string BauteilTyp_Regulierventil_thermisch {
            get {
                return ResourceManager.GetString("BauteilTyp_Regulierventil_thermisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ringleitungs_T_Stück ähnelt.
        /// </summary>
        public static string BauteilTyp_Ringleitungs_T_Stück {
            get {
                return ResourceManager.GetString("BauteilTyp_Ringleitungs_T_Stück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückflussverhinderer ähnelt.
        /// </summary>
        public static string BauteilTyp_Rückflussverhinderer {
            get {
                return ResourceManager.GetString("BauteilTyp_Rückflussverhinderer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitstrennstation ähnelt.
        /// </summary>
        public static string BauteilTyp_Sicherheitstrennstation {
            get {
                return ResourceManager.GetString("BauteilTyp_Sicherheitstrennstation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitstrennstation_Kategorie_5 ähnelt.
        /// </summary>
        public static string BauteilTyp_Sicherheitstrennstation_Kategorie_5 {
            get {
                return ResourceManager.GetString("BauteilTyp_Sicherheitstrennstation_Kategorie_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startbauteil ähnelt.
        /// </summary>
        public static string BauteilTyp_Startbauteil {
            get {
                return ResourceManager.GetString("BauteilTyp_Startbauteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strömungsteiler ähnelt.
        /// </summary>
        public static string BauteilTyp_Strömungsteiler {
            get {
                return ResourceManager.GetString("BauteilTyp_Strömungsteiler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Terminierungsbauteil ähnelt.
        /// </summary>
        public static string BauteilTyp_Terminierungsbauteil {
            get {
                return ResourceManager.GetString("BauteilTyp_Terminierungsbauteil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Thermotrenner_PWC ähnelt.
        /// </summary>
        public static string BauteilTyp_Thermotrenner_PWC {
            get {
                return ResourceManager.GetString("BauteilTyp_Thermotrenner_PWC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Thermotrenner_PWH ähnelt.
        /// </summary>
        public static string BauteilTyp_Thermotrenner_PWH {
            get {
                return ResourceManager.GetString("BauteilTyp_Thermotrenner_PWH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tresor ähnelt.
        /// </summary>
        public static string BauteilTyp_Tresor {
            get {
                return ResourceManager.GetString("BauteilTyp_Tresor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwassererwärmer ähnelt.
        /// </summary>
        public static string BauteilTyp_Trinkwassererwärmer {
            get {
                return ResourceManager.GetString("BauteilTyp_Trinkwassererwärmer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwassererwärmer mit Zirkulation ähnelt.
        /// </summary>
        public static string BauteilTyp_Trinkwassererwärmer_mit_Zirkulation {
            get {
                return ResourceManager.GetString("BauteilTyp_Trinkwassererwärmer_mit_Zirkulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwasserverteiler ähnelt.
        /// </summary>
        public static string BauteilTyp_Trinkwasserverteiler {
            get {
                return ResourceManager.GetString("BauteilTyp_Trinkwasserverteiler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VAV_mit_Motorantrieb ähnelt.
        /// </summary>
        public static string BauteilTyp_VAV_mit_Motorantrieb {
            get {
                return ResourceManager.GetString("BauteilTyp_VAV_mit_Motorantrieb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbraucher ähnelt.
        /// </summary>
        public static string BauteilTyp_Verbraucher {
            get {
                return ResourceManager.GetString("BauteilTyp_Verbraucher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wandscheibe ähnelt.
        /// </summary>
        public static string BauteilTyp_Wandscheibe {
            get {
                return ResourceManager.GetString("BauteilTyp_Wandscheibe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wasserzähler ähnelt.
        /// </summary>
        public static string BauteilTyp_Wasserzähler {
            get {
                return ResourceManager.GetString("BauteilTyp_Wasserzähler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wohnungsübergabestation ähnelt.
        /// </summary>
        public static string BauteilTyp_Wohnungsübergabestation {
            get {
                return ResourceManager.GetString("BauteilTyp_Wohnungsübergabestation", resourceCulture);
            }
        }

        public static string CachedVolumenstromBerechnung_Volumenströme_berechnen
        {
            get => ResourceManager.GetString("CachedVolumenstromBerechnung_Volumenströme_berechnen", resourceCulture);
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filter ähnelt.
        /// </summary>
        public static string Filter_TypNamen_Filter {
            get {
                return ResourceManager.GetString("Filter_TypNamen_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trinkwasserarmaturen ähnelt.
        /// </summary>
        public static string TrinkwasserGewerk_Name {
            get {
                return ResourceManager.GetString("TrinkwasserGewerk_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string UwlaClass_Klasse_1 {
            get {
                return ResourceManager.GetString("UwlaClass_Klasse_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2 ähnelt.
        /// </summary>
        public static string UwlaClass_Klasse_2 {
            get {
                return ResourceManager.GetString("UwlaClass_Klasse_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3 ähnelt.
        /// </summary>
        public static string UwlaClass_Klasse_3 {
            get {
                return ResourceManager.GetString("UwlaClass_Klasse_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4 ähnelt.
        /// </summary>
        public static string UwlaClass_Klasse_4 {
            get {
                return ResourceManager.GetString("UwlaClass_Klasse_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 5 ähnelt.
        /// </summary>
        public static string UwlaClass_Klasse_5 {
            get {
                return ResourceManager.GetString("UwlaClass_Klasse_5", resourceCulture);
            }
        }
    }
}
