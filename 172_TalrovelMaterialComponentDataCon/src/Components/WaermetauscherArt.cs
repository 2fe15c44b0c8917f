/*
 * Enum for FrischwasserStation.WaermetauscherAusführung, with values Cu and VollEdelstahl.
 */
namespace Talrovel.Material.ComponentData.Contracts.Components
{
    public enum WaermetauscherArt
    {
        Cu,
        VollEdelstahl
    }
}
