/*
 * Narrows the candidate pipes of a wastewater pressure-drainage section to those fitting the
 * nominal diameter of its roof drain. The determination rule wraps it in an adapter and runs it
 * with the other filters in ascending priority. When nothing would be removed, the input array
 * comes back unchanged. When nothing fits, a RohrFilterException is thrown. Otherwise a reason is
 * recorded on the section before the shorter array is returned.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung
{
    internal class DachablaufRohrFilter : IAbwasserTeilstreckenRohrFilter
    {
        public string Id => nameof(DachablaufRohrFilter);
        /// <summary>
        /// Lower values sort earlier in the determination rule's OrderBy.
        /// </summary>
        public int Priority => 1;

        public IRohr[] FiltereZulässigeAbwasserRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IAbwasserRohrFilterArgs args)
        {
            // Only pressure-drainage runs of a wastewater section type are filtered; every other run
            // passes unchanged.
            if (!(teilstrecke is DruckentwässerungsTeilstrecke) || teilstrecke.Merkmale.TeilstreckenTyp?.IsAbwasser() != true)
                return verfügbareRohre;

            // SingleOrDefault throws if a section holds more than one roof drain object; with
            // none, the pipes pass unchanged.
            var dachEntwässerungsObjekt = teilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>().SingleOrDefault();
            // Without a Nennmaß no drain diameter can be derived, so no filtering is done.
            if (dachEntwässerungsObjekt == null || string.IsNullOrEmpty(dachEntwässerungsObjekt.Produkt?.Nennmaß))
                return verfügbareRohre;

            var dachablaufNennweite = dachEntwässerungsObjekt.Produkt.GetNennweite();

            var istKurzeTeilstreckeMitHorizontalemDachablauf = ((DruckentwässerungsTeilstrecke) teilstrecke).IstKurzeTeilstreckeMitHorizontalemDachablauf();

            // A short section with a horizontal drain needs exactly the drain's diameter,
            // otherwise up to it; e.g. drain DN100 with DN70, DN100, DN125 keeps DN70 and DN100,
            // but only DN100 in the short case.
            var dachPassendeProdukte = (istKurzeTeilstreckeMitHorizontalemDachablauf ? verfügbareRohre.Where(r => r.Nennweite == dachablaufNennweite) : verfügbareRohre.Where(r => r.Nennweite <= dachablaufNennweite)).ToArray();

            // Returning the untouched input records no reason when the filter removed nothing.
            if (dachPassendeProdukte.Length == verfügbareRohre.Length)
                return verfügbareRohre;

            if (!dachPassendeProdukte.Any())
            {
                // The exact-match case is an Error and the less-or-equal case only a Warning; the
                // last candidate of the input order is attached to the exception.
                throw istKurzeTeilstreckeMitHorizontalemDachablauf
                          ? new RohrFilterException(teilstrecke, verfügbareRohre.Last(), DitaTextFactory.AW_KeinRohrGleichDachablauf(dachablaufNennweite.ToString()))
                                {
                                    MessageLevel = Messages.Contracts.MessageLevel.Error
                                }
                          : new RohrFilterException(teilstrecke, verfügbareRohre.Last(), DitaTextFactory.AW_KeinRohrKleinerGleichDachablauf(dachablaufNennweite.ToString()))
                                {
                                    MessageLevel = Messages.Contracts.MessageLevel.Warning
                                };
            }

            var grund = istKurzeTeilstreckeMitHorizontalemDachablauf ? Shared.DimensionierungsGrundlagen.Abwasser.AnschlussleitungGleichDachablauf : Shared.DimensionierungsGrundlagen.Abwasser.AnschlussleitungKleinerGleichDachablauf;

            // Length zero cannot reach here because of the throw above; several survivors give a
            // note, a single one a reduction-to-one reason.
            if (dachPassendeProdukte.Length > 1)
            {
                teilstrecke.AuslegungsGründe.AddHinweis(grund);
            }
            else if (dachPassendeProdukte.Length == 1)
            {
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(grund);
            }

            return dachPassendeProdukte;
        }
    }
}
