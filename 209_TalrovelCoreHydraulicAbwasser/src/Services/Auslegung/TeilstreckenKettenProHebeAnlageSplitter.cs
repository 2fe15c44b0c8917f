/*
 * Splits each wastewater flow path into chains that end at runs holding a lifting-plant pump, then
 * drops chains ending at a fitting already seen. Each path becomes one chain, cut after the first
 * run containing an AbwasserHebeAnlagenPumpe, and the remainder is split again recursively.
 * Deduplication keys a chain by a fitting of its last run, so paths sharing a downstream end keep
 * that tail once, the first in path order winning.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    internal static class TeilstreckenKettenProHebeAnlageSplitter
    {
        public static IEnumerable<ITeilstreckenKette> ErzeugeAbwasserTeilstreckenKettenProHebeAnlage(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            var splittedKetten = abwasserFließwege.Select(fw => new TeilstreckenKette(fw.Teilstrecken))
                .SelectMany(SplitKetteAnAbwasserHebeAnlage);

            return EntferneDoppelteKetten(splittedKetten);
        }

        /// <summary>
        /// Example: runs A, B with pump, C, D with pump, E give the chains [A, B], [C, D] and [E].
        /// </summary>
        private static IEnumerable<ITeilstreckenKette> SplitKetteAnAbwasserHebeAnlage(ITeilstreckenKette kette)
        {
            var teilstrecken = new List<Teilstrecke>();

            foreach (var teilstrecke in kette.Teilstrecken)
            {
                teilstrecken.Add(teilstrecke);

                var hebeanlagenpumpen = teilstrecke.Einbauteile.OfType<AbwasserHebeAnlagenPumpe>();

                if (hebeanlagenpumpen.Any())
                {
                    var resultatketten = new List<ITeilstreckenKette> {new TeilstreckenKette(teilstrecken)};

                    // The remainder starts right after the current run; when the pump run ends the
                    // chain it is empty and no empty chain is added.
                    var restTeilstrecken = kette.Teilstrecken.SkipWhile(ts => ts != teilstrecke)
                        .Skip(1).ToList();

                    if (restTeilstrecken.Any())
                    {
                        resultatketten.AddRange(SplitKetteAnAbwasserHebeAnlage(new TeilstreckenKette(restTeilstrecken)));
                    }

                    return resultatketten;
                }
            }

            // With no pump the chain comes back whole.
            return new[] { kette };
        }

        /// <summary>
        /// Each chain needs a last run with at least one fitting, since Last and First throw
        /// otherwise.
        /// </summary>
        private static IEnumerable<ITeilstreckenKette> EntferneDoppelteKetten(IEnumerable<ITeilstreckenKette> splittedKetten)
        {
            var endbauteile = new HashSet<Einbauteil>();
            var ketten = new List<ITeilstreckenKette>();

            foreach (var kette in splittedKetten)
            {
                var einbauteileDerLetztenTeilstrecke = kette.Teilstrecken.Last().Einbauteile.ToArray();
                // A generated fitting serves as the key only when the last run has no other
                // fitting.
                var einbauteilDerLetztenTeilstrecke = einbauteileDerLetztenTeilstrecke.FirstOrDefault(eb => !eb.IstGeneriertesBauteil)
                                                      ?? einbauteileDerLetztenTeilstrecke.First();

                if (endbauteile.Contains(einbauteilDerLetztenTeilstrecke))
                {
                    continue;
                }

                endbauteile.Add(einbauteilDerLetztenTeilstrecke);
                ketten.Add(kette);
            }

            return ketten;
        }
    }
}
