/*
 * Groups a room with the floor and building it belongs to, as three read-only references.
 */
namespace Talrovel.Core.PipeNetwork.Model.Rooms
{
    public class RaumInfo
    {
        public Raum Raum { get; }

        public Geschoss Geschoss { get; }

        public Gebäude Gebäude { get; }
        public RaumInfo(Raum raum, Geschoss geschoss, Gebäude gebäude)
        {
            this.Raum = raum;
            this.Geschoss = geschoss;
            this.Gebäude = gebäude;
        }
    }
}
