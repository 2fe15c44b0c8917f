// Strongly typed access to src/Properties/Resources.resx, the display texts of the heating calculation UI.
namespace Talrovel.Core.Hydraulic.UI.Heizung.Properties
{
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string DifferenzdruckReglerEditorViewModel_Autorität => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_Autorität", Culture);

        public static string DifferenzdruckReglerEditorViewModel_DifferenzdruckVentilEinstellung => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_DifferenzdruckVentilEinstellung", Culture);

        public static string DifferenzdruckReglerEditorViewModel_DruckVerlust => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_DruckVerlust", Culture);

        public static string DifferenzdruckReglerEditorViewModel_DruckVerlustMin => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_DruckVerlustMin", Culture);

        public static string DifferenzdruckReglerEditorViewModel_DruckVerlustSoll => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_DruckVerlustSoll", Culture);

        public static string DifferenzdruckReglerEditorViewModel_HinterdruckSoll_Differenzdruck_Soll => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_HinterdruckSoll_Differenzdruck_Soll", Culture);

        public static string DifferenzdruckReglerEditorViewModel_Hinterdruck_Differenzdruck_Ist => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_Hinterdruck_Differenzdruck_Ist", Culture);

        public static string DifferenzdruckReglerEditorViewModel_VentileinstellungsProperty_Kv_Einstellwert => ResourceManager.GetString("DifferenzdruckReglerEditorViewModel_VentileinstellungsProperty_Kv_Einstellwert", Culture);

        public static string DreiWegeMischerEditorViewModel_AntriebsArt => ResourceManager.GetString("DreiWegeMischerEditorViewModel_AntriebsArt", Culture);

        public static string DreiWegeMischerEditorViewModel_GroupName_Bauteildaten => ResourceManager.GetString("DreiWegeMischerEditorViewModel_GroupName_Bauteildaten", Culture);

        public static string DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten => ResourceManager.GetString("DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten", Culture);

        public static string DreiWegeMischerEditorViewModel_GroupName_Temperaturen => ResourceManager.GetString("DreiWegeMischerEditorViewModel_GroupName_Temperaturen", Culture);

        public static string DreiWegeMischerEditorViewModel_KvWert => ResourceManager.GetString("DreiWegeMischerEditorViewModel_KvWert", Culture);

        public static string DreiWegeMischerEditorViewModel_Rücklauftemperatur => ResourceManager.GetString("DreiWegeMischerEditorViewModel_Rücklauftemperatur", Culture);

        public static string DreiWegeMischerEditorViewModel_Schaltungsart => ResourceManager.GetString("DreiWegeMischerEditorViewModel_Schaltungsart", Culture);

        public static string DreiWegeMischerEditorViewModel_Vorlauftemperatur => ResourceManager.GetString("DreiWegeMischerEditorViewModel_Vorlauftemperatur", Culture);

        public static string FußbodenheizungsRücklaufverschraubung_KvWert_offen => ResourceManager.GetString("FußbodenheizungsRücklaufverschraubung_KvWert_offen", Culture);

        public static string GleichzeitigkeitenChartVM_selektiert => ResourceManager.GetString("GleichzeitigkeitenChartVM_selektiert", Culture);

        public static string HeizKörperEditorViewModel_Artikelnummer => ResourceManager.GetString("HeizKörperEditorViewModel_Artikelnummer", Culture);

        public static string HeizKörperEditorViewModel_Hersteller => ResourceManager.GetString("HeizKörperEditorViewModel_Hersteller", Culture);

        public static string HeizKörperEditorViewModel_Höhe => ResourceManager.GetString("HeizKörperEditorViewModel_Höhe", Culture);

        public static string HeizKörperEditorViewModel_Kurztext1 => ResourceManager.GetString("HeizKörperEditorViewModel_Kurztext1", Culture);

        public static string HeizKörperEditorViewModel_Kurztext2 => ResourceManager.GetString("HeizKörperEditorViewModel_Kurztext2", Culture);

        public static string HeizKörperEditorViewModel_Länge => ResourceManager.GetString("HeizKörperEditorViewModel_Länge", Culture);

