/*
 * Each member except NONE holds one distinct bit, so several combine with bitwise OR; NONE is 0.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CommonFlag
    {
        NONE = 0,
        USE_HYGIENE_TW = 1 << 0,
        ACCESS_LEFT = 1 << 1,
        ACCESS_MID = 1 << 2,
        ACCESS_RIGHT = 1 << 3,
        CIRCFLOOR_CONNECTED = 1 << 4,
        USE_CRIC = 1 << 5,
        USE_HYGIENE_TWW = 1 << 6,
    }
}
