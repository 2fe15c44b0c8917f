/*
 * Seven grid kinds numbered 0 to 6, None first and Main last.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum GridType
    {
        None,
        Object,
        Floor,
        Strand,
        StrandCollection,
        Trash,
        Main
    }
}
