/*
 * Exposes the version 2.0 layout of the HeizKörperMerkmale block. It keeps every key of version
 * 1.0 with the same name and type and adds three valve-insert keys after FestgelegteBauteilId. As
 * in 1.0, each property reads and writes through GetValue<T> and SetValue under a string literal
 * that the constructor also registers, so name and type must match between accessor and
 * definition. The attribute gives version 2, 0 under the unchanged block name, and that version
 * number is what sets this layout apart from the 1.0 class. Of the 29 definitions, 26 come from
 * 1.0 and 3 are new.
 */
using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Datenblock für Heizkörper-Merkmale mit Heizflächen-Informationen (Version 2.0)
/// </summary>
[DataBlockDefinition(2, 0, @"HeizKörperMerkmale")]
public class DataBlockHeizKörperMerkmale_2_0 : DataBlock
{
    /// <summary>
    /// Same key and type as in version 1.0, but written as this class's own literal. Changing a key
    /// string in one version class does not change the copies in the others.
    /// </summary>
    public double? ZetaWert
    {
        get { return this.GetValue<double?>("ZetaWert"); }
        set { SetValue("ZetaWert", value); }
    }

    public double? KvWert
    {
        get { return this.GetValue<double?>("KvWert"); }
        set { SetValue("KvWert", value); }
    }

    /// <summary>
    /// A plain bool in both the accessor and the definition, so this property has no null state and
    /// reports only true or false.
    /// </summary>
    public bool IsAutomatischPositioniert
    {
        get { return this.GetValue<bool>("IsAutomatischPositioniert"); }
        set { SetValue("IsAutomatischPositioniert", value); }
    }

    /// <summary>
    /// HeizkörperLänge, HeizkörperTiefe and HeizkörperHöhe are separate double? keys, so any one of
    /// them can be set while the others stay null. No range is checked before SetValue.
    /// </summary>
    public double? HeizkörperLänge
    {
        get { return this.GetValue<double?>("HeizkörperLänge"); }
        set { SetValue("HeizkörperLänge", value); }
    }

    public double? HeizkörperTiefe
    {
        get { return this.GetValue<double?>("HeizkörperTiefe"); }
        set { SetValue("HeizkörperTiefe", value); }
    }

    public double? HeizkörperHöhe
    {
        get { return this.GetValue<double?>("HeizkörperHöhe"); }
        set { SetValue("HeizkörperHöhe", value); }
    }

    /// <summary>
    /// A plain string with no format rule in this class. In this version no document-name key sits
    /// beside the id.
    /// </summary>
    public string HeizflächenDokumentId
    {
        get { return this.GetValue<string>("HeizflächenDokumentId"); }
        set { SetValue("HeizflächenDokumentId", value); }
    }

    public string HeizflächenNummer
    {
        get { return this.GetValue<string>("HeizflächenNummer"); }
        set { SetValue("HeizflächenNummer", value); }
    }

    public string Raumbezeichnung
    {
        get { return this.GetValue<string>("Raumbezeichnung"); }
        set { SetValue("Raumbezeichnung", value); }
    }

    public string Wohneinheit
    {
        get { return this.GetValue<string>("Wohneinheit"); }
        set { SetValue("Wohneinheit", value); }
    }

    public string Etage
    {
        get { return this.GetValue<string>("Etage"); }
        set { SetValue("Etage", value); }
    }

    public string RaumNummer
    {
        get { return this.GetValue<string>("RaumNummer"); }
        set { SetValue("RaumNummer", value); }
    }

    /// <summary>
    /// The only int key. GetValue&lt;int&gt; cannot return null, so the index always reads as a
    /// number, unlike the string fields around it.
    /// </summary>
    public int HeizflächenIndex
    {
        get { return this.GetValue<int>("HeizflächenIndex"); }
        set { SetValue("HeizflächenIndex", value); }
    }

    public string HeizflächenBeschreibung
    {
        get { return this.GetValue<string>("HeizflächenBeschreibung"); }
        set { SetValue("HeizflächenBeschreibung", value); }
    }

    public string HeizflächenTyp
    {
        get { return this.GetValue<string>("HeizflächenTyp"); }
        set { SetValue("HeizflächenTyp", value); }
    }

    public string HeizflächenHersteller
    {
        get { return this.GetValue<string>("HeizflächenHersteller"); }
        set { SetValue("HeizflächenHersteller", value); }
    }

    public string HeizflächenArtikelNummer
    {
        get { return this.GetValue<string>("HeizflächenArtikelNummer"); }
        set { SetValue("HeizflächenArtikelNummer", value); }
    }

    public string KurzText1
    {
        get { return this.GetValue<string>("KurzText1"); }
        set { SetValue("KurzText1", value); }
    }

    public string KurzText2
    {
        get { return this.GetValue<string>("KurzText2"); }
        set { SetValue("KurzText2", value); }
    }

    public double? FestgelegteVorlaufTemperatur
    {
        get { return this.GetValue<double?>("FestgelegteVorlaufTemperatur"); }
        set { SetValue("FestgelegteVorlaufTemperatur", value); }
    }

