/*
 * Kinds numbered 1 to 5 in sequence, with NONE as the default 0.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Quader_Type
    {
        NONE = 0,
        STRND_TW_LEFT = 1,
        STRND_TW_RIGHT = 2,
        STRND_TW_CROSS = 3,
        OBJ_TW_NORM = 4,
        OBJ_TW_CIRC = 5
    }
}
