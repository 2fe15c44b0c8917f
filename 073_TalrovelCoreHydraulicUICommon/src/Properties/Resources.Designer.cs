namespace Talrovel.Core.Hydraulic.UI.Common.Properties
{
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class Resources
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("Talrovel.Core.Hydraulic.UI.Common.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    public static string AnalyseVM_NoDataLabel => ResourceManager.GetString("AnalyseVM_NoDataLabel", resourceCulture);

    public static string Bauabschnitt_Name_ist_bereits_vergeben => ResourceManager.GetString("Bauabschnitt_Name_ist_bereits_vergeben", resourceCulture);

    public static string Bauabschnitt_Umbenennen => ResourceManager.GetString("Bauabschnitt_Umbenennen", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_BauteilHandle_Bauteil_Handle_Dbg => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_BauteilHandle_Bauteil_Handle_Dbg", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_BauteilId_Bauteilbezeichnung => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_BauteilId_Bauteilbezeichnung", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Bauteilklasse_Bauteilklasse_Dbg => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Bauteilklasse_Bauteilklasse_Dbg", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_BauteilSymbol_Bauteilsymbol_Dbg => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_BauteilSymbol_Bauteilsymbol_Dbg", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Gebäudename_Gebäudename => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Gebäudename_Gebäudename", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Gebäudenummer_Gebäudenummer => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Gebäudenummer_Gebäudenummer", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Geschossname_Geschossname => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Geschossname_Geschossname", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Geschossnummer_Geschossnummer => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Geschossnummer_Geschossnummer", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_OKS_OKS => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_OKS_OKS", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Raumname_Raumname => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Raumname_Raumname", resourceCulture);

    public static string BauteilMitBauteilIdPropertyEditorViewModel_Raumnummer_Raumnummer => ResourceManager.GetString("BauteilMitBauteilIdPropertyEditorViewModel_Raumnummer_Raumnummer", resourceCulture);

    public static string BauteilMitDatanormInfosPropertyEditorViewModel_Artikelnummer_Artikelnummer => ResourceManager.GetString("BauteilMitDatanormInfosPropertyEditorViewModel_Artikelnummer_Artikelnummer", resourceCulture);

    public static string BauteilMitDatanormInfosPropertyEditorViewModel_AusgelegterArtikel_Artikel__Dbg_ => ResourceManager.GetString("BauteilMitDatanormInfosPropertyEditorViewModel_AusgelegterArtikel_Artikel__Dbg_", resourceCulture);

    public static string BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller => ResourceManager.GetString("BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller", resourceCulture);

    public static string BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext1_Kurztext1 => ResourceManager.GetString("BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext1_Kurztext1", resourceCulture);

    public static string BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext2_Kurztext2 => ResourceManager.GetString("BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext2_Kurztext2", resourceCulture);

    public static string BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt => ResourceManager.GetString("BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt", resourceCulture);

    public static string BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Die_Eigenschaft_Produkt_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird => ResourceManager.GetString("BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Die_Eigenschaft_Produkt_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird", resourceCulture);

    public static string BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Für_Bauteile_vom_ausgewählten_Typ_ist_keine_Produktauswahl_verfügbar_ => ResourceManager.GetString("BauteilMitEditierbaremProduktPropertyEditorViewModel_WähleProdukt_Für_Bauteile_vom_ausgewählten_Typ_ist_keine_Produktauswahl_verfügbar_", resourceCulture);

    public static string BauteilOhneBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten => ResourceManager.GetString("BauteilOhneBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", resourceCulture);

    public static string DämmstoffAuswahlDlgVM_IsDämmschichtDickeInMilliMeterValid_Validator => ResourceManager.GetString("DämmstoffAuswahlDlgVM_IsDämmschichtDickeInMilliMeterValid_Validator", resourceCulture);

    public static string DämmstoffAuswahlDlgVM_IsDämmschichtDickeInProzentValid_Validator => ResourceManager.GetString("DämmstoffAuswahlDlgVM_IsDämmschichtDickeInProzentValid_Validator", resourceCulture);

    public static string DämmstoffAuswahlDlgVM_IsWärmeleitfähigkeitDämmungValid_Validator => ResourceManager.GetString("DämmstoffAuswahlDlgVM_IsWärmeleitfähigkeitDämmungValid_Validator", resourceCulture);

    public static string DämmstoffAuswahlDlgVM_NormHeader => ResourceManager.GetString("DämmstoffAuswahlDlgVM_NormHeader", resourceCulture);

    public static string DatanormLink_KeineAuswahl => ResourceManager.GetString("DatanormLink_KeineAuswahl", resourceCulture);

    public static string DatanormLink_Nicht_verfügbar => ResourceManager.GetString("DatanormLink_Nicht_verfügbar", resourceCulture);

    public static string FacetedSearch_Ja => ResourceManager.GetString("FacetedSearch_Ja", resourceCulture);

    public static string FacetedSearch_Nein => ResourceManager.GetString("FacetedSearch_Nein", resourceCulture);

    public static string FacetedSearch_undefiniert => ResourceManager.GetString("FacetedSearch_undefiniert", resourceCulture);

    public static string Kennlinie_Volumenstrom_in => ResourceManager.GetString("Kennlinie_Volumenstrom_in", resourceCulture);

    public static string NennweitenAuswahlItem_Nicht_verfügbar => ResourceManager.GetString("NennweitenAuswahlItem_Nicht_verfügbar", resourceCulture);

    public static string NennweitenAuswahlItem_wird_berechnet => ResourceManager.GetString("NennweitenAuswahlItem_wird_berechnet", resourceCulture);

    public static string NennweitenverteilungViewModel_ToolTip_Inhalt => ResourceManager.GetString("NennweitenverteilungViewModel_ToolTip_Inhalt", resourceCulture);

    public static string NennweitenverteilungViewModel_ToolTip_Inhalt_Speicher => ResourceManager.GetString("NennweitenverteilungViewModel_ToolTip_Inhalt_Speicher", resourceCulture);

    public static string NennweitenverteilungViewModel_XAchsenLabel_Nennweite => ResourceManager.GetString("NennweitenverteilungViewModel_XAchsenLabel_Nennweite", resourceCulture);

    public static string NennweitenverteilungViewModel_YAchsenLabel_Rohrleitungslänge => ResourceManager.GetString("NennweitenverteilungViewModel_YAchsenLabel_Rohrleitungslänge", resourceCulture);

    public static string OptionenEditor_Berechnungsoption_markieren => ResourceManager.GetString("OptionenEditor_Berechnungsoption_markieren", resourceCulture);

    public static string OptionenEditorDlg_StandardFür => ResourceManager.GetString("OptionenEditorDlg_StandardFür", resourceCulture);

    public static string OptionenViewModel_Allgemein => ResourceManager.GetString("OptionenViewModel_Allgemein", resourceCulture);

    public static string OptionenViewModel_Auslegungsoptionen => ResourceManager.GetString("OptionenViewModel_Auslegungsoptionen", resourceCulture);

    public static string OptionenViewModel_Bauteileigenschaften => ResourceManager.GetString("OptionenViewModel_Bauteileigenschaften", resourceCulture);

    public static string OptionenViewModel_Berechnung => ResourceManager.GetString("OptionenViewModel_Berechnung", resourceCulture);

    public static string OptionenViewModel_Erfassung => ResourceManager.GetString("OptionenViewModel_Erfassung", resourceCulture);

    public static string OptionenViewModel_Herstellerkataloge => ResourceManager.GetString("OptionenViewModel_Herstellerkataloge", resourceCulture);

    public static string OptionenViewModel_Material => ResourceManager.GetString("OptionenViewModel_Material", resourceCulture);

    public static string OptionenViewModel_Nutzungsarten => ResourceManager.GetString("OptionenViewModel_Nutzungsarten", resourceCulture);

    public static string OptionenViewModel_Rohre_Dämmung => ResourceManager.GetString("OptionenViewModel_Rohre_Dämmung", resourceCulture);

    public static string OptionenViewModel_Rohrreihen => ResourceManager.GetString("OptionenViewModel_Rohrreihen", resourceCulture);

    public static string ProduktfolgenAuswahlDlg_Alle => ResourceManager.GetString("ProduktfolgenAuswahlDlg_Alle", resourceCulture);

    public static string ProduktfolgenAuswahlDlg_KeineProduktdatenGefunden => ResourceManager.GetString("ProduktfolgenAuswahlDlg_KeineProduktdatenGefunden", resourceCulture);

    public static string ProduktfolgenAuswahlDlg_ProduktfolgenauswahlFür => ResourceManager.GetString("ProduktfolgenAuswahlDlg_ProduktfolgenauswahlFür", resourceCulture);

    public static string ProduktfolgenAuswahlDlg_ProduktfolgeProduktauswahlFür => ResourceManager.GetString("ProduktfolgenAuswahlDlg_ProduktfolgeProduktauswahlFür", resourceCulture);

    public static string PumpeEditorViewModel_GroupName_Pumpendaten => ResourceManager.GetString("PumpeEditorViewModel_GroupName_Pumpendaten", resourceCulture);

    public static string PumpeEditorViewModel_PumpenDruckdifferenz_Pumpendruckdifferenz => ResourceManager.GetString("PumpeEditorViewModel_PumpenDruckdifferenz_Pumpendruckdifferenz", resourceCulture);

    public static string PumpeEditorViewModel_VolumenstromInLtrProH_Volumenstrom => ResourceManager.GetString("PumpeEditorViewModel_VolumenstromInLtrProH_Volumenstrom", resourceCulture);

    public static string SearchDialog_Finde_Bauteile => ResourceManager.GetString("SearchDialog_Finde_Bauteile", resourceCulture);

    public static string SearchDialog_Finde_Teilstrecken => ResourceManager.GetString("SearchDialog_Finde_Teilstrecken", resourceCulture);

    public static string SearchDialogBauteilePresenter_Bauteiltyp => ResourceManager.GetString("SearchDialogBauteilePresenter_Bauteiltyp", resourceCulture);

    public static string TeilstreckeEditorViewModel_AnzahlWinkel45CurrentValue => ResourceManager.GetString("TeilstreckeEditorViewModel_AnzahlWinkel45CurrentValue", resourceCulture);

    public static string TeilstreckeEditorViewModel_AnzahlWinkel90CurrentValue => ResourceManager.GetString("TeilstreckeEditorViewModel_AnzahlWinkel90CurrentValue", resourceCulture);

    public static string TeilstreckeEditorViewModel_AusgelegterProduktLink_Datanormlink_Dbg => ResourceManager.GetString("TeilstreckeEditorViewModel_AusgelegterProduktLink_Datanormlink_Dbg", resourceCulture);

    public static string TeilstreckeEditorViewModel_Bauabschnitt_Bauabschnitt => ResourceManager.GetString("TeilstreckeEditorViewModel_Bauabschnitt_Bauabschnitt", resourceCulture);

    public static string TeilstreckeEditorViewModel_Dämmungstyp_Dämmung => ResourceManager.GetString("TeilstreckeEditorViewModel_Dämmungstyp_Dämmung", resourceCulture);

    public static string TeilstreckeEditorViewModel_GesamtLängeCurrentValue_Länge => ResourceManager.GetString("TeilstreckeEditorViewModel_GesamtLängeCurrentValue_Länge", resourceCulture);

    public static string TeilstreckeEditorViewModel_GroupName_Geometrische_Daten => ResourceManager.GetString("TeilstreckeEditorViewModel_GroupName_Geometrische_Daten", resourceCulture);

    public static string TeilstreckeEditorViewModel_GroupName_Thermische_Daten => ResourceManager.GetString("TeilstreckeEditorViewModel_GroupName_Thermische_Daten", resourceCulture);

    public static string TeilstreckeEditorViewModel_Medium_Medium => ResourceManager.GetString("TeilstreckeEditorViewModel_Medium_Medium", resourceCulture);

    public static string TeilstreckeEditorViewModel_Nennweite_Nennweite => ResourceManager.GetString("TeilstreckeEditorViewModel_Nennweite_Nennweite", resourceCulture);

    public static string TeilstreckeEditorViewModel_Rohrfolge_Rohrfolge => ResourceManager.GetString("TeilstreckeEditorViewModel_Rohrfolge_Rohrfolge", resourceCulture);

    public static string TeilstreckeEditorViewModel_TeilstreckenId_Teilstrecken_ID_Dbg => ResourceManager.GetString("TeilstreckeEditorViewModel_TeilstreckenId_Teilstrecken_ID_Dbg", resourceCulture);

    public static string TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein => ResourceManager.GetString("TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Allgemein", resourceCulture);

    public static string TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Teilstreckennummer => ResourceManager.GetString("TeilstreckeEditorViewModel_TeilstreckenNummerCurrentValue_Teilstreckennummer", resourceCulture);

    public static string TeilstreckeEditorViewModel_Teilstreckentyp_Teilstreckentyp => ResourceManager.GetString("TeilstreckeEditorViewModel_Teilstreckentyp_Teilstreckentyp", resourceCulture);

    public static string TeilstreckenBauteileBauteilViewModel_BauteilVonReduzierstück_Von_ => ResourceManager.GetString("TeilstreckenBauteileBauteilViewModel_BauteilVonReduzierstück_Von_", resourceCulture);
  }
}