    public double? FestgelegteRücklaufTemperatur
    {
        get { return this.GetValue<double?>("FestgelegteRücklaufTemperatur"); }
        set { SetValue("FestgelegteRücklaufTemperatur", value); }
    }

    /// <summary>
    /// Its key is plain Leistung, without the Festgelegte prefix of its neighbours, so any lookup
    /// by string must use exactly this name.
    /// </summary>
    public double? Leistung
    {
        get { return this.GetValue<double?>("Leistung"); }
        set { SetValue("Leistung", value); }
    }

    public double? FestgelegterInhalt
    {
        get { return this.GetValue<double?>("FestgelegterInhalt"); }
        set { SetValue("FestgelegterInhalt", value); }
    }

    public string FestgelegterDatanormLink
    {
        get { return this.GetValue<string>("FestgelegterDatanormLink"); }
        set { SetValue("FestgelegterDatanormLink", value); }
    }

    public string FestgelegteProduktfolgeId
    {
        get { return this.GetValue<string>("FestgelegteProduktfolgeId"); }
        set { SetValue("FestgelegteProduktfolgeId", value); }
    }

    /// <summary>
    /// FestgelegteBauteilId is the last key shared with 1.0. Every property after it exists only in
    /// this class and in 3.0.
    /// </summary>
    public string FestgelegteBauteilId
    {
        get { return this.GetValue<string>("FestgelegteBauteilId"); }
        set { SetValue("FestgelegteBauteilId", value); }
    }

    /// <summary>
    /// New in 2.0. A plain bool that is set on its own: nothing in this class derives it from the
    /// two valve-insert strings that follow.
    /// </summary>
    public bool IsVentilEinsatzZuordnungOk
    {
        get { return this.GetValue<bool>("IsVentilEinsatzZuordnungOk"); }
        set { SetValue("IsVentilEinsatzZuordnungOk", value); }
    }

    /// <summary>
    /// The valve insert has its own DatanormLink and ProduktfolgeId keys, kept apart from
    /// FestgelegterDatanormLink and FestgelegteProduktfolgeId by the VentilEinsatz suffix, so the
    /// two pairs are independent values.
    /// </summary>
    public string FestgelegterDatanormLinkVentilEinsatz
    {
        get { return this.GetValue<string>("FestgelegterDatanormLinkVentilEinsatz"); }
        set { SetValue("FestgelegterDatanormLinkVentilEinsatz", value); }
    }

    public string FestgelegteProduktfolgeIdVentilEinsatz
    {
        get { return this.GetValue<string>("FestgelegteProduktfolgeIdVentilEinsatz"); }
        set { SetValue("FestgelegteProduktfolgeIdVentilEinsatz", value); }
    }

    /// <summary>
    /// Registers 29 keys: the 26 of version 1.0 with the same names and types in the same order,
    /// then the three valve-insert keys. That gives 9 double?, 17 string, 2 bool and 1 int.
    /// </summary>
    public DataBlockHeizKörperMerkmale_2_0()
    {
        AddPropertyDefinition("ZetaWert", typeof(double?));
        AddPropertyDefinition("KvWert", typeof(double?));
        AddPropertyDefinition("IsAutomatischPositioniert", typeof(bool));

        // Erweiterte Eigenschaften für Heizflächen-Informationen
        AddPropertyDefinition("HeizkörperLänge", typeof(double?));
        AddPropertyDefinition("HeizkörperTiefe", typeof(double?));
        AddPropertyDefinition("HeizkörperHöhe", typeof(double?));
        AddPropertyDefinition("HeizflächenDokumentId", typeof(string));
        AddPropertyDefinition("HeizflächenNummer", typeof(string));
        AddPropertyDefinition("Raumbezeichnung", typeof(string));
        AddPropertyDefinition("Wohneinheit", typeof(string));
        AddPropertyDefinition("Etage", typeof(string));
        AddPropertyDefinition("RaumNummer", typeof(string));
        AddPropertyDefinition("HeizflächenIndex", typeof(int));
        AddPropertyDefinition("HeizflächenBeschreibung", typeof(string));
        AddPropertyDefinition("HeizflächenTyp", typeof(string));
        AddPropertyDefinition("HeizflächenHersteller", typeof(string));
        AddPropertyDefinition("HeizflächenArtikelNummer", typeof(string));
        AddPropertyDefinition("KurzText1", typeof(string));
        AddPropertyDefinition("KurzText2", typeof(string));
        AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
        AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
        AddPropertyDefinition("Leistung", typeof(double?));
        AddPropertyDefinition("FestgelegterInhalt", typeof(double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        // Each new property needs its definition here under the same literal. Removing one of
        // these three lines would leave its accessor using a key this block never registers.
        AddPropertyDefinition("IsVentilEinsatzZuordnungOk", typeof(bool));
        AddPropertyDefinition("FestgelegterDatanormLinkVentilEinsatz", typeof(string));
        AddPropertyDefinition("FestgelegteProduktfolgeIdVentilEinsatz", typeof(string));
    }
}
