/*
 * Declares an empty internal class with no fields, properties or methods.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DruckValidierungsRegel
    {
    }
}
