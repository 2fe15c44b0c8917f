/*
 * Groups sections of type Fallleitung or Fallleitungsverzug into FallleitungsKette objects and
 * returns a map from each section to its chain. Both public methods start from the raw chains that
 * TeilstreckenTypKettenErkennungsService finds along the flow paths. One keeps each raw chain
 * whole. The other cuts a chain wherever a run of Verzug sections is followed by a Fallleitung
 * section. ErzeugeNeueKette builds each result chain and registers all of its sections in the
 * shared map.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    internal class FallleitungsKettenErkennungsService
    {
        public IDictionary<AbwasserTeilstrecke, FallleitungsKette> ErmittleVollständigeFallleitungsKetten(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            return ErmittleFallleitungsKetten(abwasserFließwege, false);
        }

        public IDictionary<AbwasserTeilstrecke, FallleitungsKette> ErmittleFallleitungsKettenMitSplitBeiVerzug(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            return ErmittleFallleitungsKetten(abwasserFließwege, true);
        }

        private IDictionary<AbwasserTeilstrecke, FallleitungsKette> ErmittleFallleitungsKetten(
            IEnumerable<IAbwasserFließweg> abwasserFließwege,
            bool splitBeiVerzug)
        {
            var unsplittedKetten = TeilstreckenTypKettenErkennungsService.GetKetten(
                TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
                    abwasserFließwege,
                    ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()));

            return ErzeugeFallleitungsKetten(unsplittedKetten, splitBeiVerzug);
        }

        private IDictionary<AbwasserTeilstrecke, FallleitungsKette> ErzeugeFallleitungsKetten(
                IEnumerable<TeilstreckenTypKette> unsplittedKetten,
                bool splitBeiVerzug)
        {
            // A section can belong to several raw chains. A later chain overwrites the map entry,
            // so the last chain built for a section wins.
            var gesplitteteKetten = new Dictionary<AbwasserTeilstrecke, FallleitungsKette>();

            foreach (var fallleitungsKette in unsplittedKetten)
            {
                if (splitBeiVerzug)
                {
                    SplitFallleitungsKetteBeiVerzug(fallleitungsKette, gesplitteteKetten);
                }
                else
                {
                    ErzeugeNeueKette(fallleitungsKette.Teilstrecken.ToArray(), gesplitteteKetten);
                }
            }
            return gesplitteteKetten;
        }

        /// <summary>
        /// Verzug sections are held back and put at the head of the chain that starts with the next
        /// Fallleitung section. Example: F1, V1, F2, F3, V2, V3, F4 gives [F1], [V1, F2, F3] and
        /// [V2, V3, F4].
        /// </summary>
        private void SplitFallleitungsKetteBeiVerzug(TeilstreckenTypKette kette, IDictionary<AbwasserTeilstrecke, FallleitungsKette> gesplitteteKetten)
        {
            var fallleitungsTeilstrecken = new List<AbwasserTeilstrecke>();
            var verzugsTeilstrecken = new List<AbwasserTeilstrecke>();
            foreach (var ts in kette.Teilstrecken)
            {
                var tsTyp = ts.Merkmale.TeilstreckenTyp;
                if (tsTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug)
                {
                    verzugsTeilstrecken.Add(ts);
                    continue;
                }

                if (verzugsTeilstrecken.Any())
                {
                    // If the chain starts with Verzug sections, this list is still empty and
                    // ErzeugeNeueKette skips it, so the leading Verzug sections join the first
                    // Fallleitung section.
                    ErzeugeNeueKette(fallleitungsTeilstrecken, gesplitteteKetten);

                    fallleitungsTeilstrecken.Clear();
                    fallleitungsTeilstrecken.AddRange(verzugsTeilstrecken);

                    verzugsTeilstrecken.Clear();
                }

                fallleitungsTeilstrecken.Add(ts);
            }

            // Verzug sections left at the end have no Fallleitung after them. They are reported as
            // an InvalidTeilstreckenException instead of forming a chain.
            if (verzugsTeilstrecken.Any())
            {
                throw new InvalidTeilstreckenException(verzugsTeilstrecken, DitaTextFactory.FallleitungEndetMitFallleitungsverzug());
            }

            ErzeugeNeueKette(fallleitungsTeilstrecken, gesplitteteKetten);
        }

        private void ErzeugeNeueKette(
            IReadOnlyCollection<AbwasserTeilstrecke> eingehendeTeilstrecken,
            IDictionary<AbwasserTeilstrecke, FallleitungsKette> gesplitteteKetten)
        {
            // Empty input creates no chain and no map entry.
            if (!eingehendeTeilstrecken.Any())
                return;

            var ts = new TeilstreckenTypKette();
            // SetTeilstrecken copies the items into the chain's own list, so the caller may clear
            // its list after this call, as SplitFallleitungsKetteBeiVerzug does.
            ts.SetTeilstrecken(eingehendeTeilstrecken);
            var fallleitungsKette = new FallleitungsKette(ts);

            foreach (var teilstrecke in fallleitungsKette.Teilstrecken)
            {
                gesplitteteKetten[teilstrecke] = fallleitungsKette;
            }
        }
    }
}
