/*
 * Component kinds; classes are tied to a value via ComponentTypeAttribute.
 */
namespace Talrovel.Material.ComponentData.Contracts
{
    public enum ComponentType
    {
        DreiWegeMischer,
        Rohr,
        FrischwasserStation,
        ThermoTank,
        Winkel,
        Pumpe
    }
}
