/*
 * Derives properties of condensate collection tanks and vacuum pumps from a segment model's vacuum
 * flow paths and writes them onto those components. Paths are grouped by the tank or pump they
 * reach; each tank gets summed lengths and rising heights plus its path count, and each pump gets
 * the largest tank suction-side height and its distinct tank count. Tanks are handled before
 * pumps.
 */
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Vakuum
{
    public class VakuumBauteilEigenschaftenErmittlungsRegel
    {
        public void Execute(AbwasserTeilstreckenModell teilstreckenModell)
        {
            var vakuumFließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();
            Execute(vakuumFließwege);
        }

        internal void Execute(IEnumerable<IVakuumFließweg> vakuumFließwege)
        {
            // Reuses the array when one is passed, so the sequence is enumerated only once for
            // both passes.
            var fließwege = vakuumFließwege as IVakuumFließweg[] ?? vakuumFließwege.ToArray();
            ErmittleEigenschaftenAllerSammeltanks(fließwege);
            ErmittleEigenschaftenAllerVakuumPumpen(fließwege);
        }

        private void ErmittleEigenschaftenAllerSammeltanks(IVakuumFließweg[] vakuumFließwege)
        {
            // Paths without a tank are dropped, and grouping by the tank puts all paths of one
            // tank into a single call.
            foreach (var tanks in vakuumFließwege.Where(fw => fw.TryGetKondensatSammeltank() != null).GroupBy(fw => fw.TryGetKondensatSammeltank()))
            {
                ErmittleSammeltankEigenschaften(tanks.Key, tanks.ToArray());
            }
        }

        private void ErmittleSammeltankEigenschaften(KondensatSammeltank sammeltank, IVakuumFließweg[] sammeltankFließwege)
        {
            // Lengths and heights come from the first path only; the other paths only raise the
            // drain count.
            var sammeltankFließweg = sammeltankFließwege.First();
            var sammeltankTeilstrecken = sammeltankFließweg.TeilstreckenInFließrichtung.ToArray();

            // Sums are zero when no segment of the type exists.
            sammeltank.LängeSammelanschlussleitung = sammeltankTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung).Sum(ts => ts.Länge);
            sammeltank.DeltaHSteigleitung = sammeltankTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung).Sum(ts => ts.BerechneSummeHöheAllerSteigendenLeitungen());
            sammeltank.DeltaHSammelleitung = sammeltankTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung).Sum(ts => ts.BerechneSummeHöheAllerSteigendenLeitungen());
            // For example, three paths sharing one tank give 3 connected drains.
            sammeltank.AnzahlAngeschlosseneAbläufe = sammeltankFließwege.Length;
        }

        private void ErmittleEigenschaftenAllerVakuumPumpen(IVakuumFließweg[] vakuumFließwege)
        {
            foreach (var pumpen in vakuumFließwege.Where(fw => fw.TryGetVakuumPumpe() != null).GroupBy(fw => fw.TryGetVakuumPumpe()))
            {
                ErmittleVakuumPumpenEigenschaften(pumpen.Key, pumpen.ToArray());
            }
        }

        private void ErmittleVakuumPumpenEigenschaften(VakuumPumpe pumpe, IVakuumFließweg[] pumpenFließwege)
        {
            // Tanks are taken from every component on the pump's paths, and Distinct counts a tank
            // on several paths once.
            var sammeltanks = pumpenFließwege.SelectMany(fw => fw.Bauteile.OfType<KondensatSammeltank>()).Distinct().ToArray();

            // For example, tanks with 1.2 and 2.5 give the pump 2.5.
            pumpe.DeltaHSaugseiteUngünstigsterFließweg = sammeltanks.Max(s => s.DeltaHSaugseite);
            pumpe.AnzahlAngeschlosseneSammeltanks = sammeltanks.Length;
        }
    }
}
