/*
 * Defines major version 3 of the StartBauteilMerkmale data block, which has twelve values. The
 * constructor registers each value with a key and a type. A property exposes each value by
 * forwarding to the DataBlock base class through GetValue and SetValue, and the class keeps no
 * value in a field of its own. Compared with the version 2 class, it adds two nullable doubles,
 * Wasserhärte and RohrSohle. The other ten keys keep their names and types.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using System;
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// This definition has the same block name as versions 1 and 2, and only major version 3
  /// distinguishes it from them.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 3,
    minorVersion: 0,
    name: "StartBauteilMerkmale")]
  public class DataBlockStartBauteilMerkmale_3_0 : DataBlock
  {
    /// <summary>
    /// Eight of the twelve registrations are Nullable&lt;double&gt;, one is Nullable&lt;bool&gt;
    /// and three are string. Each accessor must request exactly the type registered for its key.
    /// </summary>
    public DataBlockStartBauteilMerkmale_3_0()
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

      // Wasserhärte is registered between the pressure values and GeodätischeHöhe. Its key
      // contains ä and must match the accessor's spelling exactly.
      AddPropertyDefinition(
        "Wasserhärte",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "GeodätischeHöhe",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "HöheRückstauEbene",
        typeof(Nullable<double>));

      // RohrSohle is registered as Nullable<double>, like the two entries registered just before
      // it.
      AddPropertyDefinition(
        "RohrSohle",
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

    /// <summary>
    /// This value has its own key, separate from MindestVersorgungsdruck, and writing one never
    /// changes the other in this class.
    /// </summary>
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

    public Nullable<double> Wasserhärte
    {
      get
      {
        return GetValue<Nullable<double>>("Wasserhärte");
      }

      set
      {
        SetValue("Wasserhärte", value);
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

    /// <summary>
    /// The getter returns a Nullable&lt;double&gt;, so a caller that converts the value to double
    /// must check HasValue first or use GetValueOrDefault.
    /// </summary>
    public Nullable<double> RohrSohle
    {
      get
      {
        return GetValue<Nullable<double>>("RohrSohle");
      }

      set
      {
        SetValue("RohrSohle", value);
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
    /// This property reads and writes a string under "FestgelegteBauteilId". The same key appears
    /// in every StartBauteilMerkmale version and in the Stopfen and Strömungsteiler blocks.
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
