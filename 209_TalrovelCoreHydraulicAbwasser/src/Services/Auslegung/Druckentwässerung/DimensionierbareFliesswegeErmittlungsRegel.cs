/*
 * Decides for each pressure drainage path whether its available pressure can cover the pipe loss
 * it has with its largest fitting pipes, and fixes every failing path to those pipes. Execute
 * first gives every section its largest fitting pipe, handling a section shared by several paths
 * only once. It then sums each path's section losses into a per-path table and checks every path
 * against that table. Sections are shared objects, so marking one path also changes pipes and
 * flags seen by other paths. Progress is published before the loss calculation and after each
 * checked path, and cancellation is checked after each of those publishes.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using DimensionierungsGrundlagenAbwasser = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Abwasser;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DimensionierbareFließwegeErmittlungsRegel
    {
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        /// <summary>
        /// One event instance is reused for every description update and publish, so its IsCanceled
        /// reflects whatever the progress manager set on it.
        /// </summary>
        private readonly ProgressEvent _progressEvent = new ProgressEvent();

        public DimensionierbareFließwegeErmittlungsRegel(IMessageCollection messageCollection, ProgressManager progressManager)
        {
            _messageCollection = messageCollection;
            _progressManager = progressManager;
        }

        public void Execute(IEnumerable<DimensionierungsFließweg> fließwege, DruckVerlust maxDruckUnterschreitung, bool rohrverjüngungInEinzelanschluss)
        {
            // Materialises the input once, because it is walked twice in
            // BerechneMinimaleDruckverluste and again in the check loop.
            var fließweg = fließwege as DimensionierungsFließweg[] ?? fließwege.ToArray();
            IDictionary<IDruckentwässerungsFließweg, DruckVerlust> minimaleVerluste;
            // Only the loss calculation runs inside this block; the block is disposed before any
            // path is checked or marked.
            using (_messageCollection.CreateReadOnlyMessageCollectionBlock())
            {
                _progressManager.UpdateDimensionierungsDescription(_progressEvent, Resources.DimensionierbareFließwegeErmittlungsRegel_Dimensionierbarkeit_prüfen, null);
                _progressManager.PublishProgress(_progressEvent);
                minimaleVerluste = BerechneMinimaleDruckverluste(fließweg, rohrverjüngungInEinzelanschluss);
            }
            foreach (var fließweg1 in fließweg)
            {
                PrüfeObFließwegDimensionierbarIst(fließweg1, minimaleVerluste, maxDruckUnterschreitung, rohrverjüngungInEinzelanschluss);
                _progressManager.PublishProgress(_progressEvent);
                // Cancelling stops after the current path, so paths checked earlier keep their new
                // flags and reduced pipe lists.
                if (_progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }
            }
        }

        private void PrüfeObFließwegDimensionierbarIst(DimensionierungsFließweg fließweg, IDictionary<IDruckentwässerungsFließweg, DruckVerlust> minimaleVerluste, DruckVerlust maxDruckUnterschreitung, bool rohrverjüngungInEinzelanschluss)
        {
            // The indexer throws if the path is missing, but every path here came from the same
            // array that filled the table.
            var minimalerVerlust = minimaleVerluste[fließweg.Fließweg];
            var istNichtDimensionierbar = !IstFließwegDimensionierbar(fließweg.Fließweg, minimalerVerlust, maxDruckUnterschreitung);
            fließweg.IstNichtDimensionierbar = istNichtDimensionierbar;
            if (fließweg.IstNichtDimensionierbar)
            {
                // Reduction runs only for failing paths; dimensionable paths keep their full list
                // of available pipes.
                ReduziereVerfügbareTeilstreckenRohre(fließweg, rohrverjüngungInEinzelanschluss);
            }
        }

        private static void ReduziereVerfügbareTeilstreckenRohre(DimensionierungsFließweg fließweg, bool rohrverjüngungInEinzelanschluss)
        {
            // An empty set makes every section of this path be re-chosen, including sections
            // shared with other paths and already set during the loss calculation.
            WähleMaximalGroßeRohre(fließweg, new HashSet<DimensionierungsTeilstrecke>(), rohrverjüngungInEinzelanschluss);
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                // Leaves exactly the currently set pipe as the only choice, so later dimensioning
                // cannot pick another size for this section.
                teilstrecke.VerfügbareRohre = new IRohr[] {teilstrecke.Rohr};
                // The reason is recorded only the first time, so a section shared by several
                // failing paths gets it once.
                if (!teilstrecke.IstNichtDimensionierbar)
                {
                    teilstrecke.IstNichtDimensionierbar = true;
                    teilstrecke.Teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagenAbwasser.GrößteVerfügbareNennweiteWeilDruckNichtAusreicht);
                }
            }
        }

        private bool IstFließwegDimensionierbar(IDruckentwässerungsFließweg fließweg, DruckVerlust minimalerVerlust, DruckVerlust maxDruckUnterschreitung)
        {
            // Available pressure plus allowed undershoot minus loss must not be negative; e.g. 500
            // + 200 − 650 = 50 hPa passes, while a loss of 750 gives −50 and fails.
            if (fließweg.VerfügbarerDruck.Value + maxDruckUnterschreitung - minimalerVerlust < Druck.Zero)
            {
                return false;
            }
            return true;
        }

        private IDictionary<IDruckentwässerungsFließweg, DruckVerlust> BerechneMinimaleDruckverluste(DimensionierungsFließweg[] fließwege, bool rohrverjüngungInEinzelanschluss)
        {
            var result = new Dictionary<IDruckentwässerungsFließweg, DruckVerlust>();
            var anzahlFließwege = 0;

            // Shared across all paths, so a section on several paths gets its pipe from the first
            // path that reaches it, and later paths keep that choice.
            var dimensionierteDetailbereiche = new HashSet<DimensionierungsTeilstrecke>();
            foreach (var fließweg in fließwege)
            {
                WähleMaximalGroßeRohre(fließweg, dimensionierteDetailbereiche, rohrverjüngungInEinzelanschluss);
                anzahlFließwege++;
                // The description is refreshed on every 50th path (50, 100, …) and is only sent
                // with the next publish.
                if (anzahlFließwege % 50 == 0)
                {
                    _progressManager.UpdateDimensionierungsDescription(_progressEvent, Resources.FließwegeDimensionierungsStrategie_Nennweiten_ermitteln, string.Format(Resources.DimensionierbareFließwegeErmittlungsRegel_Fließwege, anzahlFließwege));
                }
            }

            // Distinct visits a shared section once; this runs only after every path has set its
            // pipes.
            foreach (var dimensionierungsTeilstrecke in fließwege.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                dimensionierungsTeilstrecke.MinimalerDruckverlust = dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().RohrDimensionierungsDruckverluste;
            }

            foreach (var fließweg in fließwege)
            {
                // Shared sections count in full for each path they lie on; sections of 30 and 40
                // hPa give that path a 70 hPa loss.
                result[fließweg.Fließweg] = fließweg.Teilstrecken.Sum(teilstrecke => teilstrecke.MinimalerDruckverlust.Value);
            }
            return result;
        }

        private static void WähleMaximalGroßeRohre(DimensionierungsFließweg fließweg, HashSet<DimensionierungsTeilstrecke> bereitsDimensionierteTeilstrecken, bool rohrverjüngungInEinzelanschluss)
        {
            DimensionierungsTeilstrecke? vorgänger = null;
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                if (!bereitsDimensionierteTeilstrecken.Contains(teilstrecke))
                {
                    // If no pipe fits the predecessor rule, the last available pipe is used, which
                    // is null when the list is empty.
                    var passendesRohr = BacktrackMethoden.GetGrößtesRohrDessenNennweitePasst(teilstrecke, vorgänger, rohrverjüngungInEinzelanschluss) ?? teilstrecke.VerfügbareRohre.LastOrDefault();
                    teilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(fließweg.RohrOptions, passendesRohr);
                    bereitsDimensionierteTeilstrecken.Add(teilstrecke);
                }

                // The predecessor advances even for skipped sections, so the next section is
                // always compared with the one actually before it on this path.
                vorgänger = teilstrecke;
            }
        }

        /// <summary>
        /// Entry point for callers outside this check: clears each section's selection first, then
        /// marks the path and pins its sections to the largest fitting pipes.
        /// </summary>
        public static void MarkiereFließwegAlsNichtDimensionierbar(DimensionierungsFließweg fließweg, bool rohrverjüngungInEinzelanschluss)
        {
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                teilstrecke.ResetAuswahl();
            }
            fließweg.IstNichtDimensionierbar = true;
            ReduziereVerfügbareTeilstreckenRohre(fließweg, rohrverjüngungInEinzelanschluss);
        }

    }
}
