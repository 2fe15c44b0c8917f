/*
 * Decides, for one sizing round, which flow paths can still be sized, and pins the failing ones to
 * their largest allowed pipes. Execute first gives every section the largest pipe it may take. It
 * walks the paths in order and sizes each shared section only once, then stores each path's summed
 * pipe-friction loss as its minimum loss. Each path is then checked against its available friction
 * pressure and its reserved loss. A path also fails when an earlier round with the same ring
 * volume flows already failed it. Failed paths have their sections narrowed to one pipe, and the
 * round's volume flows and failed path IDs are appended to the shared history in
 * IterativeDimensionierungsDaten.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal class DimensionierbareFließwegeErmittlungsRegel :
        IDimensionierbareFließwegeErmittlungsRegel
    {
        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        /// <summary>
        /// One progress event is kept for the instance's lifetime; its IsCanceled flag is read
        /// after every progress update or publish to stop the run.
        /// </summary>
        private readonly ProgressEvent _progressEvent = new ProgressEvent();

        public DimensionierbareFließwegeErmittlungsRegel(IAuslegungsLoggerFactory auslegungsLoggerFactory,
            IMessageCollection messageCollection,
            ProgressManager progressManager)
        {
            _auslegungsLoggerFactory = auslegungsLoggerFactory;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
        }

        public void Execute(IterativeDimensionierungsDaten dimensionierungsDaten,
            IEnumerable<IDimensionierungsFließweg> fließwege,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // The message collection stays in its read-only block for the whole check, because the
            // block is disposed only when this using ends.
            using (_messageCollection.CreateReadOnlyMessageCollectionBlock())
            {
                // The paths are enumerated several times below, so a lazy sequence is materialized
                // once; an array passed in is used as it is.
                var fließwegeArray = fließwege as IDimensionierungsFließweg[] ?? fließwege.ToArray();

                _progressManager.UpdateDimensionierungsDescription(_progressEvent, Properties.Resources.DimensionierbareFließwegeErmittlungsRegel_Dimensionierbarkeit_prüfen);

                // Must run before the loop: it sets the largest pipes and fills
                // MinimaleDruckVerluste, which each per-path check reads.
                BerechneMinimaleDruckverluste(dimensionierungsDaten, fließwegeArray, imTrinkwasserDimensionierungsOptionen.NennweitenVerjüngungÜberprüfen);

                // Maps section ID to current volume flow for all ring-main sections of all
                // paths, inserted in ascending ID order so the history comparison meets the
                // entries in that order each round.
                var teilstreckeIdZuVolumenStrom = fließwegeArray.SelectMany(fw => fw.Teilstrecken.Where(ts => ts.Teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)).Distinct().OrderBy(ts => ts.TeilstreckenId).ToDictionary(ts => ts.Teilstrecke.TeilstreckenId, ts => ts.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value);

                var dimensionierbarkeitsDaten = new DimensionierbarkeitsDaten
                {
                    RingTeilstreckenVolumenströme = teilstreckeIdZuVolumenStrom
                };

                foreach (var fließweg in fließwegeArray)
                {
                    PrüfeObFließwegDimensionierbarIst(fließweg, dimensionierungsDaten, imTrinkwasserDimensionierungsOptionen.NennweitenVerjüngungÜberprüfen, dimensionierbarkeitsDaten.RingTeilstreckenVolumenströme);

                    if (fließweg.IstNichtDimensionierbar)
                    {
                        dimensionierbarkeitsDaten.NichtDimensionierbareFließwege.Add(fließweg.FluidFließweg.FließwegId);
                    }
                    _progressManager.PublishProgress(_progressEvent);
                    // Cancellation is checked after each path and aborts the round with
                    // InvalidUserOperationException, in which case this round's history record is
                    // never added.
                    if (_progressEvent.IsCanceled)
                        throw new InvalidUserOperationException();
                }
                // Appended only after all paths are checked, so the history lookup during this
                // round sees earlier rounds only.
                dimensionierungsDaten.DimensionierbarkeitsDaten.Add(dimensionierbarkeitsDaten);
            }
        }

        private void PrüfeObFließwegDimensionierbarIst(IDimensionierungsFließweg fließweg, IterativeDimensionierungsDaten dimensionierungsDaten, bool nennweitenVerjüngungÜberprüfen, IDictionary<string, Volumenstrom> aktuelleRingleitungsVolumenströme)
        {
            var istNichtDimensionierbar = !IstFließwegDimensionierbar(fließweg.FluidFließweg,
                fließweg.ReservierterDruckVerlust,
                dimensionierungsDaten.MinimaleDruckVerluste[fließweg.FluidFließweg]);

            // The history check runs only for paths that passed the pressure test and only when
            // there are drinking-water sections; a path that already failed under the same volume
            // flows is failed again without being retried.
            if (!istNichtDimensionierbar && aktuelleRingleitungsVolumenströme.Any() && WarFließwegSchonMalNichtDimensionierbar(fließweg, dimensionierungsDaten, aktuelleRingleitungsVolumenströme))
            {
                istNichtDimensionierbar = true;
                _auslegungsLoggerFactory.GetCurrentLogger()
                    .WriteLine($"Fließweg {fließweg} wird als nicht dimensionierbar gekennzeichnet, weil die Dimensionierung mit den aktuellen Ringleitungsvolumenströmen " +
                               $"schon mal vorher nicht aufging.{string.Join("; ", fließweg.Teilstrecken.Select(ts => string.Format("{0:F1}l/s", ts.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value.InLtrProSek)))}");
            }

            fließweg.IstNichtDimensionierbar = istNichtDimensionierbar;
            // Only failing paths are reduced; passing ones keep the pipes set by
            // BerechneMinimaleDruckverluste.
            if (fließweg.IstNichtDimensionierbar)
            {
                ReduziereVerfügbareTeilstreckenRohre(fließweg, nennweitenVerjüngungÜberprüfen);
            }
        }

        /// <summary>
        /// Scans the stored rounds for one where this path failed and that same round held
        /// exactly the current volume flows. Record i's failures are paired with record i's own
        /// volume flows, so failures stored in the first record are matched too. SequenceEqual
        /// compares the key-value pairs one by one in order, including the section IDs.
        /// </summary>
        private bool WarFließwegSchonMalNichtDimensionierbar(IDimensionierungsFließweg fließweg, IterativeDimensionierungsDaten dimensionierungsDaten, IDictionary<string, Volumenstrom> aktuelleRingleitungsVolumenströme)
        {
            var fließwegId = fließweg.FluidFließweg.FließwegId;
            for (var i = 0; i < dimensionierungsDaten.DimensionierbarkeitsDaten.Count; i++)
            {
                if (dimensionierungsDaten.DimensionierbarkeitsDaten[i].NichtDimensionierbareFließwege.Contains(fließwegId) &&
                    dimensionierungsDaten.DimensionierbarkeitsDaten[i].RingTeilstreckenVolumenströme.SequenceEqual(
                        aktuelleRingleitungsVolumenströme))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Bestimmt die letztmöglich große Nennweite, die eine Teilstrecke im gegebenen Fließweg annehmen darf. 
        /// </summary>
        internal void ReduziereVerfügbareTeilstreckenRohre(IDimensionierungsFließweg fließweg, bool nennweitenVerjüngungÜberprüfen)
        {
            // A new empty set means every section of this path gets a largest pipe again, even one
            // already sized through another path; with nennweitenVerjüngungÜberprüfen each section
            // is capped by the pipe its predecessor just received.
            WähleMaximalGroßeRohre(fließweg, nennweitenVerjüngungÜberprüfen, new HashSet<DimensionierungsTeilstrecke>());

            _auslegungsLoggerFactory.GetCurrentLogger().WriteLine(
                $"Fließweg {fließweg} ist nicht dimensionierbar. Alle Teilstrecken bekommen deshalb maximal große Rohre zugewiesen: " +
                $"{string.Join("; ", fließweg.Teilstrecken.Select(ts => $"{ts} (DN {ts.Rohr.Nennweite})"))}");

            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                // Leaves the assigned pipe as the section's only available pipe.
                teilstrecke.VerfügbareRohre = new IRohr[] { teilstrecke.Rohr };
                if (!teilstrecke.IstNichtDimensionierbar)
                {
                    teilstrecke.IstNichtDimensionierbar = true;
                }
            }
        }

        /// <summary>
        /// Fails the path when the available friction pressure minus the pipe losses and the
        /// reserved loss is below zero; exactly zero still passes. Example: 300 hPa available, 220
        /// hPa from pipes and 100 hPa reserved leave -20 hPa, so the path fails and the log reports
        /// 320 hPa against 300 hPa.
        /// </summary>
        private bool IstFließwegDimensionierbar(IFluidFließweg fließweg, DruckVerlust reservierterDruckVerlust, DruckVerlust rohrDimensionierungsDruckverluste)
        {
            var verfuegbareRohrreibung = fließweg.VerfügbareRohrreibungsDruckdifferenz;
            if (verfuegbareRohrreibung - rohrDimensionierungsDruckverluste - reservierterDruckVerlust < Druck.Zero)
            {
                var fehlermeldung = $"Fließweg {fließweg} ist nicht dimensionierbar. " +
                    $"Druckverlust durch Rohre und Zetawerte: {(rohrDimensionierungsDruckverluste + reservierterDruckVerlust).InHPa:F0} hPa. " +
                    $"Verfügbar: {verfuegbareRohrreibung.InHPa:F0} hPa.";
                _auslegungsLoggerFactory.GetCurrentLogger().WriteLine(fehlermeldung + " Zugewiesene Rohre: " + string.Join("; ", fließweg.Teilstrecken.Select(ts => $"{ts} (DN {ts.Rohr.Nennweite})")));

                return false;
            }

            return true;
        }

        /// <summary>
        /// The shared set makes each section sized once, by the first path in array order that
        /// contains it, so the path order decides which predecessor caps a shared section.
        /// </summary>
        private void BerechneMinimaleDruckverluste(IterativeDimensionierungsDaten dimensionierungsDaten, IDimensionierungsFließweg[] fließwege, bool nennweitenVerjüngungÜberprüfen)
        {
            var fließwegeDruckverluste = new Dictionary<IFluidFließweg, DruckVerlust>();
            var fließwegeZähler = 0;

            var bereitsDimensionierteTeilstrecken = new HashSet<DimensionierungsTeilstrecke>();
            foreach (var fließweg in fließwege)
            {
                WähleMaximalGroßeRohre(fließweg, nennweitenVerjüngungÜberprüfen, bereitsDimensionierteTeilstrecken);

                fließwegeZähler++;
                // Progress text is refreshed and cancellation checked every 50 paths, for example
                // after paths 50, 100 and 150, not after each one.
                if (fließwegeZähler % 50 == 0)
                {
                    _progressManager.UpdateDimensionierungsDescription(_progressEvent, Properties.Resources.DimensionierbareFließwegeErmittlungsRegel_Nennweiten_ermitteln, string.Format(Properties.Resources.DimensionierbareFließwegeErmittlungsRegel_BerechneMinimaleDruckverluste_Fließwege, fließwegeZähler));
                    if (_progressEvent.IsCanceled)
                        throw new InvalidUserOperationException();
                }
            }

            // Distinct keeps a section that lies on several paths from being processed twice; the
            // loss read here is taken from its design case after the pipe choice above.
            foreach (var teilstrecke in fließwege.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                teilstrecke.MinimalerDruckverlust = teilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste;
            }

            foreach (var fließweg in fließwege)
            {
                // Each path's minimum is the sum over its sections, so 40, 25 and 10 hPa give 75
                // hPa; a shared section counts on every path it lies on.
                fließwegeDruckverluste[fließweg.FluidFließweg] = fließweg.Teilstrecken.Sum(teilstrecke => teilstrecke.MinimalerDruckverlust);
            }

            foreach (var fließwegDruckverlust in fließwegeDruckverluste)
            {
                // Entries are written into the shared map and replace values from earlier rounds
                // for the same paths.
                dimensionierungsDaten.MinimaleDruckVerluste[fließwegDruckverlust.Key] = fließwegDruckverlust.Value;
            }
        }

        /// <summary>
        /// Walks the path from its first section and keeps each section as the predecessor even
        /// when it was skipped, so a section sized earlier through another path still caps the next
        /// section's size.
        /// </summary>
        private void WähleMaximalGroßeRohre(IDimensionierungsFließweg fließweg, bool nennweitenVerjüngungÜberprüfen, HashSet<DimensionierungsTeilstrecke> bereitsDimensionierteTeilstrecken)
        {
            DimensionierungsTeilstrecke vorgänger = null;
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                if (!bereitsDimensionierteTeilstrecken.Contains(teilstrecke))
                {
                    // With the taper check, a section takes the largest available pipe whose
                    // nominal size does not exceed the predecessor's pipe. Otherwise, and always
                    // for the first section, it takes the last available pipe, which is used here
                    // as the largest.
                    var rohr = vorgänger != null && nennweitenVerjüngungÜberprüfen
                        ? vorgänger.Rohr.WähleGrößtesRohrMitNennweiteKleinerGleich(teilstrecke.VerfügbareRohre.ToArray())
                        : teilstrecke.VerfügbareRohre.Last();

                    teilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(fließweg.RohrOptions, rohr);
                    // Recording the section stops any later path that uses the same set from
                    // overwriting its pipe.
                    bereitsDimensionierteTeilstrecken.Add(teilstrecke);
                }
                vorgänger = teilstrecke;
            }
        }

        /// <summary>
        /// Clears every section's selection before marking the path and pinning each section to its
        /// largest allowed pipe, so the pinned pipe is chosen after the reset.
        /// </summary>
        public void MarkiereFließwegAlsNichtDimensionierbar(IDimensionierungsFließweg fließweg, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            foreach (var dimensionierungsTeilstrecke in fließweg.Teilstrecken)
            {
                dimensionierungsTeilstrecke.ResetAuswahl();
            }

            fließweg.IstNichtDimensionierbar = true;
            ReduziereVerfügbareTeilstreckenRohre(fließweg, imTrinkwasserDimensionierungsOptionen.NennweitenVerjüngungÜberprüfen);
        }
    }
}
