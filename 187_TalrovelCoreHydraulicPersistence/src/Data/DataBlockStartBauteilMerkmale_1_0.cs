/*
 * Defines version 1.0 of the StartBauteilMerkmale data block as a DataBlock subclass. It holds
 * nine values and keeps none of them in its own fields. The constructor registers each value under
 * a string key with its type. Each property then reads through GetValue and writes through
 * SetValue with that same literal key, so the key text and the type must match in both places.
 * Five values are nullable doubles, one is a nullable bool and three are strings.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using System;
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// The block is identified by this name together with major version 1 and minor version 0. The
  /// other StartBauteilMerkmale classes shown reuse the name and differ only in the major version.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 1,
    minorVersion: 0,
    name: "StartBauteilMerkmale")]
  public class DataBlockStartBauteilMerkmale_1_0 : DataBlock
  {
    /// <summary>
    /// Every instance runs these registrations in its constructor. A new value needs both a
    /// definition here and an accessor below with identical key text and type.
    /// </summary>
    public DataBlockStartBauteilMerkmale_1_0()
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

      // The key contains the character ö, so it must use that exact character wherever it appears;
      // a spelling without the umlaut is a different string.
      AddPropertyDefinition(
        "MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln",
        typeof(Nullable<bool>));

      AddPropertyDefinition(
        "BerechneterMindestVersorgungsdruck",
        typeof(Nullable<double>));

      AddPropertyDefinition(
        "GeodätischeHöhe",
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

    /// <summary>
    /// Nullable&lt;double&gt; lets the stored value be null as well as a number, so a caller must
    /// check HasValue before doing arithmetic with it.
    /// </summary>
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
    /// This flag is stored apart from the two pressure values, and nothing in this class derives
    /// any of the three from the others.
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
    /// The three string values may be null, because string is a reference type and the setter hands
    /// value to SetValue as given.
    /// </summary>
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
