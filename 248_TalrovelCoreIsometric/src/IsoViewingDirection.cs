/*
 * Four isometric viewing directions, backed by int values zero to three.
 */
namespace Talrovel.Core.Isometric
{
    public enum IsoViewingDirection : int
    {
        SouthWest,
        SouthEast,
        NorthWest,
        NorthEast
    }
}
