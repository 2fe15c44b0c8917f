/*
 * Exposes the version 1.0 layout of the HeizKörperMerkmale block as typed properties over values
 * that DataBlock addresses by string key. The constructor registers each key with its CLR type
 * through AddPropertyDefinition. Each property then reads and writes through GetValue<T> and
 * SetValue under that same literal key, so the key name and type must match between the definition
 * and the accessor. The attribute ties the class to block name HeizKörperMerkmale at version 1, 0.
 * The 2.0 and 3.0 classes reuse that name and repeat every key defined here.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Datenblock für Heizkörper-Merkmale mit Heizflächen-Informationen (Version 1.0)
/// </summary>
[DataBlockDefinition(1, 0, @"HeizKörperMerkmale")]
public class DataBlockHeizKörperMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// Declared double? both here and in its definition, so the property can hold null as well as a
    /// number. KvWert below follows the same pattern.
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
    /// Unlike the double? values, this is a plain bool in both the accessor and the definition, so
    /// the property has no null state and only ever reports true or false.
    /// </summary>
    public bool IsAutomatischPositioniert
    {
        get { return this.GetValue<bool>("IsAutomatischPositioniert"); }
        set { SetValue("IsAutomatischPositioniert", value); }
    }

    /// <summary>
    /// HeizkörperLänge, HeizkörperTiefe and HeizkörperHöhe are three separate nullable keys, so any
    /// one of them can hold a value while the others are null. The setter passes the double to
    /// SetValue without checking it here.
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
    /// Kept as a plain string, so this class places no format rule on the id. HeizflächenNummer and
    /// HeizflächenIndex below are separate keys, and nothing here keeps them consistent with it.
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
    /// The only int key in the block. GetValue&lt;int&gt; is non-nullable, so unlike the string
    /// fields around it the index has no null state.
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
    /// Its key is plain Leistung, without the Festgelegte prefix of the neighbouring fixed values,
    /// so code that addresses it by string must use exactly this name.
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

    /// <summary>
    /// FestgelegterDatanormLink, FestgelegteProduktfolgeId and FestgelegteBauteilId are three
    /// independent strings. Nothing in this block checks that they point to the same product.
    /// </summary>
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

    public string FestgelegteBauteilId
    {
        get { return this.GetValue<string>("FestgelegteBauteilId"); }
        set { SetValue("FestgelegteBauteilId", value); }
    }

    /// <summary>
    /// Registers 26 keys, one per property above: 9 double?, 15 string, 1 bool and 1 int. Adding a
    /// property means adding a definition here with the identical literal and type.
    /// </summary>
    public DataBlockHeizKörperMerkmale_1_0()
    {
        AddPropertyDefinition("ZetaWert", typeof(double?));
        AddPropertyDefinition("KvWert", typeof(double?));
        // Registered as bool to match the GetValue<bool> in IsAutomatischPositioniert. Changing
        // the type in only one of the two places would leave the accessor and the definition
        // disagreeing.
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
    }
}
