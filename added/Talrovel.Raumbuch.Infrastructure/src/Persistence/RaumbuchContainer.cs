using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.Infrastructure.Persistence
{
    /// <summary>
    /// The content of a room-book file: the room book and the room requirements its rooms refer to.
    /// </summary>
    public class RaumbuchContainer
    {
        public RaumbuchContainer(Modell.GebäudeStruktur.Raumbuch raumbuch, Raumanforderung[] raumanforderungen)
        {
            Raumbuch = raumbuch;
            Raumanforderungen = raumanforderungen;
        }

        public Modell.GebäudeStruktur.Raumbuch Raumbuch { get; }

        public Raumanforderung[] Raumanforderungen { get; }
    }
}
