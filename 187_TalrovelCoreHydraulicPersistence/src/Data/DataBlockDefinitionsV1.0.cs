/*
 * Declares named, versioned property bags for hydraulic component characteristics, each a
 * DataBlock subclass whose typed properties are thin wrappers over string-keyed GetValue and
 * SetValue calls. Every constructor registers each key once through AddPropertyDefinition with a
 * type. Each property uses its own name as the key string and reads with the same type it
 * registered, so a key written once in the getter, once in the setter and once in the constructor
 * must stay identical in all three places. One block name appears twice, with 1, 0 and 2, 0 as
 * attribute arguments, and the later class repeats every earlier key and adds more.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data {
  using System;
  using Talrovel.Core.IronPersistence.Data;
  using Geo = Talrovel.Common.DomainTypes;
  using NM = Talrovel.Core.PipeNetwork.Model;
  using DTA = Talrovel.Core.BauteilLibrary.Model;
  using DP = Talrovel.Core.IronPersistence.Data;
  
  /// <summary>
  /// Characteristics block registering twenty-one keys. Its first nine keys and the three
  /// Festgelegt product keys are the twelve keys of the EinzelVerbraucherMerkmale block below, with
  /// the same types. The nine extra keys are the two EintrittsTemperatur values, the three
  /// supply-pressure keys, GeodätischeHöhe, FestgelegteAbflusskennzahlId, FestgelegterAnschlusswert
  /// and FestgelegteMindestNennweite.
  /// </summary>
  [DataBlockDefinition(1, 0, "DruckMindererMitSwAnschlussMerkmale")]
  public class DataBlockDruckMindererMitSwAnschlussMerkmale_1_0 : DataBlock {
    public double? ZapfstelleVolumenstrom {
      get {
        // The type argument given to GetValue here, Double?, is the same type the constructor
        // registers for this key; a property added later must keep the two in step, or the read
        // asks for a type other than the one the key was defined with.
        return GetValue<Double?>("ZapfstelleVolumenstrom");
      }
      set {
        SetValue("ZapfstelleVolumenstrom", value);
      }
    }
    public double? ZapfstelleMindestFließDruck {
      get {
        return GetValue<Double?>("ZapfstelleMindestFließDruck");
      }
      set {
        SetValue("ZapfstelleMindestFließDruck", value);
      }
    }
    public double? ZapfstelleGeodätischeHöhe {
      get {
        return GetValue<Double?>("ZapfstelleGeodätischeHöhe");
      }
      set {
        SetValue("ZapfstelleGeodätischeHöhe", value);
      }
    }
    /// <summary>
    /// Declared, read and registered as a plain bool, unlike the other flag in this block, which is
    /// Boolean?. Callers therefore cannot express "not set" through this property. The same key
    /// with the same type appears in EinzelVerbraucherMerkmale.
    /// </summary>
    public bool IstSpülrelevant {
      get {
        return GetValue<bool>("IstSpülrelevant");
      }
      set {
        SetValue("IstSpülrelevant", value);
      }
    }
    public string NutzungsartId {
      get {
        return GetValue<string>("NutzungsartId");
      }
      set {
        SetValue("NutzungsartId", value);
      }
    }
    public string NutzungseinheitId {
      get {
        return GetValue<string>("NutzungseinheitId");
      }
      set {
        SetValue("NutzungseinheitId", value);
      }
    }
    public string AusstattungsMusterId {
      get {
        return GetValue<string>("AusstattungsMusterId");
      }
      set {
        SetValue("AusstattungsMusterId", value);
      }
    }
    public string VorwandSystemId {
      get {
        return GetValue<string>("VorwandSystemId");
      }
      set {
        SetValue("VorwandSystemId", value);
      }
    }
    public double? EintrittsTemperaturImSommer {
      get {
        return GetValue<Double?>("EintrittsTemperaturImSommer");
      }
      set {
        SetValue("EintrittsTemperaturImSommer", value);
      }
    }
    public double? EintrittsTemperaturImWinter {
      get {
        return GetValue<Double?>("EintrittsTemperaturImWinter");
      }
      set {
        SetValue("EintrittsTemperaturImWinter", value);
      }
    }
    public double? MindestVersorgungsdruck {
      get {
        return GetValue<Double?>("MindestVersorgungsdruck");
      }
      set {
        SetValue("MindestVersorgungsdruck", value);
      }
    }
    /// <summary>
    /// A nullable flag stored next to MindestVersorgungsdruck and
    /// BerechneterMindestVersorgungsdruck. This class keeps no rule between the three. Each is read
    /// and written independently, so setting the flag neither clears nor fills either pressure
    /// value.
    /// </summary>
    public bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln {
      get {
        return GetValue<Boolean?>("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln");
      }
      set {
        SetValue("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", value);
      }
    }
    public double? BerechneterMindestVersorgungsdruck {
      get {
        return GetValue<Double?>("BerechneterMindestVersorgungsdruck");
      }
      set {
        SetValue("BerechneterMindestVersorgungsdruck", value);
      }
    }
    /// <summary>
    /// A separate key from ZapfstelleGeodätischeHöhe above. Writing one height never changes the
    /// other, and both can hold different values at once.
    /// </summary>
    public double? GeodätischeHöhe {
      get {
        return GetValue<Double?>("GeodätischeHöhe");
      }
      set {
        SetValue("GeodätischeHöhe", value);
      }
    }
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    public string FestgelegteAbflusskennzahlId {
      get {
        return GetValue<string>("FestgelegteAbflusskennzahlId");
      }
      set {
        SetValue("FestgelegteAbflusskennzahlId", value);
      }
    }
    public double? FestgelegterAnschlusswert {
      get {
        return GetValue<Double?>("FestgelegterAnschlusswert");
      }
      set {
        SetValue("FestgelegterAnschlusswert", value);
      }
    }
    /// <summary>
    /// The only integer-typed key in any block here. It is read as Int32? and registered as Int32?,
    /// so a value written as a double through another path would not match this declared type.
    /// </summary>
    public int? FestgelegteMindestNennweite {
      get {
        return GetValue<Int32?>("FestgelegteMindestNennweite");
      }
      set {
        SetValue("FestgelegteMindestNennweite", value);
      }
    }
    /// <summary>
    /// Held as free text rather than an enum, so nothing in this class checks which calculation
    /// kinds are allowed. The same key appears in EinzelVerbraucherMerkmale, where it is declared
    /// fifth rather than last.
    /// </summary>
    public string DurchflussBerechnungsTyp {
      get {
        return GetValue<string>("DurchflussBerechnungsTyp");
      }
      set {
        SetValue("DurchflussBerechnungsTyp", value);
      }
    }
    /// <summary>
    /// Registers all twenty-one keys in the order the properties are declared. Adding a property
    /// means adding its accessor pair and a line here with the identical key string and type;
    /// otherwise the accessors refer to a key this constructor never registered.
    /// </summary>
    public DataBlockDruckMindererMitSwAnschlussMerkmale_1_0() {
      AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(Double?));
      AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(Double?));
      AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(Double?));
      AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
      AddPropertyDefinition("NutzungsartId", typeof(string));
      AddPropertyDefinition("NutzungseinheitId", typeof(string));
      AddPropertyDefinition("AusstattungsMusterId", typeof(string));
      AddPropertyDefinition("VorwandSystemId", typeof(string));
      AddPropertyDefinition("EintrittsTemperaturImSommer", typeof(Double?));
      AddPropertyDefinition("EintrittsTemperaturImWinter", typeof(Double?));
      AddPropertyDefinition("MindestVersorgungsdruck", typeof(Double?));
      AddPropertyDefinition("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", typeof(Boolean?));
      AddPropertyDefinition("BerechneterMindestVersorgungsdruck", typeof(Double?));
      AddPropertyDefinition("GeodätischeHöhe", typeof(Double?));
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
      AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
      AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
      AddPropertyDefinition("FestgelegteMindestNennweite", typeof(Int32?));
      AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
    }
  }

  /// <summary>
  /// Seven keys, all nullable doubles or strings. This is the only block here whose Datanorm link,
  /// product line and component keys carry no Festgelegt prefix. Code that handles those three
  /// values across several blocks cannot use one key string for all of them.
  /// </summary>
  [DataBlockDefinition(1,0,"DurchlaufTrinkwasserErwärmerMitKvsWert")]
  public class DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0 : DataBlock {
    public double? Spreizung {
      get {
        return GetValue<Double?>("Spreizung");
      }
      set {
        SetValue("Spreizung", value);
      }
    }
    public double? PwhTemperatur {
      get {
        return GetValue<Double?>("PwhTemperatur");
      }
      set {
        SetValue("PwhTemperatur", value);
      }
    }
    public double? Leistung {
      get {
        return GetValue<Double?>("Leistung");
      }
      set {
        SetValue("Leistung", value);
      }
    }
    public string DatanormLink {
      get {
        return GetValue<string>("DatanormLink");
      }
      set {
        SetValue("DatanormLink", value);
      }
    }
    public string ProduktfolgeId {
      get {
        return GetValue<string>("ProduktfolgeId");
      }
      set {
        SetValue("ProduktfolgeId", value);
      }
    }
    public string BauteilId {
      get {
        return GetValue<string>("BauteilId");
      }
      set {
        SetValue("BauteilId", value);
      }
    }
    /// <summary>
    /// The key is KvWert, while the block name in the attribute above says KvsWert. Lookups must
    /// use the key string exactly as written here.
    /// </summary>
    public double? KvWert {
      get {
        return GetValue<Double?>("KvWert");
      }
      set {
        SetValue("KvWert", value);
      }
    }
    /// <summary>
    /// Registration order follows declaration order. The three unprefixed string keys sit between
    /// the three doubles before them and KvWert after them.
    /// </summary>
    public DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0() {
      AddPropertyDefinition("Spreizung", typeof(Double?));
      AddPropertyDefinition("PwhTemperatur", typeof(Double?));
      AddPropertyDefinition("Leistung", typeof(Double?));
      AddPropertyDefinition("DatanormLink", typeof(string));
      AddPropertyDefinition("ProduktfolgeId", typeof(string));
      AddPropertyDefinition("BauteilId", typeof(string));
      AddPropertyDefinition("KvWert", typeof(Double?));
    }
  }

  /// <summary>
  /// Ten keys, each prefixed Festgelegt, seven nullable doubles followed by the three product
  /// strings. The block below uses the same name string with 2, 0 and keeps all ten keys with
  /// unchanged spelling and types.
  /// </summary>
  [DataBlockDefinition(1, 0, "DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale")]
  public class DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_1_0 : DataBlock {
    public double? FestgelegterNenndurchfluss {
      get {
        return GetValue<Double?>("FestgelegterNenndurchfluss");
      }
      set {
        SetValue("FestgelegterNenndurchfluss", value);
      }
    }
    public double? FestgelegterMaxDruckverlust {
      get {
        return GetValue<Double?>("FestgelegterMaxDruckverlust");
      }
      set {
        SetValue("FestgelegterMaxDruckverlust", value);
      }
    }
    public double? FestgelegteMaxGeschwindigkeit {
      get {
        return GetValue<Double?>("FestgelegteMaxGeschwindigkeit");
      }
      set {
        SetValue("FestgelegteMaxGeschwindigkeit", value);
      }
    }
    public double? FestgelegterKvWert {
      get {
        return GetValue<Double?>("FestgelegterKvWert");
      }
      set {
        SetValue("FestgelegterKvWert", value);
      }
    }
    public double? FestgelegteSchaltdruckdifferenz {
      get {
        return GetValue<Double?>("FestgelegteSchaltdruckdifferenz");
      }
      set {
        SetValue("FestgelegteSchaltdruckdifferenz", value);
      }
    }
    public double? FestgelegtePwhTemperatur {
      get {
        return GetValue<Double?>("FestgelegtePwhTemperatur");
      }
      set {
        SetValue("FestgelegtePwhTemperatur", value);
      }
    }
    public double? FestgelegteLeistung {
      get {
        return GetValue<Double?>("FestgelegteLeistung");
      }
      set {
        SetValue("FestgelegteLeistung", value);
      }
    }
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    public DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_1_0() {
      AddPropertyDefinition("FestgelegterNenndurchfluss", typeof(Double?));
      AddPropertyDefinition("FestgelegterMaxDruckverlust", typeof(Double?));
      AddPropertyDefinition("FestgelegteMaxGeschwindigkeit", typeof(Double?));
      AddPropertyDefinition("FestgelegterKvWert", typeof(Double?));
      AddPropertyDefinition("FestgelegteSchaltdruckdifferenz", typeof(Double?));
      AddPropertyDefinition("FestgelegtePwhTemperatur", typeof(Double?));
      AddPropertyDefinition("FestgelegteLeistung", typeof(Double?));
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
    }
  }
    
  /// <summary>
  /// Fifteen keys. The ten keys of the 1, 0 block keep their exact strings and types.
  /// FestgelegterZetaWert is inserted after FestgelegterKvWert, and VL_TEMP, RL_TEMP,
  /// IsVorrangschaltung and SpeicherVolumen are appended at the end. Because the shared strings are
  /// identical, a value under a shared key has the same name in both versions.
  /// </summary>
  [DataBlockDefinition(2, 0, "DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale")]
  public class DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0 : DataBlock {
    public double? FestgelegterNenndurchfluss {
      get {
        return GetValue<Double?>("FestgelegterNenndurchfluss");
      }
      set {
        SetValue("FestgelegterNenndurchfluss", value);
      }
    }
    public double? FestgelegterMaxDruckverlust {
      get {
        return GetValue<Double?>("FestgelegterMaxDruckverlust");
      }
      set {
        SetValue("FestgelegterMaxDruckverlust", value);
      }
    }
    public double? FestgelegteMaxGeschwindigkeit {
      get {
        return GetValue<Double?>("FestgelegteMaxGeschwindigkeit");
      }
      set {
        SetValue("FestgelegteMaxGeschwindigkeit", value);
      }
    }
    public double? FestgelegterKvWert {
      get {
        return GetValue<Double?>("FestgelegterKvWert");
      }
      set {
        SetValue("FestgelegterKvWert", value);
      }
    }
    /// <summary>
    /// The one key added in the middle of the 1, 0 key order. It sits between FestgelegterKvWert
    /// and FestgelegteSchaltdruckdifferenz in both the declarations and the constructor.
    /// </summary>
    public double? FestgelegterZetaWert {
      get {
        return GetValue<Double?>("FestgelegterZetaWert");
      }
      set {
        SetValue("FestgelegterZetaWert", value);
      }
    }
    public double? FestgelegteSchaltdruckdifferenz {
      get {
        return GetValue<Double?>("FestgelegteSchaltdruckdifferenz");
      }
      set {
        SetValue("FestgelegteSchaltdruckdifferenz", value);
      }
    }
    public double? FestgelegtePwhTemperatur {
      get {
        return GetValue<Double?>("FestgelegtePwhTemperatur");
      }
      set {
        SetValue("FestgelegtePwhTemperatur", value);
      }
    }
    public double? FestgelegteLeistung {
      get {
        return GetValue<Double?>("FestgelegteLeistung");
      }
      set {
        SetValue("FestgelegteLeistung", value);
      }
    }
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    /// <summary>
    /// VL_TEMP and RL_TEMP break the naming style of every other key, using uppercase with
    /// underscores. The strings must be matched character for character wherever they are looked
    /// up.
    /// </summary>
    public double? VL_TEMP {
      get {
        return GetValue<Double?>("VL_TEMP");
      }
      set {
        SetValue("VL_TEMP", value);
      }
    }
    public double? RL_TEMP {
      get {
        return GetValue<Double?>("RL_TEMP");
      }
      set {
        SetValue("RL_TEMP", value);
      }
    }
    /// <summary>
    /// A nullable flag. Unlike IstSpülrelevant in the other blocks, it can be left without a value.
    /// </summary>
    public bool? IsVorrangschaltung {
      get {
        return GetValue<Boolean?>("IsVorrangschaltung");
      }
      set {
        SetValue("IsVorrangschaltung", value);
      }
    }
    /// <summary>
    /// The only property here declared and registered as a non-nullable Double; every other numeric
    /// key in this class and file is Double?. Callers receive a plain double and cannot test it for
    /// null.
    /// </summary>
    public double SpeicherVolumen {
      get {
        return GetValue<Double>("SpeicherVolumen");
      }
      set {
        SetValue("SpeicherVolumen", value);
      }
    }
    /// <summary>
    /// Registers the ten keys carried over from 1, 0 in their original order, with
    /// FestgelegterZetaWert inserted fifth. The four keys new to this version come last.
    /// </summary>
    public DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0() {
      AddPropertyDefinition("FestgelegterNenndurchfluss", typeof(Double?));
      AddPropertyDefinition("FestgelegterMaxDruckverlust", typeof(Double?));
      AddPropertyDefinition("FestgelegteMaxGeschwindigkeit", typeof(Double?));
      AddPropertyDefinition("FestgelegterKvWert", typeof(Double?));
      AddPropertyDefinition("FestgelegterZetaWert", typeof(Double?));
      AddPropertyDefinition("FestgelegteSchaltdruckdifferenz", typeof(Double?));
      AddPropertyDefinition("FestgelegtePwhTemperatur", typeof(Double?));
      AddPropertyDefinition("FestgelegteLeistung", typeof(Double?));
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
      AddPropertyDefinition("VL_TEMP", typeof(Double?));
      AddPropertyDefinition("RL_TEMP", typeof(Double?));
      AddPropertyDefinition("IsVorrangschaltung", typeof(Boolean?));
      AddPropertyDefinition("SpeicherVolumen", typeof(Double));
    }
  }

  /// <summary>
  /// Eight keys. The first five match EinrohrVentilMerkmale below in order, spelling and type.
  /// RegelDifferenz follows, then two ThermostatKopf-suffixed keys holding a second Datanorm link
  /// and product line id next to the unsuffixed ones. There is no ThermostatKopf component id key.
  /// </summary>
  [DataBlockDefinition(1,0,"EinrohrThermostatVentilMerkmale")]
  public class DataBlockEinrohrThermostatVentilMerkmale_1_0 : DataBlock {
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    /// <summary>
    /// Both Einrohr valve blocks register this key as Double?. It is kept alongside
    /// FestgelegterKvWert, and neither value is derived from the other here.
    /// </summary>
    public double? FestgelegterBypassWert {
      get {
        return GetValue<Double?>("FestgelegterBypassWert");
      }
      set {
        SetValue("FestgelegterBypassWert", value);
      }
    }
    public double? FestgelegterKvWert {
      get {
        return GetValue<Double?>("FestgelegterKvWert");
      }
      set {
        SetValue("FestgelegterKvWert", value);
      }
    }
    public double? RegelDifferenz {
      get {
        return GetValue<Double?>("RegelDifferenz");
      }
      set {
        SetValue("RegelDifferenz", value);
      }
    }
    public string FestgelegterDatanormLinkThermostatKopf {
      get {
        return GetValue<string>("FestgelegterDatanormLinkThermostatKopf");
      }
      set {
        SetValue("FestgelegterDatanormLinkThermostatKopf", value);
      }
    }
    public string FestgelegteProduktfolgeIdThermostatKopf {
      get {
        return GetValue<string>("FestgelegteProduktfolgeIdThermostatKopf");
      }
      set {
        SetValue("FestgelegteProduktfolgeIdThermostatKopf", value);
      }
    }
    public DataBlockEinrohrThermostatVentilMerkmale_1_0() {
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
      AddPropertyDefinition("FestgelegterBypassWert", typeof(Double?));
      AddPropertyDefinition("FestgelegterKvWert", typeof(Double?));
      AddPropertyDefinition("RegelDifferenz", typeof(Double?));
      AddPropertyDefinition("FestgelegterDatanormLinkThermostatKopf", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeIdThermostatKopf", typeof(string));
    }
  }

  /// <summary>
  /// Five keys: the three Festgelegt product strings followed by two nullable doubles. This is the
  /// smallest block in the file, and its keys are a prefix of the EinrohrThermostatVentilMerkmale
  /// key list.
  /// </summary>
  [DataBlockDefinition(1,0,"EinrohrVentilMerkmale")]
  public class DataBlockEinrohrVentilMerkmale_1_0 : DataBlock {
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    public double? FestgelegterBypassWert {
      get {
        return GetValue<Double?>("FestgelegterBypassWert");
      }
      set {
        SetValue("FestgelegterBypassWert", value);
      }
    }
    public double? FestgelegterKvWert {
      get {
        return GetValue<Double?>("FestgelegterKvWert");
      }
      set {
        SetValue("FestgelegterKvWert", value);
      }
    }
    public DataBlockEinrohrVentilMerkmale_1_0() {
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
      AddPropertyDefinition("FestgelegterBypassWert", typeof(Double?));
      AddPropertyDefinition("FestgelegterKvWert", typeof(Double?));
    }
  }

  /// <summary>
  /// Eight keys: two nullable kv values, a text Einstellwert, a nullable differential pressure, the
  /// three Festgelegt product strings and a nullable return temperature. The attribute gives 1, 0
  /// as for the other blocks, while the class name carries no version suffix.
  /// </summary>
  [DataBlockDefinition(1,0,"EinrohrVolumenstromReglerMerkmale")]
  public class DataBlockEinrohrVolumenstromReglerMerkmale : DataBlock {
    public double? KvSollWert {
      get {
        return GetValue<Double?>("KvSollWert");
      }
      set {
        SetValue("KvSollWert", value);
      }
    }
    /// <summary>
    /// KvSollWert and KvWert are two independent keys. Setting one leaves the other untouched, and
    /// nothing here compares them.
    /// </summary>
    public double? KvWert {
      get {
        return GetValue<Double?>("KvWert");
      }
      set {
        SetValue("KvWert", value);
      }
    }
    /// <summary>
    /// Held as a string rather than a number, so this class neither parses nor range-checks it. Any
    /// numeric meaning has to be applied by whoever reads it.
    /// </summary>
    public string Einstellwert {
      get {
        return GetValue<string>("Einstellwert");
      }
      set {
        SetValue("Einstellwert", value);
      }
    }
    public double? Differenzdruck {
      get {
        return GetValue<Double?>("Differenzdruck");
      }
      set {
        SetValue("Differenzdruck", value);
      }
    }
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    public double? FestgelegteRücklaufTemperatur {
      get {
        return GetValue<Double?>("FestgelegteRücklaufTemperatur");
      }
      set {
        SetValue("FestgelegteRücklaufTemperatur", value);
      }
    }
    /// <summary>
    /// Registration order follows declaration order. FestgelegteRücklaufTemperatur, the only
    /// temperature key in this block, comes last after the product strings.
    /// </summary>
    public DataBlockEinrohrVolumenstromReglerMerkmale() {
      AddPropertyDefinition("KvSollWert", typeof(Double?));
      AddPropertyDefinition("KvWert", typeof(Double?));
      AddPropertyDefinition("Einstellwert", typeof(string));
      AddPropertyDefinition("Differenzdruck", typeof(Double?));
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
      AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(Double?));
    }
  }

  /// <summary>
  /// Twelve keys, every one of which DruckMindererMitSwAnschlussMerkmale also registers with the
  /// same string and type. Code that copies between the two blocks can therefore use these twelve
  /// names unchanged. The remaining nine keys of that block have no counterpart here.
  /// </summary>
  [DataBlockDefinition(1,0,"EinzelVerbraucherMerkmale")]
  public class DataBlockEinzelVerbraucherMerkmale_1_0 : DataBlock {
    public double? ZapfstelleVolumenstrom {
      get {
        return GetValue<Double?>("ZapfstelleVolumenstrom");
      }
      set {
        SetValue("ZapfstelleVolumenstrom", value);
      }
    }
    public double? ZapfstelleMindestFließDruck {
      get {
        return GetValue<Double?>("ZapfstelleMindestFließDruck");
      }
      set {
        SetValue("ZapfstelleMindestFließDruck", value);
      }
    }
    public double? ZapfstelleGeodätischeHöhe {
      get {
        return GetValue<Double?>("ZapfstelleGeodätischeHöhe");
      }
      set {
        SetValue("ZapfstelleGeodätischeHöhe", value);
      }
    }
    /// <summary>
    /// As in the pressure reducer block, this flag is a non-nullable bool in both the accessor and
    /// the registration.
    /// </summary>
    public bool IstSpülrelevant {
      get {
        return GetValue<bool>("IstSpülrelevant");
      }
      set {
        SetValue("IstSpülrelevant", value);
      }
    }
    public string DurchflussBerechnungsTyp {
      get {
        return GetValue<string>("DurchflussBerechnungsTyp");
      }
      set {
        SetValue("DurchflussBerechnungsTyp", value);
      }
    }
    public string NutzungsartId {
      get {
        return GetValue<string>("NutzungsartId");
      }
      set {
        SetValue("NutzungsartId", value);
      }
    }
    public string NutzungseinheitId {
      get {
        return GetValue<string>("NutzungseinheitId");
      }
      set {
        SetValue("NutzungseinheitId", value);
      }
    }
    public string AusstattungsMusterId {
      get {
        return GetValue<string>("AusstattungsMusterId");
      }
      set {
        SetValue("AusstattungsMusterId", value);
      }
    }
    public string VorwandSystemId {
      get {
        return GetValue<string>("VorwandSystemId");
      }
      set {
        SetValue("VorwandSystemId", value);
      }
    }
    public string FestgelegterDatanormLink {
      get {
        return GetValue<string>("FestgelegterDatanormLink");
      }
      set {
        SetValue("FestgelegterDatanormLink", value);
      }
    }
    public string FestgelegteProduktfolgeId {
      get {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }
      set {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }
    public string FestgelegteBauteilId {
      get {
        return GetValue<string>("FestgelegteBauteilId");
      }
      set {
        SetValue("FestgelegteBauteilId", value);
      }
    }
    /// <summary>
    /// Registers DurchflussBerechnungsTyp fifth, straight after IstSpülrelevant. The pressure
    /// reducer block registers the same key last, so the two blocks share keys but not key order.
    /// </summary>
    public DataBlockEinzelVerbraucherMerkmale_1_0() {
      AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(Double?));
      AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(Double?));
      AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(Double?));
      AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
      AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
      AddPropertyDefinition("NutzungsartId", typeof(string));
      AddPropertyDefinition("NutzungseinheitId", typeof(string));
      AddPropertyDefinition("AusstattungsMusterId", typeof(string));
      AddPropertyDefinition("VorwandSystemId", typeof(string));
      AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
      AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
      AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
    }
  }
}