        public static string HeizKörperEditorViewModel_Tiefe => ResourceManager.GetString("HeizKörperEditorViewModel_Tiefe", Culture);

        public static string HeizflächeEditorViewModel_Beschreibung => ResourceManager.GetString("HeizflächeEditorViewModel_Beschreibung", Culture);

        public static string HeizflächeEditorViewModel_Etage => ResourceManager.GetString("HeizflächeEditorViewModel_Etage", Culture);

        public static string HeizflächeEditorViewModel_GroupName_Heizflächenauslegung => ResourceManager.GetString("HeizflächeEditorViewModel_GroupName_Heizflächenauslegung", Culture);

        public static string HeizflächeEditorViewModel_GroupName_Ort => ResourceManager.GetString("HeizflächeEditorViewModel_GroupName_Ort", Culture);

        public static string HeizflächeEditorViewModel_HeizflächenDokument_Heizflächendokument => ResourceManager.GetString("HeizflächeEditorViewModel_HeizflächenDokument_Heizflächendokument", Culture);

        public static string HeizflächeEditorViewModel_Heizflächennummer => ResourceManager.GetString("HeizflächeEditorViewModel_Heizflächennummer", Culture);

        public static string HeizflächeEditorViewModel_Raum_Nr => ResourceManager.GetString("HeizflächeEditorViewModel_Raum_Nr", Culture);

        public static string HeizflächeEditorViewModel_Raumbezeichnung => ResourceManager.GetString("HeizflächeEditorViewModel_Raumbezeichnung", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Anlagenvolumen => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Anlagenvolumen", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Ausdehnungsvolumen_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_EndDruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Max_zul_Betriebsdruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Max_zul_Betriebsdruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Maximalfülldruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestfülldruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Mindestnennvolumen_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Produkt_Vordruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Produkt_Vordruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Produktnennvolumen => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Produktnennvolumen", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_StatischerDruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_VerdampfungsDruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Vordruck_Description", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage", Culture);

        public static string HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage_Description => ResourceManager.GetString("HeizungsMembranAusdehnungsGefäßEditorViewModel_Wasservorlage_Description", Culture);

        public static string HeizungsNetzabschnittValidationVM_Fließgeschwindigkeit_Validate => ResourceManager.GetString("HeizungsNetzabschnittValidationVM_Fließgeschwindigkeit_Validate", Culture);

        public static string HeizungsNetzabschnittValidationVM_MaxFließgeschwindigkeit_Required => ResourceManager.GetString("HeizungsNetzabschnittValidationVM_MaxFließgeschwindigkeit_Required", Culture);

        public static string HeizungsNetzabschnittValidationVM_RWert_Required => ResourceManager.GetString("HeizungsNetzabschnittValidationVM_RWert_Required", Culture);

        public static string HeizungsNetzabschnittValidationVM_RWert_Validate => ResourceManager.GetString("HeizungsNetzabschnittValidationVM_RWert_Validate", Culture);

        public static string HeizungsSicherheitsVentilEditorViewModel_Ansprechdruck => ResourceManager.GetString("HeizungsSicherheitsVentilEditorViewModel_Ansprechdruck", Culture);

        public static string HeizungsSicherheitsVentilEditorViewModel_MaximaleHeizleistungThermischererzeuger => ResourceManager.GetString("HeizungsSicherheitsVentilEditorViewModel_MaximaleHeizleistungThermischererzeuger", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_GroupName_Allgemein => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_GroupName_Allgemein", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_GroupName_Geometrische_Daten => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_GroupName_Geometrische_Daten", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_GroupName_Thermische_Daten => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_GroupName_Thermische_Daten", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_Netzabschnitt => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_Netzabschnitt", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_Umgebungstemperatur => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_Umgebungstemperatur", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_Verbindungen => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_Verbindungen", Culture);

        public static string HeizungsTeilstreckeEditorViewModel_Zirkulierend => ResourceManager.GetString("HeizungsTeilstreckeEditorViewModel_Zirkulierend", Culture);

        public static string HeizungsTeilstrecken_DruckverlustAusRegulierventilen => ResourceManager.GetString("HeizungsTeilstrecken_DruckverlustAusRegulierventilen", Culture);

