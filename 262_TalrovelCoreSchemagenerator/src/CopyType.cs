/*
 * Three copy kinds: copyNone 0, copyStrand 1, copyFloor 2.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CopyType
    {
        copyNone,
        copyStrand,
        copyFloor
    }
}
