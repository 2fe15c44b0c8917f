/*
 * Base result with empty reset hooks for subclasses to override, plus a back-reference to the
 * per-BetriebsFall data it belongs to.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    [Serializable]
    public class TeilstreckenErgebnis : ITeilstreckenErgebnis
    {
        protected ITeilstreckenDatenDesBetriebsFalls TeilstreckenDatenDesBetriebsFalls { get; private set; }

        public virtual void ResetAusgelegteWerte()
        {
        }

        public virtual void ResetVolumenstromabhängigeDaten()
        {
        }

        /// <summary>
        /// This method is the only way to set the back-reference, since the property's setter is
        /// private.
        /// </summary>
        public void SetTeilstreckenDatenDesBetriebsFalls(ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls)
        {
            TeilstreckenDatenDesBetriebsFalls = teilstreckenDatenDesBetriebsFalls;
        }
    }
}
