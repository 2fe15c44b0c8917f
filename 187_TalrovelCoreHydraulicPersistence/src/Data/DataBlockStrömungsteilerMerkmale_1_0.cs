/*
 * Defines version 1.0 of the StrömungsteilerMerkmale data block, with three string values kept by
 * the DataBlock base class. The constructor registers each key, and each property wraps
 * GetValue<string> or SetValue with that key. Renaming a key therefore means changing both places.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// This block is identified by this name with version 1.0. Unlike the other block names shown,
  /// this name itself contains an umlaut, ö.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 1,
    minorVersion: 0,
    name: "StrömungsteilerMerkmale")]
  public class DataBlockStrömungsteilerMerkmale_1_0 : DataBlock
  {
    public DataBlockStrömungsteilerMerkmale_1_0()
    {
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