        public static string HydraulischeWeicheEditorViewModel_InternerMassenstrom => ResourceManager.GetString("HydraulischeWeicheEditorViewModel_InternerMassenstrom", Culture);

        public static string HydraulischeWeicheEditorViewModel_InternerMassenstrom_Description => ResourceManager.GetString("HydraulischeWeicheEditorViewModel_InternerMassenstrom_Description", Culture);

        public static string HydraulischeWeicheEditorViewModel_Querschnitt => ResourceManager.GetString("HydraulischeWeicheEditorViewModel_Querschnitt", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_RegeldifferenzGeändertWarning => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_RegeldifferenzGeändertWarning", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMax_Required => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMax_Required", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMin_Required => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_StrangarmarturenVentilautoritätMin_Required", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMax_Required => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMax_Required", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMin_Required => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_ThermostatVentilautoritätMin_Required", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_UngültigeRegeldifferenz => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_UngültigeRegeldifferenz", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_UngünstigstesThVentileLabel => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_UngünstigstesThVentileLabel", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_ValidateVentilautorität => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_ValidateVentilautorität", Culture);

        public static string HydraulischerAbgleichOptEditorPanelVM_Warnung => ResourceManager.GetString("HydraulischerAbgleichOptEditorPanelVM_Warnung", Culture);

        public static string HzBauteilEigenschaftenOptionenEditorPanelViewModel_Bauteileigenschaften => ResourceManager.GetString("HzBauteilEigenschaftenOptionenEditorPanelViewModel_Bauteileigenschaften", Culture);

        public static string HzBauteilEigenschaftenOptionenEditorPanelViewModel_Material => ResourceManager.GetString("HzBauteilEigenschaftenOptionenEditorPanelViewModel_Material", Culture);

        public static string Hz_Volumina_Tooltip_Erzeuger => ResourceManager.GetString("Hz_Volumina_Tooltip_Erzeuger", Culture);

        public static string Hz_Volumina_Tooltip_Gesamt => ResourceManager.GetString("Hz_Volumina_Tooltip_Gesamt", Culture);

        public static string Hz_Volumina_Tooltip_MembranAusdehnungsGefäß => ResourceManager.GetString("Hz_Volumina_Tooltip_MembranAusdehnungsGefäß", Culture);

        public static string Hz_Volumina_Tooltip_Pufferspeicher => ResourceManager.GetString("Hz_Volumina_Tooltip_Pufferspeicher", Culture);

        public static string Hz_Volumina_Tooltip_Rohrleitungen => ResourceManager.GetString("Hz_Volumina_Tooltip_Rohrleitungen", Culture);

        public static string Hz_Volumina_Tooltip_Verbraucher => ResourceManager.GetString("Hz_Volumina_Tooltip_Verbraucher", Culture);

        public static string Hz_Volumina_Tooltip_Verteiler => ResourceManager.GetString("Hz_Volumina_Tooltip_Verteiler", Culture);

        public static string OptionenViewModel_Berechnung => ResourceManager.GetString("OptionenViewModel_Berechnung", Culture);

        public static string OptionenViewModel_Dezentrale_TWE => ResourceManager.GetString("OptionenViewModel_Dezentrale_TWE", Culture);

        public static string OptionenViewModel_Erfassung => ResourceManager.GetString("OptionenViewModel_Erfassung", Culture);

        public static string OptionenViewModel_Hydraulischer_Abgleich => ResourceManager.GetString("OptionenViewModel_Hydraulischer_Abgleich", Culture);

        public static string OptionenViewModel_Netzabschnitt => ResourceManager.GetString("OptionenViewModel_Netzabschnitt", Culture);

