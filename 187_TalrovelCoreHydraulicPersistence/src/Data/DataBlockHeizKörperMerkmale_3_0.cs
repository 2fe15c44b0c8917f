/*
 * Exposes the version 3.0 layout of the HeizKörperMerkmale block. It keeps all 29 keys of version
 * 2.0 with unchanged names and types and adds HeizflächenDokumentName. As before, each property
 * reads and writes through GetValue<T> and SetValue under a literal that the constructor registers
 * with a matching type. Version 2.0 appended its keys at the end, but the new key sits directly
 * after HeizflächenDokumentId in both the properties and the constructor. Every later entry
 * therefore shifts by one: HeizflächenNummer, eighth in 2.0, is ninth here. The attribute gives
 * version 3, 0 under the same block name.
 */
using Talrovel.Core.IronPersistence.Data;
using System;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Datenblock für Heizkörper-Merkmale mit Heizflächen-Informationen (Version 3.0)
/// </summary>
[DataBlockDefinition(3, 0, @"HeizKörperMerkmale")]
public class DataBlockHeizKörperMerkmale_3_0 : DataBlock
{
    /// <summary>
    /// Same key and type as in 1.0 and 2.0, but this class holds its own copy of the literal.
    /// Editing it here leaves the other version classes unchanged.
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
    /// A plain bool in both the accessor and the definition, so the property has no null state and
    /// reports only true or false.
    /// </summary>
    public bool IsAutomatischPositioniert
    {
        get { return this.GetValue<bool>("IsAutomatischPositioniert"); }
        set { SetValue("IsAutomatischPositioniert", value); }
    }

    /// <summary>
    /// HeizkörperLänge, HeizkörperTiefe and HeizkörperHöhe are separate double? keys, so any one of
    /// them can be null while the others hold values. Nothing here checks the number before
    /// SetValue.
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
    /// The id and HeizflächenDokumentName just below are two separate string keys. Nothing in this
    /// class keeps them in step, so each must be set on its own.
    /// </summary>
    public string HeizflächenDokumentId
    {
        get { return this.GetValue<string>("HeizflächenDokumentId"); }
        set { SetValue("HeizflächenDokumentId", value); }
    }
    /// <summary>
    /// The only key that version 3.0 adds. Its property and its definition both sit beside
    /// HeizflächenDokumentId rather than at the end of the class.
    /// </summary>
    public string HeizflächenDokumentName
    {
        get { return this.GetValue<string>("HeizflächenDokumentName"); }
        set { SetValue("HeizflächenDokumentName", value); }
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
    /// The only int key. GetValue&lt;int&gt; is non-nullable, so the index has no null state,
    /// unlike the strings around it.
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
    /// The key is plain Leistung, without the Festgelegte prefix of its neighbours, so string-based
    /// access must use exactly this name.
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
    /// FestgelegteBauteilId closes the set of keys inherited from 1.0. The three valve-insert keys
    /// that follow were introduced in 2.0.
    /// </summary>
    public string FestgelegteBauteilId
    {
        get { return this.GetValue<string>("FestgelegteBauteilId"); }
        set { SetValue("FestgelegteBauteilId", value); }
    }

    /// <summary>
    /// A plain bool set independently. Nothing in this class derives it from the two valve-insert
    /// strings below it.
    /// </summary>
    public bool IsVentilEinsatzZuordnungOk
    {
        get { return this.GetValue<bool>("IsVentilEinsatzZuordnungOk"); }
        set { SetValue("IsVentilEinsatzZuordnungOk", value); }
    }

    /// <summary>
    /// The valve insert's DatanormLink and ProduktfolgeId are separate keys from
    /// FestgelegterDatanormLink and FestgelegteProduktfolgeId, told apart only by the VentilEinsatz
    /// suffix.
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
    /// Registers 30 keys, one per property above: 9 double?, 18 string, 2 bool and 1 int. Every
    /// property needs a definition here with the identical literal and type.
    /// </summary>
    public DataBlockHeizKörperMerkmale_3_0()
    {
        AddPropertyDefinition("ZetaWert", typeof(double?));
        AddPropertyDefinition("KvWert", typeof(double?));
        AddPropertyDefinition("IsAutomatischPositioniert", typeof(bool));

        // Erweiterte Eigenschaften für Heizflächen-Informationen
        AddPropertyDefinition("HeizkörperLänge", typeof(double?));
        AddPropertyDefinition("HeizkörperTiefe", typeof(double?));
        AddPropertyDefinition("HeizkörperHöhe", typeof(double?));
        AddPropertyDefinition("HeizflächenDokumentId", typeof(string));
        // Placed right after HeizflächenDokumentId so that the definition list keeps the same
        // order as the properties.
        AddPropertyDefinition("HeizflächenDokumentName", typeof(string));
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
        // The three valve-insert definitions keep the names and types they had in 2.0.
        AddPropertyDefinition("IsVentilEinsatzZuordnungOk", typeof(bool));
        AddPropertyDefinition("FestgelegterDatanormLinkVentilEinsatz", typeof(string));
        AddPropertyDefinition("FestgelegteProduktfolgeIdVentilEinsatz", typeof(string));
    }
}
