/*
 * Repoints ring mains after pipe sections have been split. The base class is built with a
 * TrinkwasserFließwegSplitRegel and the message collection, and it calls OnErsetzeTeilstrecken
 * with a map from each original section to the pieces it was split into. Each ring main's entry
 * and exit section is then replaced in place by the piece that still touches the ring's through
 * section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken.Split
{
    public class TrinkwasserTeilstreckenSplitRegel : TeilstreckenSplitRegel<TrinkwasserFließwegSplitRegel>
    {
        /// <summary>
        /// The caller's array itself is kept, so the ring mains changed here are the caller's own
        /// objects.
        /// </summary>
        private readonly Ringleitung[] _ringleitungen;

        public TrinkwasserTeilstreckenSplitRegel(Ringleitung[] ringleitungen, IMessageCollection messageCollection) : base(new TrinkwasserFließwegSplitRegel(), messageCollection)
        {
            _ringleitungen = ringleitungen;
        }

        protected override void OnErsetzeTeilstrecken(IDictionary<Teilstrecke, Teilstrecke[]> gesplitteteTeilstrecken)
        {
            // With no split sections, the ring mains are not touched at all.
            if (!gesplitteteTeilstrecken.Any()) return;

            foreach (Ringleitung ringleitung in _ringleitungen)
            {
                ErsetzeRingTeilstrecken(ringleitung, gesplitteteTeilstrecken);
            }
        }

        private void ErsetzeRingTeilstrecken(Ringleitung ringleitung, IDictionary<Teilstrecke, Teilstrecke[]> gesplitteteTeilstrecken)
        {
            if (ringleitung.EingangsTeilstrecke != null)
            {
                if (gesplitteteTeilstrecken.TryGetValue(ringleitung.EingangsTeilstrecke, out Teilstrecke[] ringEingangsTeilstrecken))
                {
                    // Of the pieces, the one whose start or end node lists the through section is
                    // chosen; Single throws if no piece or more than one piece touches it.
                    ringleitung.EingangsTeilstrecke = (TrinkwasserTeilstrecke)ringEingangsTeilstrecken.Single(ts => ts.StartNode.Teilstrecken.Contains(ringleitung.DurchgangsTeilstrecke) || ts.EndNode.Teilstrecken.Contains(ringleitung.DurchgangsTeilstrecke));
                }
            }

            // The exit section is handled the same way, independently of whether the entry was
            // replaced.
            if (ringleitung.AusgangsTeilstrecke != null)
            {
                if (gesplitteteTeilstrecken.TryGetValue(ringleitung.AusgangsTeilstrecke, out Teilstrecke[] ringAusgangsTeilstrecken))
                {
                    ringleitung.AusgangsTeilstrecke = (TrinkwasserTeilstrecke)ringAusgangsTeilstrecken.Single(ts => ts.StartNode.Teilstrecken.Contains(ringleitung.DurchgangsTeilstrecke) || ts.EndNode.Teilstrecken.Contains(ringleitung.DurchgangsTeilstrecke));
                }
            }
        }
    }
}
