/*
 * Stretch modes; StretchNone (0) is the default when nothing is set.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum StrectchMode
    {
        StretchNone = 0,
        StretchNormal = 1,
        StretchMin = 2,
        StretchText = 3
    }
}
