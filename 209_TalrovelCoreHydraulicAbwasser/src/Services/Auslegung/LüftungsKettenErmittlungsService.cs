/*
 * Builds chains of ventilation runs from wastewater flow paths. Start chains come from the
 * ventilation start runs of all paths. Then, for each path, the first block of air runs after the
 * wastewater lead-in is appended to the start chain whose last run feeds that block's first run,
 * or added as a chain of its own when no chain matches. The list is updated inside the loop, so a
 * later path can extend a chain already lengthened by an earlier one.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    public class LüftungsKettenErmittlungsService
    {
        public IEnumerable<ITeilstreckenKette> ErmittleLüftungsKetten(IEnumerable<IAbwasserFließweg> fließwege)
        {
            // Materialised once because the paths are enumerated twice, once for start runs and
            // once in the loop.
            var fließwegeArray = fließwege as IAbwasserFließweg[] ?? fließwege.ToArray();
            var alleAbwasserStartteilstrecken = fließwegeArray.ErmittleLüftungsStartTeilstrecken();
            var ketten = LüftungsFließwegeErkennungsRegel.ErkenneLüftungsStartKetten(alleAbwasserStartteilstrecken).ToList();

            foreach (var fließweg in fließwegeArray)
            {
                var enthalteneKette = TryGetEnthalteneKette(fließweg);
                if (enthalteneKette == null)
                {
                    continue;
                }

                var ersteTeilstreckeDerEnthaltenenKette = enthalteneKette.Teilstrecken.First();
                // A chain matches when its last run lists the block's first run among its outgoing
                // runs; only the first such chain is used.
                var startkette = ketten.FirstOrDefault(k => k.Teilstrecken.Last().AuslegungsFall.AbgehendeTeilstrecken.Contains(ersteTeilstreckeDerEnthaltenenKette));

                if (startkette != null)
                {
                    var concatteteKette = new TeilstreckenKette(startkette.Teilstrecken.Concat(enthalteneKette.Teilstrecken));
                    // The start chain is swapped for the joined chain, so the joined chain's last
                    // run becomes the block's last run for later matches.
                    ketten.Replace(startkette, new[] { concatteteKette });
                }
                else
                {
                    ketten.Add(enthalteneKette);
                }
            }

            return ketten;
        }

        /// <summary>
        /// Returns the first contiguous block of ventilation runs after the lead-in, or null when
        /// there is none.
        /// </summary>
        private ITeilstreckenKette? TryGetEnthalteneKette(IAbwasserFließweg fließweg)
        {
            var teilstrecken = new List<AbwasserTeilstrecke>();

            // Wastewater runs are skipped while the ventilation lookup at their outlet finds
            // anything; the first run failing this ends the lead-in.
            var teilstreckenOhneVorlauf = fließweg.Teilstrecken.SkipWhile(ts =>
                ts.Medium == Medium.Abwasser && LüftungsFließwegeErkennungsRegel.TryGetLüftungsAmAusgangFallsKeineAbgehendeAbwasserTeilstrecken(ts).Any());

            // If the remaining sequence starts with a wastewater run, that run is dropped too, and
            // the rest is materialised so later enumeration does not repeat the skip logic.
            if (teilstreckenOhneVorlauf.FirstOrDefault()?.Medium == Medium.Abwasser)
            {
                teilstreckenOhneVorlauf = teilstreckenOhneVorlauf.Skip(1).ToArray();
            }

            // Air runs are collected until the first non-air run after at least one was found;
            // non-air runs before the first air run are passed over. Example: Abwasser, Luft,
            // Luft, Abwasser, Luft yields a block of two.
            foreach (var teilstrecke in teilstreckenOhneVorlauf)
            {
                if (teilstrecke.Medium == Medium.Luft)
                {
                    teilstrecken.Add(teilstrecke);
                }
                else if (teilstrecken.Any())
                {
                    break;
                }
            }

            return teilstrecken.Any() == false ? null : new TeilstreckenKette(teilstrecken);
        }
    }
}
