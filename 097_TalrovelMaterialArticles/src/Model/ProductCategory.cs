/*
 * Category identifiers with explicit, non-contiguous integer values, so an integer cast to this
 * enum may not match any named member.
 */
namespace Talrovel.Material.Articles.Model
{
    public enum ProductCategory
    {
        HeatingValueAssemblies = 2,
        HeatGenerators = 3,
        Pumps = 4,
        DrinkingWaterSystemAssemblies = 17,
        StorageTanksAndInstantaneousWaterHeater = 20,
        SanitaryInstallationElements = 21,
        HeatPumps = 22,
        PipesDuctsAndFittings = 29,
        DistributorsCollectors = 32,
        FloorDrainAndRoofDrainage = 38,
        Interceptors = 40,
        PressureMaintainingDevices = 43,
        AppartmentDeliveryStation = 44,
        SanitaryObjects = 45,
        GeneralComponents = 99,
        /// <summary>
        /// This value lies far above the range of all the other members.
        /// </summary>
        HeatInsulation = 1000
    }
}
