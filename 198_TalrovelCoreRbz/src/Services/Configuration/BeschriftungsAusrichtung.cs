/*
 * Configuration choices for label alignment: none, left, center or right.
 */
namespace Talrovel.Core.Rbz.Services.Configuration
{
    /// <summary>
    /// Beschriftungsausrichtungstyp
    /// </summary>
    public enum BeschriftungsAusrichtung
    {
        Ohne,
        Links,
        Mitte,
        Rechts
    }
}
