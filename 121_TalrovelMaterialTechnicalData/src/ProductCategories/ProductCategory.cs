using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Material.TechnicalData.ProductCategories
{
  /// <summary>
  ///  Gibt an, um welchen Kategorie System ein Produkt grundsätzlich handelt
  /// </summary>
  public enum ProductCategory
  {
    /// <summary>HeatingValueAssemblies</summary>
    [EnumDescription("VdiBlatt_0002", typeof(Tooling.TechnicalDataResourceLoader))]
    HeatingValueAssemblies = 2,
    /// <summary>HeatGenerators</summary>
    [EnumDescription("VdiBlatt_0003", typeof(Tooling.TechnicalDataResourceLoader))]
    HeatGenerators = 3,
    /// <summary>Pumps</summary>
    [EnumDescription("VdiBlatt_0004", typeof(Tooling.TechnicalDataResourceLoader))]
    Pumps = 4,

    /// <summary>DrinkingWaterSystemAssemblies</summary>
    [EnumDescription("VdiBlatt_0017", typeof(Tooling.TechnicalDataResourceLoader))]
    DrinkingWaterSystemAssemblies = 17,

    /// <summary>StorageTanksAndInstantaneousWaterHeater</summary>
    [EnumDescription("VdiBlatt_0020", typeof(Tooling.TechnicalDataResourceLoader))]
    StorageTanksAndInstantaneousWaterHeater = 20,

    /// <summary>SanitaryInstallationElements</summary>
    [EnumDescription("VdiBlatt_0021", typeof(Tooling.TechnicalDataResourceLoader))]
    SanitaryInstallationElements = 21,

    /// <summary>HeatPumps</summary>
    [EnumDescription("VdiBlatt_0022", typeof(Tooling.TechnicalDataResourceLoader))]
    HeatPumps = 22,

    /// <summary>PipesDuctsAndFittings</summary>
    [EnumDescription("VdiBlatt_0029", typeof(Tooling.TechnicalDataResourceLoader))]
    PipesDuctsAndFittings = 29,

    /// <summary>DistributorsCollectors</summary>
    [EnumDescription("VdiBlatt_0032", typeof(Tooling.TechnicalDataResourceLoader))]
    DistributorsCollectors = 32,

    /// <summary>DampersBlindsAndVolumeFlowControlUnits</summary>
    [EnumDescription("VdiBlatt_0035", typeof(Tooling.TechnicalDataResourceLoader))]
    DampersBlindsAndVolumeFlowControlUnits = 35,

    /// <summary>FloorDrainAndRoofDrainage</summary>
    [EnumDescription("VdiBlatt_0038", typeof(Tooling.TechnicalDataResourceLoader))]
    FloorDrainAndRoofDrainage = 38,

    /// <summary>Interceptors</summary>
    [EnumDescription("VdiBlatt_0040", typeof(Tooling.TechnicalDataResourceLoader))]
    Interceptors = 40,

    /// <summary>PressureMaintainingDevices</summary>
    [EnumDescription("VdiBlatt_0043", typeof(Tooling.TechnicalDataResourceLoader))]
    PressureMaintainingDevices = 43,

    /// <summary>AppartmentDeliveryStation</summary>
    [EnumDescription("VdiBlatt_0044", typeof(Tooling.TechnicalDataResourceLoader))]
    AppartmentDeliveryStation = 44,

    /// <summary>SanitaryObjects</summary>
    [EnumDescription("VdiBlatt_0045", typeof(Tooling.TechnicalDataResourceLoader))]
    SanitaryObjects = 45,

    /// <summary>GeneralComponents</summary>
    [EnumDescription("VdiBlatt_0099", typeof(Tooling.TechnicalDataResourceLoader))]
    GeneralComponents = 99,

    /// <summary>HeatInsulation</summary>
    [EnumDescription("VdiBlatt_1000", typeof(Tooling.TechnicalDataResourceLoader))]
    HeatInsulation = 1000,


    /// <summary>
    /// LiftingStations
    /// </summary>
    [EnumDescription("VdiBlatt_1001", typeof(Tooling.TechnicalDataResourceLoader))]
    LiftingStations = 1001,

    /// <summary>DEAs</summary>
    [EnumDescription("VdiBlatt_1002", typeof(Tooling.TechnicalDataResourceLoader))]
    Deas = 1002


  }
}