        public static string OptionenViewModel_Temperaturen_Fluid => ResourceManager.GetString("OptionenViewModel_Temperaturen_Fluid", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_bei_Spitze => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_bei_Spitze", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_ohne_Last => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_Ladezeitzeit_ohne_Last", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_Nachladeleistung => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_Nachladeleistung", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_Volumen_minimal => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_Volumen_minimal", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_ÜberbrückungsZeit => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_ÜberbrückungsZeit", Culture);

        public static string PufferspeicherDurchflossenEditorViewModel_Überbrückungszeit_Ist => ResourceManager.GetString("PufferspeicherDurchflossenEditorViewModel_Überbrückungszeit_Ist", Culture);

        public static string RegulierventilEditorViewModel_DruckVerlust => ResourceManager.GetString("RegulierventilEditorViewModel_DruckVerlust", Culture);

        public static string RegulierventilMitAutoritätEditorViewModel_Autorität => ResourceManager.GetString("RegulierventilMitAutoritätEditorViewModel_Autorität", Culture);

        public static string RücklaufverschraubungEditorViewModel_IstVoreinzustellen => ResourceManager.GetString("RücklaufverschraubungEditorViewModel_IstVoreinzustellen", Culture);

        public static string SystemTemperaturenWizardPageVM_FestlegungSystemtemperaturenFluid => ResourceManager.GetString("SystemTemperaturenWizardPageVM_FestlegungSystemtemperaturenFluid", Culture);

        public static string SystemTemperaturenWizardPageVM_FluidEingestellt => ResourceManager.GetString("SystemTemperaturenWizardPageVM_FluidEingestellt", Culture);

        public static string SystemTemperaturenWizardPageVM_Heizung => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Heizung", Culture);

        public static string SystemTemperaturenWizardPageVM_Kältenetz => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Kältenetz", Culture);

        public static string SystemTemperaturenWizardPageVM_Kältezeuger => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Kältezeuger", Culture);

        public static string SystemTemperaturenWizardPageVM_Mischer => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Mischer", Culture);

        public static string SystemTemperaturenWizardPageVM_Rücklauflauf => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Rücklauflauf", Culture);

        public static string SystemTemperaturenWizardPageVM_SystemtemperaturenFestgelegt => ResourceManager.GetString("SystemTemperaturenWizardPageVM_SystemtemperaturenFestgelegt", Culture);

        public static string SystemTemperaturenWizardPageVM_Vorlauf => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Vorlauf", Culture);

        public static string SystemTemperaturenWizardPageVM_Wärmerzeuger => ResourceManager.GetString("SystemTemperaturenWizardPageVM_Wärmerzeuger", Culture);

        public static string ThermischerErzeugerEditorViewModel_BerechneteRücklauftemperatur => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_BerechneteRücklauftemperatur", Culture);

        public static string ThermischerErzeugerEditorViewModel_Fluid => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_Fluid", Culture);

        public static string ThermischerErzeugerEditorViewModel_MaximumTemperaturregler => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_MaximumTemperaturregler", Culture);

        public static string ThermischerErzeugerEditorViewModel_MaximumTemperaturregler_Description => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_MaximumTemperaturregler_Description", Culture);

        public static string ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung", Culture);

        public static string ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung_Description => ResourceManager.GetString("ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung_Description", Culture);

        public static string ThermischerVerbraucherEditorViewModel_LeistungInWattCurrentValue_Leistung => ResourceManager.GetString("ThermischerVerbraucherEditorViewModel_LeistungInWattCurrentValue_Leistung", Culture);

        public static string ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert => ResourceManager.GetString("ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert", Culture);

        public static string ThermischerVerteilerEditorViewModel_GroupName_Druckverlust => ResourceManager.GetString("ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", Culture);

        public static string ThermischerVerteilerEditorViewModel_Inhalt => ResourceManager.GetString("ThermischerVerteilerEditorViewModel_Inhalt", Culture);

        public static string ThermoStationHeizungEditorViewModel_HatÜberströmventil => ResourceManager.GetString("ThermoStationHeizungEditorViewModel_HatÜberströmventil", Culture);

        public static string ThermoStationHeizungEditorViewModel_Spitzendurchfluss => ResourceManager.GetString("ThermoStationHeizungEditorViewModel_Spitzendurchfluss", Culture);

        public static string ThermoStationHeizungEditorViewModel_TWE_Leistung => ResourceManager.GetString("ThermoStationHeizungEditorViewModel_TWE_Leistung", Culture);

        public static string ThermoStationHeizungEditorViewModel_Trinkwassererwärmung => ResourceManager.GetString("ThermoStationHeizungEditorViewModel_Trinkwassererwärmung", Culture);

        public static string ThermoStationHeizungEditorViewModel_wird_berechnet => ResourceManager.GetString("ThermoStationHeizungEditorViewModel_wird_berechnet", Culture);

        public static string ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung => ResourceManager.GetString("ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung", Culture);

        public static string ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung => ResourceManager.GetString("ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung", Culture);

        public static string ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur => ResourceManager.GetString("ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur", Culture);

        public static string TrinkwasserErwärmerHeizungEditorViewModel_PWH_Temperatur => ResourceManager.GetString("TrinkwasserErwärmerHeizungEditorViewModel_PWH_Temperatur", Culture);

        public static string TrinkwasserErwärmerHeizungEditorViewModel_Vorrangschaltung => ResourceManager.GetString("TrinkwasserErwärmerHeizungEditorViewModel_Vorrangschaltung", Culture);

        public static string VentilHeizkörperEditorViewModel_Autorität => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Autorität", Culture);

        public static string VentilHeizkörperEditorViewModel_Kv_Ist => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Kv_Ist", Culture);

        public static string VentilHeizkörperEditorViewModel_Kv_Max => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Kv_Max", Culture);

        public static string VentilHeizkörperEditorViewModel_Kv_Min => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Kv_Min", Culture);

        public static string VentilHeizkörperEditorViewModel_Thermostatventil => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Thermostatventil", Culture);

        public static string VentilHeizkörperEditorViewModel_Ventileinsatz => ResourceManager.GetString("VentilHeizkörperEditorViewModel_Ventileinsatz", Culture);

        public static string VentilHeizkörperEditorViewModel_XP_Band => ResourceManager.GetString("VentilHeizkörperEditorViewModel_XP_Band", Culture);

        public static string VentilHeizkörperEditorViewModel_dP_Max => ResourceManager.GetString("VentilHeizkörperEditorViewModel_dP_Max", Culture);

        public static string VolumenstromReglerEditorViewModel_Einstellwert => ResourceManager.GetString("VolumenstromReglerEditorViewModel_Einstellwert", Culture);

        public static string VolumenstromReglerEditorViewModel_GroupName_Produktdaten => ResourceManager.GetString("VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Culture);

        public static string VolumenstromReglerEditorViewModel_Kv_Soll => ResourceManager.GetString("VolumenstromReglerEditorViewModel_Kv_Soll", Culture);

        public static string VolumenstromReglerEditorViewModel_Nennweite => ResourceManager.GetString("VolumenstromReglerEditorViewModel_Nennweite", Culture);

        public static string VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird => ResourceManager.GetString("VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird", Culture);

        public static string VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf => ResourceManager.GetString("VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf", Culture);

        public static string WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_PwhLeistung => ResourceManager.GetString("WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_PwhLeistung", Culture);

        public static string WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_RücklauftemperaturTWE => ResourceManager.GetString("WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_RücklauftemperaturTWE", Culture);

        public static string WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung => ResourceManager.GetString("WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung", Culture);

        public static string WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur => ResourceManager.GetString("WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur", Culture);

        public static string WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetzEditorViewModel_Heizleistung => ResourceManager.GetString("WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetzEditorViewModel_Heizleistung", Culture);

        public static string WärmeTauscherEditorViewModel_BerechneteLeistung => ResourceManager.GetString("WärmeTauscherEditorViewModel_BerechneteLeistung", Culture);

        public static string WärmeTauscherEditorViewModel_GroupName_Primärseite => ResourceManager.GetString("WärmeTauscherEditorViewModel_GroupName_Primärseite", Culture);

        public static string WärmeTauscherEditorViewModel_GroupName_Sekundärseite => ResourceManager.GetString("WärmeTauscherEditorViewModel_GroupName_Sekundärseite", Culture);
            public static string Kennlinie_Differenzdruck_in => ResourceManager.GetString("Kennlinie_Differenzdruck_in", Culture);

        public static string Kennlinie_Druckverlust_in => ResourceManager.GetString("Kennlinie_Druckverlust_in", Culture);

        public static string Kennlinie_Einstellwert => ResourceManager.GetString("Kennlinie_Einstellwert", Culture);

        public static string Kennlinie_MAG_Druck_in => ResourceManager.GetString("Kennlinie_MAG_Druck_in", Culture);

        public static string Kennlinie_MAG_Drücke_im_System => ResourceManager.GetString("Kennlinie_MAG_Drücke_im_System", Culture);

        public static string Kennlinie_MAG_Drücke_in => ResourceManager.GetString("Kennlinie_MAG_Drücke_in", Culture);

        public static string Kennlinie_Sicherheitsventil_Einstellwert_Ansprechdruck => ResourceManager.GetString("Kennlinie_Sicherheitsventil_Einstellwert_Ansprechdruck", Culture);

        public static string Kennlinie_Sicherheitsventil_Kesselleistung => ResourceManager.GetString("Kennlinie_Sicherheitsventil_Kesselleistung", Culture);

        public static string Kennlinie_Volumenstrom_in => ResourceManager.GetString("Kennlinie_Volumenstrom_in", Culture);

        public static string Kennlinie_kV_Wert_In => ResourceManager.GetString("Kennlinie_kV_Wert_In", Culture);

        public static string Kennlinie_kein_Produkt => ResourceManager.GetString("Kennlinie_kein_Produkt", Culture);
    

        public static string BerechnungsVorgabenWizardPageVM_Berechnungsvorgaben => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Berechnungsvorgaben", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Bis => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Bis", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Erzeugerabschnitt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Erzeugerabschnitt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Fließgeschwindigkeit => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Fließgeschwindigkeit", Culture);

        public static string BerechnungsVorgabenWizardPageVM_FließgeschwindigkeitenDruckgefälle__ => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_FließgeschwindigkeitenDruckgefälle__", Culture);

        public static string BerechnungsVorgabenWizardPageVM_MittleresDruckgefälle => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_MittleresDruckgefälle", Culture);

        public static string BerechnungsVorgabenWizardPageVM_RwertBenötigt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_RwertBenötigt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_RwertGrösser0 => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_RwertGrösser0", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Strangarmaturen => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Strangarmaturen", Culture);

        public static string BerechnungsVorgabenWizardPageVM_StrömungsGeschwindigkeitGrösser0 => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_StrömungsGeschwindigkeitGrösser0", Culture);

        public static string BerechnungsVorgabenWizardPageVM_StrömungsgeschwindigkeitBenötigt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_StrömungsgeschwindigkeitBenötigt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Thermostatventile => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Thermostatventile", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Ungünstig => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Ungünstig", Culture);

