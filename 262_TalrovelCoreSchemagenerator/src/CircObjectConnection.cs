/*
 * Three connection kinds, NONE 0, NORMAL 1, LOOP 2, by declaration order.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CircObjectConnection
    {
        NONE,
        NORMAL,
        LOOP
    }
}
