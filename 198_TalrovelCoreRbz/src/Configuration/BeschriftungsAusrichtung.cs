/*
 * Four BeschriftungsAusrichtung options; Ohne is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public enum BeschriftungsAusrichtung
    {
        Ohne,
        Links,
        Mitte,
        Rechts
    }
}
