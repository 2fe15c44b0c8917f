/*
 * Narrows the pipe sizes allowed where each circulation circuit's hot-water supply hands over to
 * its circulation return. For every circuit, the last supply section is compared with the first
 * return section. When the supply pipe is the smaller one, the base rule's
 * TryReduziereVerfügbareRohre trims that section's entry in the shared dictionary of available
 * pipes. If any circuit changed, the supply sections of all circuits go to a check for steadily
 * narrowing sizes, which carries the trim further upstream.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    public class PwhAufPwhcÜbergangÜberprüfungsRegel : TrinkwasserVerfügbareRohreKorrekturRegel
    {
        private readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;

        public PwhAufPwhcÜbergangÜberprüfungsRegel(IAuslegungsLoggerFactory auslegungsLoggerFactory,
            IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel) : base(
            auslegungsLoggerFactory)
        {
            _verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
        }

        public virtual bool KorrigiereNennweitenVergrößerungen(
            IEnumerable<IZirkulationsKreis> zirkulationsKreise,
            IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
            IImmutableOptions immutableOptions)
        {
            var changed = false;
            // Materialised once because the circuits are enumerated twice: in the loop and again
            // for the narrowing check.
            var zks = zirkulationsKreise as IZirkulationsKreis[] ?? zirkulationsKreise.ToArray();

            foreach (var zirkulationsKreis in zks)
            {
                if (KorrigiereNennweitenVergrößerung(zirkulationsKreis.LetzteVorlaufTeilstrecke,
                        zirkulationsKreis.ErsteRücklaufTeilstrecke.Rohr,
                        zirkulationsKreis.ErsteRücklaufTeilstrecke.Medium,
                        verfügbareTeilstreckenRohre))
                {
                    changed = true;
                }
            }

            if (changed)
            {
                _verfügbareTeilstreckenRohreErmittlungsRegel.ÜberpüfeAufSteteNennweitenVerjüngung(
                    verfügbareTeilstreckenRohre,
                    zks.Select(zk => ReduziereAufEingehendeTeilstrecken(zk.Vorlauf)),
                    new TrinkwasserRohrFilterArgs((TrinkwasserOptionen) immutableOptions));
            }

            return changed;
        }

        /// <summary>
        /// Walks the supply sections backwards from the transition. It keeps sections of the same
        /// medium as the last one and stops at the first whose outgoing sections do not include the
        /// previously kept one. The stack gives them back in flow order: supply A→B→C pushes C, B,
        /// A and reads back A, B, C. An empty sequence throws in First.
        /// </summary>
        private IEnumerable<Teilstrecke> ReduziereAufEingehendeTeilstrecken(
            IEnumerable<Teilstrecke> teilstreckenInZirkulationsFließrichtung)
        {
            var teilStrecken = teilstreckenInZirkulationsFließrichtung.Reverse().ToArray();
            var medium = teilStrecken.First().Medium;

            Teilstrecke prev = null;

            var stack = new Stack<Teilstrecke>();

            foreach (var ts in teilStrecken.Where(ts => ts.Medium == medium))
            {
                if (prev != null && !ts.AuslegungsFall.AbgehendeTeilstrecken.Contains(prev)) break;

                stack.Push(ts);
                prev = ts;
            }

            return stack;
        }

        protected bool KorrigiereNennweitenVergrößerung(Teilstrecke eingehendeTeilstrecke, IRohr rohrVonAusgehenderTeilstrecke,
            Medium mediumVonAusgehenderTeilstrecke, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
        {
            // TryReduziereVerfügbareRohre runs only when IstRohrKleiner holds for the incoming
            // pipe against the outgoing one, and the true flag is passed on to it unchanged.
            if (eingehendeTeilstrecke.Rohr.IstRohrKleiner(rohrVonAusgehenderTeilstrecke) &&
                TryReduziereVerfügbareRohre(eingehendeTeilstrecke, rohrVonAusgehenderTeilstrecke, mediumVonAusgehenderTeilstrecke, verfügbareTeilstreckenRohre, true))
            {
                return true;
            }

            return false;
        }
    }
}
