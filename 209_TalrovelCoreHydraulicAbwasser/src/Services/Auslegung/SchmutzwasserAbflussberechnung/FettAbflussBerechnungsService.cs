/*
 * Computes, for every Teilstrecke on a fat-carrying flow path, the fat discharge of the consumers
 * draining through it and writes the results into that Teilstrecke's Abwasser data. First a map
 * from Teilstrecke to consumers is built: the consumer at the upstream end of each fat path is
 * added to every Teilstrecke along that path. Then each Teilstrecke's consumers are grouped by
 * product article id. Each group gets a simultaneity factor from its size and consumer type, and
 * the groups' Qs values are summed into the Teilstrecke's FettAbflussQs.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using System;

using System.Collections.Generic;



using System.Linq;


namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
    public class FettAbflussBerechnungsService
    {
        /// <summary>
        /// Simultaneity factors indexed by the number of identical consumers, capped at index 5;
        /// index 0 is never reached because every group holds at least one consumer.
        /// </summary>
        private readonly double[] _gleichzeitigkeitAndere = { 0, 0.45, 0.31, 0.25, 0.21, 0.20 };
        /// <summary>
        /// Same indexing for dishwashers, whose factors are higher than the general ones at each
        /// count from 1 to 5.
        /// </summary>
        private readonly double[] _gleichzeitigkeitSpülmaschine = { 0, 0.6, 0.45, 0.4, 0.34, 0.30 };

        public void BerechneFettAbfluss(IEnumerable<IAbwasserFließweg> fließwege)
        {
            var fettFließwege = fließwege.Where(fw => fw.Medium == Medium.Fett).ToArray();
            var tsVerbraucherDict = GetTsVerbraucherDict(fettFließwege);
            foreach (var teilstreckeVerbraucher in tsVerbraucherDict)
            {
                var ts = teilstreckeVerbraucher.Key;
                var verbraucher = teilstreckeVerbraucher.Value;
                // Consumers without a Produkt share the null key and so form one group; a consumer
                // that is not an IEntwässerungsObjekt makes the cast throw.
                var groups = verbraucher.GroupBy(f => ((IEntwässerungsObjekt)f).Produkt?.DatanormLink.ArtikelId);
                var summeQi = Volumenstrom.Zero;

                var abwasserTsErgebnis = ts.AuslegungsFall.GetAbwasserDaten();
                // SummeQi adds every single consumer's connection value, while the loop below adds
                // only the per-group Qs values.
                abwasserTsErgebnis.SummeQi = verbraucher.Sum(f => f.GetAnschlussWert());
                abwasserTsErgebnis.FettVerbraucherErgebnisse = new List<AbwasserTeilstreckenErgebnis.FettVerbraucherErgebnis>();
                foreach (var group in groups)
                {
                    
                    var verbrauchers = group.ToList();
                    var verbraucher1 = verbrauchers.First();
                    var anzahl = verbrauchers.Count;
                    var gleichzeitigkeitsFaktor = GetGleichzeitigkeitsFaktor(verbraucher1, anzahl);
                    // Qi is taken from the first member only, which relies on all members of a
                    // group, being the same article, having the same connection value.
                    var fettVerbraucherErgebnis = new AbwasserTeilstreckenErgebnis.FettVerbraucherErgebnis
                    {
                        Anzahl = anzahl,
                        FettVerbraucherDisplayName = verbraucher1.DisplayName,
                        FettVerbraucher = verbraucher1,
                        GleichzeitigkeitsFaktorZi = gleichzeitigkeitsFaktor,
                        FettAbflussQi = verbraucher1.GetAnschlussWert(),
                    };
                    abwasserTsErgebnis.FettVerbraucherErgebnisse.Add(fettVerbraucherErgebnis);
                    // FettAbflussQs is read back from the result object rather than computed in
                    // this method.
                    summeQi += fettVerbraucherErgebnis.FettAbflussQs;
                }
                // A Teilstrecke with no consumers keeps an empty result list and a Qs of zero.
                abwasserTsErgebnis.FettAbflussQs = summeQi;
            }
        }

        private double GetGleichzeitigkeitsFaktor(IFettVerbraucher verbraucher, int n)
        {
            // Counts above five use the last table entry, e.g. 7 dishwashers give index 5 and
            // factor 0.30, while 3 other consumers give 0.25.
            if (n >= 5)
            {
                n = 5;
            }
            switch (verbraucher)
            {
                case FettVerbraucherSpülmaschine _:
                    return _gleichzeitigkeitSpülmaschine[n];
                // Any non-null consumer that is not a dishwasher uses the general table; only null
                // reaches the default branch and throws.
                case { }:
                    return _gleichzeitigkeitAndere[n];
                default:
                    throw new InvalidCastException();
            }

        }

        private IDictionary<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, IList<IFettVerbraucher>> GetTsVerbraucherDict(IAbwasserFließweg[] fettFließwege)
        {
            var teilstreckenVerbraucher = new Dictionary<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, IList<IFettVerbraucher>>();
            foreach (var fettFließweg in fettFließwege)
            {
                GetTsVerbraucherDict(fettFließweg, teilstreckenVerbraucher);
            }
            return teilstreckenVerbraucher;
        }

        /// <summary>
        /// Adds the consumer found at a path's upstream end to every Teilstrecke of that path in
        /// flow direction; Teilstrecken shared by several paths collect the consumers of all of
        /// them.
        /// </summary>
        private void GetTsVerbraucherDict(IAbwasserFließweg fettFließweg, IDictionary<Teilstrecken.Teilstrecke, IList<IFettVerbraucher>> teilstreckenVerbraucher)
        {
            var tsFolge = fettFließweg.TeilstreckenInFließrichtung.ToArray();
            // Only the first Teilstrecke is searched, and of several consumers there the last one
            // is taken; the path needs at least one Teilstrecke or First throws.
            var endbauteil = tsFolge.First().Bauteile.OfType<IFettVerbraucher>().LastOrDefault();

            foreach (var teilstrecke in tsFolge)
            {
                // Every Teilstrecke gets an entry even when no consumer is found, so each one
                // later receives a result.
                if (!teilstreckenVerbraucher.TryGetValue(teilstrecke, out IList<IFettVerbraucher> verbrauchers))
                {
                    verbrauchers = new List<IFettVerbraucher>();
                    teilstreckenVerbraucher.Add(teilstrecke, verbrauchers);
                }

                if (endbauteil != null)
                {
                    verbrauchers.Add(endbauteil);
                }
            }
        }
    }
}