        public static string BerechnungsVorgabenWizardPageVM_VentilautoritätenFestgelegt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_VentilautoritätenFestgelegt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Verbraucherabschnitt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Verbraucherabschnitt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Verteilabschnitt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Verteilabschnitt", Culture);

        public static string BerechnungsVorgabenWizardPageVM_Von => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_Von", Culture);

        public static string BerechnungsVorgabenWizardPageVM_WirdBenötigt => ResourceManager.GetString("BerechnungsVorgabenWizardPageVM_WirdBenötigt", Culture);

        public static string MaterialkonfigurationWizardPageVM_Dämmung => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_Dämmung", Culture);

        public static string MaterialkonfigurationWizardPageVM_Erzeugerleitung => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_Erzeugerleitung", Culture);

        public static string MaterialkonfigurationWizardPageVM_FestlegungFließgeschwindigkeit => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_FestlegungFließgeschwindigkeit", Culture);

        public static string MaterialkonfigurationWizardPageVM_Materialkonfiguration => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_Materialkonfiguration", Culture);

        public static string MaterialkonfigurationWizardPageVM_Rohrfolge => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_Rohrfolge", Culture);

        public static string MaterialkonfigurationWizardPageVM_StockwerksleitungAnschlussleitung => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_StockwerksleitungAnschlussleitung", Culture);

        public static string MaterialkonfigurationWizardPageVM_VerteilungsleitungSteigFallleitung => ResourceManager.GetString("MaterialkonfigurationWizardPageVM_VerteilungsleitungSteigFallleitung", Culture);
    }
}
