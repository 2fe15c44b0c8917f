/*
 * Selects how roof drains are placed; the placement view model stores one value.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;

public enum RoofDrainsPlacement
{
    Manual,
    
    Automatic,

    OnLine
}
