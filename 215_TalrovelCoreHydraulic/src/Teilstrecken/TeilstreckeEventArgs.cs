/*
 * Carries one Teilstrecke as an event's payload, and handlers can reassign it.
 */
using System;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public class TeilstreckeEventArgs : EventArgs
    {
        public Teilstrecke Teilstrecke { get; set; }

        public TeilstreckeEventArgs(Teilstrecke teilstrecke)
        {
            Teilstrecke = teilstrecke;
        }
    }
}
