/*
 * The two values used by FrischwasserStation.WaermetauscherAusführung.
 */
namespace Talrovel.Api.ComponentData.Components;

public enum WaermetauscherArt
{
    Cu,
    VollEdelstahl
}
