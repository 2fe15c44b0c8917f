/*
 * Describes one ring main as a mutable group of sections with an entry, an exit and a pass-through
 * section. The pass-through section's id doubles as the ring's id and its string form.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken
{
    [Serializable]
    public class Ringleitung
    {
        public TrinkwasserTeilstrecke[] Teilstrecken { get; set; }

        public IEnumerable<TrinkwasserTeilstrecke> AlleTeilstrecken
        {
            get
            {
                // Lazy: Teilstrecken is read only when enumeration starts, and a null array throws
                // then. Entry and exit sections are not added; only the pass-through section is
                // appended last.
                foreach (var o in Teilstrecken)
                {
                    yield return o;
                }
                yield return this.DurchgangsTeilstrecke;
            }
        }

        public TrinkwasserTeilstrecke EingangsTeilstrecke { get; set; }
        public TrinkwasserTeilstrecke AusgangsTeilstrecke { get; set; }

        public TrinkwasserTeilstrecke DurchgangsTeilstrecke { get; set; }

        public bool IstRingSpülend { get; set; }

        public string RingleitungsId => DurchgangsTeilstrecke.TeilstreckenId;

        public override string ToString()
        {
            return RingleitungsId;
        }

    }
}
