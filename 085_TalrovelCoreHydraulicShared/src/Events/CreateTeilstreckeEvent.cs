/*
 * Carries one Teilstrecke, set once in the constructor and read-only afterwards, as an event
 * payload.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Shared.Events
{
    public class CreateTeilstreckeEvent
    {
        public Teilstrecke Teilstrecke { get; }

        public CreateTeilstreckeEvent(Teilstrecke teilstrecke)
        {
            Teilstrecke = teilstrecke;
        }
    }
}
