/*
 * Defines major version 2 of the StartBauteilMerkmale data block, with ten values held by the
 * DataBlock base class under string keys. The constructor registers each key with its type. Each
 * property is a thin wrapper that calls GetValue with the registered type or SetValue with the
 * same key. Compared with DataBlockStartBauteilMerkmale_1_0, this class registers one extra
 * nullable double, HöheRückstauEbene, and keeps the other nine keys and types.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using System;
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// This class shares its block name with the 1.0 and 3.0 classes, and major version 2 is what
  /// tells them apart.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 2,
    minorVersion: 0,
    name: "StartBauteilMerkmale")]
  public class DataBlockStartBauteilMerkmale_2_0 : DataBlock
  {
    /// <summary>
    /// Each AddPropertyDefinition pairs a key with the type that the matching GetValue call asks
    /// for. For example, "GeodätischeHöhe" is registered as Nullable&lt;double&gt; and read with
    /// GetValue&lt;Nullable&lt;double&gt;&gt;.
    /// </summary>
    public DataBlockStartBauteilMerkmale_2_0()
    {
      AddPropertyDefinition(
        "EintrittsTemperaturImSommer",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "EintrittsTemperaturImWinter",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "MindestVersorgungsdruck",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln",
        typeof(Nullable<bool>));

      AddPropertyDefinition(
        "BerechneterMindestVersorgungsdruck",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "GeodätischeHöhe",
        typeof(Nullable<double>));

      // This key contains both ö and ü, so it must be copied character for character into the
      // accessor strings below.
      AddPropertyDefinition(
        "HöheRückstauEbene",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "FestgelegterDatanormLink",
        typeof(string));

      AddPropertyDefinition(
        "FestgelegteProduktfolgeId",
        typeof(string));

      AddPropertyDefinition(
        "FestgelegteBauteilId",
        typeof(string));
    }

    public Nullable<double> EintrittsTemperaturImSommer
    {
      get
      {
        return GetValue<Nullable<double>>("EintrittsTemperaturImSommer");
      }

      set
      {
        SetValue("EintrittsTemperaturImSommer", value);
      }
    }

    public Nullable<double> EintrittsTemperaturImWinter
    {
      get
      {
        return GetValue<Nullable<double>>("EintrittsTemperaturImWinter");
      }

      set
      {
        SetValue("EintrittsTemperaturImWinter", value);
      }
    }

    public Nullable<double> MindestVersorgungsdruck
    {
      get
      {
        return GetValue<Nullable<double>>("MindestVersorgungsdruck");
      }

      set
      {
        SetValue("MindestVersorgungsdruck", value);
      }
    }

    /// <summary>
    /// Nullable&lt;bool&gt; has three states: true, false and null. A reader must decide explicitly
    /// how to treat null, and cannot assume it means false.
    /// </summary>
    public Nullable<bool> MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
    {
      get
      {
        return GetValue<Nullable<bool>>("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln");
      }

      set
      {
        SetValue("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", value);
      }
    }

    public Nullable<double> BerechneterMindestVersorgungsdruck
    {
      get
      {
        return GetValue<Nullable<double>>("BerechneterMindestVersorgungsdruck");
      }

      set
      {
        SetValue("BerechneterMindestVersorgungsdruck", value);
      }
    }

    public Nullable<double> GeodätischeHöhe
    {
      get
      {
        return GetValue<Nullable<double>>("GeodätischeHöhe");
      }

      set
      {
        SetValue("GeodätischeHöhe", value);
      }
    }

    /// <summary>
    /// The getter and setter use the same literal as the registration above. A typo in either one
    /// would address a key other than the registered one.
    /// </summary>
    public Nullable<double> HöheRückstauEbene
    {
      get
      {
        return GetValue<Nullable<double>>("HöheRückstauEbene");
      }

      set
      {
        SetValue("HöheRückstauEbene", value);
      }
    }

    public string FestgelegterDatanormLink
    {
      get
      {
        return GetValue<string>("FestgelegterDatanormLink");
      }

      set
      {
        SetValue("FestgelegterDatanormLink", value);
      }
    }

    public string FestgelegteProduktfolgeId
    {
      get
      {
        return GetValue<string>("FestgelegteProduktfolgeId");
      }

      set
      {
        SetValue("FestgelegteProduktfolgeId", value);
      }
    }

    /// <summary>
    /// Like the other two string keys, this one is also registered by the Stopfen and
    /// Strömungsteiler blocks, with the same name and type.
    /// </summary>
    public string FestgelegteBauteilId
    {
      get
      {
        return GetValue<string>("FestgelegteBauteilId");
      }

      set
      {
        SetValue("FestgelegteBauteilId", value);
      }
    }
  }
}
