/*
 * Base class of RbzRoomInfo holding three settable room numbering fields, two of them numeric and
 * one a string.
 */
namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RoomInfo
    {
        public int GebäudeNummer { get; set; }
        public int GeschossNummer { get; set; }
        public string RaumNummer { get; set; }
      
    }
}
