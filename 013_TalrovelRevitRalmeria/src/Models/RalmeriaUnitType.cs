/*
 * Units in which an element's quantity is reported: counted pieces or meters.
 */
namespace Talrovel.Revit.Ralmeria.Models
{
    public enum RalmeriaUnitType
    {
        Pieces,
        Meter
    }
}
