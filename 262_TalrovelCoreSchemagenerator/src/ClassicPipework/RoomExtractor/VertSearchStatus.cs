/*
 * Vertical search outcomes; IsNotEmpty's value 3 equals HasObject (1) OR HasStrang (2).
 */
namespace Talrovel.Core.Schemagenerator.ClassicPipework.RoomExtractor
{
    public enum VertSearchStatus
    {
        IsEmpty = 0,
        HasObject = 1,
        HasStrang = 2,
        IsNotEmpty = 3
    }
}
