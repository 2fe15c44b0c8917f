/*
 * Breaks pieces whose article has a splitting list into pieces of the listed sizes.
 * SplitteRohrStücke runs every piece through SplitStück, reports progress after each one and
 * builds a new list from the results. TrySplitStück looks up the splitting list by article link,
 * and ErmittleStückelung distributes the quantity over the sizes. Pieces without a link or without
 * a list pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;
using Talrovel.Material.PipeSplitting;
using Talrovel.Material.PipeSPlitting.Persistence;

namespace Talrovel.Common.Partslist.Services.Optimierung.Splitten
{
    /// <summary>
    /// Ersetzt Stücke, deren DatanormLinks in der Stückelungsliste enthalten sind, durch eine entsprechende Anzahl von Rohr-Stücken.
    /// </summary>
    internal class StückeSplitService
    {
        private readonly PipeSplittingRepository _pipeSplittingRepository;
        private readonly ProgressHandler _progressHandler;

        public StückeSplitService(PipeSplittingRepository pipeSplittingRepository, ProgressHandler progressHandler)
        {
            _pipeSplittingRepository = pipeSplittingRepository;
            _progressHandler = progressHandler;
        }

        public Stückliste SplitteRohrStücke(Stückliste stückliste)
        {
            var aufgelösteStücke = new List<Stück>();

            int i = 0;

            foreach (var stück in stückliste)
            {
                // The piece's quantity is taken as the total to cover and the new unit is "Stück",
                // so the results count lengths rather than measure them.
                aufgelösteStücke.AddRange(SplitStück(stück, (decimal)stück.Menge, "Stück"));
                i++;

                _progressHandler?.Invoke(Resources.StückeSplitService_Ermittle_Stückelung, i, stückliste.Count);
            }

            return new Stückliste(aufgelösteStücke);
        }

        internal IEnumerable<Stück> SplitStück(Stück stück, decimal gesamtMenge, string neueMengenEinheit)
        {
            if (!TrySplitStück(stück, gesamtMenge, neueMengenEinheit, out var stücke))
            {
                return new[] { stück };
            }

            return stücke;
        }

        internal bool TrySplitStück(Stück stück, decimal gesamtMenge, string neueMengenEinheit, out Stück[] stücke)
        {
            // The out value is set before any return, so callers never receive null.
            stücke = new Stück[0];

            if (stück.DatanormLink == null)
            {
                return false;
            }

            var stückelungsListe = _pipeSplittingRepository.TryGetStückelungsListe(stück.DatanormLink.ToArticleLink());

            if (stückelungsListe == null)
            {
                return false;
            }

            stücke = ErmittleStückelung(stück, gesamtMenge, stückelungsListe, neueMengenEinheit);

            return true;
        }

        private Stück[] ErmittleStückelung(Stück ausgelegtesStück, decimal gesamtMenge,
            SplittingList stückelungsListe, string neueMengenEinheit)
        {
            decimal restMenge = gesamtMenge;

            // The last entry is treated as the smallest size, and FirstOrDefault below picks the
            // largest fitting size only when entries run from largest to smallest. An empty list
            // makes Last throw.
            var kleinsteSplittingSize = stückelungsListe.Splitting.Last().Size;

            var restVonGanzeZahligenSplittingSize = restMenge % kleinsteSplittingSize;

            if (restVonGanzeZahligenSplittingSize > 0)
            {
                // The quantity is rounded up to a multiple of the smallest size: with sizes 5 and
                // 2 and a total of 13, 13 % 2 = 1, so restMenge becomes 12 + 2 = 14.
                restMenge = (restMenge - restVonGanzeZahligenSplittingSize) + kleinsteSplittingSize;
            }

            var stücke = new List<Stück>();

            // A total of zero or less skips the loop, and the piece is replaced by no pieces at
            // all.
            while (restMenge > 0)
            {
                // Continuing the example, 5 fits into 14 twice and leaves 4; then 2 fits twice and
                // leaves 0. The result is two pieces of size 5 and two of size 2.
                var splitting = stückelungsListe.Splitting.FirstOrDefault(s => s.Size <= restMenge);
                bool kleinsterMöglicherSize = false;

                // When nothing fits, the smallest size is used once even though it exceeds the
                // rest. For example, sizes 5 and 2 with a total of 6 leave 1 after one 5, so a 2
                // is added and the rest ends at -1; the result always covers at least the total.
                if (splitting == null)
                {
                    splitting = stückelungsListe.Splitting.Last();
                    kleinsterMöglicherSize = true;
                }

                var anzahlDesAktuellenSizes = decimal.Truncate(restMenge / splitting.Size);
                //nimm anfangs den groessten möglichen Size und ziehe ab bis die restMenge null ist

                if (anzahlDesAktuellenSizes == 0)
                {
                    anzahlDesAktuellenSizes = 1;
                }

                var splittingLink = new DatanormLink(splitting.ManufacturerId, splitting.ArticleId);

                //Prüfen, ob für den kleinsten Splitting-Link bereits ein Stück angelegt wurde
                Stück stück = null;

                if (kleinsterMöglicherSize)
                {
                    // A piece for the smallest link may already exist only in this fallback, and
                    // it is reused. In the normal path a size is chosen at most once, because
                    // afterwards the rest drops below it.
                    stück = stücke.FirstOrDefault(s => s.DatanormLink == splittingLink);
                }

                //Anlegen
                if (stück == null)
                {
                    // Each new piece is built from the original with its quantity reset to zero
                    // and the size's link and the new unit set.
                    stück = new Stück(ausgelegtesStück) { Menge = 0, DatanormLink = splittingLink, MengenEinheit = neueMengenEinheit };
                    stücke.Add(stück);
                }

                //Menge addieren
                if (neueMengenEinheit == "Stück")
                {
                    // With unit "Stück" the number of lengths is added; otherwise the covered
                    // length, count × size, is added.
                    stück.Menge += (double) anzahlDesAktuellenSizes;
                }
                else
                {
                    stück.Menge += (double) (anzahlDesAktuellenSizes*splitting.Size);
                }

                restMenge -= anzahlDesAktuellenSizes * splitting.Size;
            }

            return stücke.ToArray();
        }
    }
}
