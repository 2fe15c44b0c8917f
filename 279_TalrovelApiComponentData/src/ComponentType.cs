/*
 * Component kinds; ComponentTypeAttribute ties each kind to its class.
 */
namespace Talrovel.Api.ComponentData;

public enum ComponentType
{
    DreiWegeMischer,
    Rohr,
    FrischwasserStation,
    ThermoTank,
    Winkel,
    Pumpe
}
