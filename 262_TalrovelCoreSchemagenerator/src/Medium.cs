/*
 * Medium codes; GESCHOSS to NGG each hold a distinct power of two, 1 through 2048, so bitwise
 * combinations of them never overlap.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Medium
    {
        GESCHOSS = 1,
        TWK = 2,
        TWW = 4,
        TWZ = 8,
        HZV = 16,
        HZR = 32,
        AWS = 64,
        AWR = 128,
        AWL = 256,
        AWM = 512,
        AWD = 1024,
        NGG = 2048,
        TEXT = 5096,
        NONE = 10192
    }
}
