/*
 * Three sequential flag values numbered 0 to 2, flgNone first.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Flag
    {
        flgNone,
        flgVentil,
        flgFromAbove
    }
}
