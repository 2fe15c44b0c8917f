/*
 * Finds each run of Fallleitungsverzug sections within the Fallleitung chains of the given flow
 * paths and records the Fallleitung height above and below each run. Each chain from
 * TeilstreckenTypKettenErkennungsService is walked in order while a running height is summed. The
 * heights below are filled in only after the whole chain has been walked.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    internal class FallleitungsVerzugsInfoService
    {
        private readonly IAbwasserVersatzBerechnung _versatzBerechnung;

        public FallleitungsVerzugsInfoService(IAbwasserVersatzBerechnung versatzBerechnung = null)
        {
            _versatzBerechnung = versatzBerechnung ?? new AbwasserVersatzBerechnung();
        }

        public IEnumerable<FallleitungsVerzugsInfo> ErmittleFallleitungsVerzugsInfos(IEnumerable<IAbwasserFließweg> fließwege)
        {
            var kettenInfo = TeilstreckenTypKettenErkennungsService.GetKetten(
                TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
                    fließwege,
                    ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug()));

            var verzugsInfos = new List<FallleitungsVerzugsInfo>();
            foreach (var kette in kettenInfo)
            {
                verzugsInfos.AddRange(ErmittleFallleitungsVerzugsInfos(kette));
            }
            return verzugsInfos;
        }

        private IEnumerable<FallleitungsVerzugsInfo> ErmittleFallleitungsVerzugsInfos(TeilstreckenTypKette kette)
        {
            var verzugsInfos = new List<FallleitungsVerzugsInfo>();

            var eingehendeVerzugsleitungen = new List<AbwasserTeilstrecke>();
            var eingehendeFallleitungen = new List<AbwasserTeilstrecke>();
            // The running height starts from the value the first section's extension returns.
            // Every chain from GetKetten has at least one section, so First finds an element.
            var fallleitungsHöheEingehend = kette.Teilstrecken.First()
                .ErmittleMaximaleHöheEingehenderLüftungsleitungen(_versatzBerechnung);
            foreach (var ts in kette.Teilstrecken)
            {
                var tsTyp = ts.Merkmale.TeilstreckenTyp;
                if (tsTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug)
                {
                    eingehendeVerzugsleitungen.Add(ts);
                    // Verzug lengths are skipped and never added to the running height.
                    continue;
                }

                if (eingehendeVerzugsleitungen.Any())
                {
                    // An info is made only at the first Fallleitung section after a Verzug run,
                    // using the height reached before that section. A run at the chain's end
                    // yields no info.
                    AddVerzugsInfo(verzugsInfos, eingehendeVerzugsleitungen, eingehendeFallleitungen, fallleitungsHöheEingehend);
                }

                eingehendeFallleitungen.Add(ts);
                fallleitungsHöheEingehend += ts.Länge;
            }

            foreach (var verzugsInfo in verzugsInfos)
            {
                // Total height minus the height above gives the height below. Example: start 0 m,
                // F1 3 m, V1, F2 2 m, F3 4 m gives 3 m above V1 and a total of 9 m, so 6 m below.
                verzugsInfo.HöheAbgehendeFallleitungen = fallleitungsHöheEingehend - verzugsInfo.HöheEingehendeFallleitungen;
            }

            return verzugsInfos;
        }

        private void AddVerzugsInfo(List<FallleitungsVerzugsInfo> verzugsInfos, List<AbwasserTeilstrecke> eingehendeVerzugsleitungen, List<AbwasserTeilstrecke> eingehendeFallleitungen, Länge fallleitungsHöheEingehend)
        {
            // The constructor copies the list, so clearing it next leaves the info intact.
            verzugsInfos.Add(new FallleitungsVerzugsInfo(eingehendeVerzugsleitungen, fallleitungsHöheEingehend));

            eingehendeFallleitungen.Clear();
            eingehendeVerzugsleitungen.Clear();
        }
    }
}
