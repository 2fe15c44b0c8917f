/*
 * Rebalances the flow rates of a pressure drainage network until each flow path's summed pressure
 * loss matches its available pressure. Execute picks the path with the largest deviation and hands
 * it to FließwegAbgleichen, which shifts the flow of every segment on that path in shrinking
 * steps. Paths that cannot be balanced are set aside until another path succeeds. Subclasses
 * decide which data set is changed and what counts as a path's start flow.
 * SetzeEingehendeVolumenströme fills junction segments with the sum of their inflows, and
 * ProgressManager with _progressEvent handles progress reports and cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    /// <summary>
    /// This class defines no equality of its own, so the dictionary and the exclusion list in
    /// Execute match instances by reference.
    /// </summary>
    public class FließwegInfo
    {
        public DruckentwässerungsTeilstrecke[] TeilstreckenInFließrichtung { get; }
        public Druck VerfügbarerDruck { get; }
        public FließwegInfo(DruckentwässerungsTeilstrecke[] teilstreckenInFließrichtung, Druck verfügbarerDruck)
        {
            TeilstreckenInFließrichtung = teilstreckenInFließrichtung;
            VerfügbarerDruck = verfügbarerDruck;
        }
    }

    public abstract class IstVolumenstromBerechnungsBasis
    {
        /// <summary>
        /// A tolerance of 0.01 percent equals 0.1 per mille; Execute compares in per mille and
        /// FließwegAbgleichen uses half of it.
        /// </summary>
        private static readonly Verhältnis Tolerance = Verhältnis.FromProzent(0.01);
        private readonly ProgressEvent _progressEvent = new ProgressEvent();

        protected IstVolumenstromBerechnungsBasis(ProgressManager progressManager, string progressHeader)
        {
            ProgressManager = progressManager;
            _progressEvent.Header = progressHeader;
        }

        protected ProgressManager ProgressManager { get; }

        public void Execute(FließwegInfo[] fließwege)
        {
            var vergleichsMenge = new List<FließwegInfo>();
            var druckMinimum = Druck.FromPa(1);
            // Starting at one makes the loop run at least once.
            var vdiAbeichung = Verhältnis.Eins;

            while (vdiAbeichung.InPromille >= Tolerance.InPromille)
            {
                // Losses are computed again on every pass, because balancing one path also changes
                // the flow in shared segments and so the losses of other paths.
                var druckverluste = fließwege.ToDictionary(fw => fw, GetIstDruckverlust);

                var höchsteAbweichung = Druck.Zero;
                FließwegInfo fließwegMitHöchsterAbweichung = null;
                foreach (var druckverlust in druckverluste)
                {
                    var fließweg = druckverlust.Key;
                    var druckverlustIncVentil = druckverlust.Value;
                    var verfügbarerDruck = fließweg.VerfügbarerDruck;
                    var differenzDrücke = (verfügbarerDruck - druckverlustIncVentil).Absolut();

                    // Candidates are skipped when their deviation is not larger than the best
                    // found so far, when their start flow is zero or less, or when they already
                    // failed since the last success.
                    if (differenzDrücke <= höchsteAbweichung ||
                        GetFließwegStartVolumenstrom(fließweg) <= Volumenstrom.Zero ||
                        vergleichsMenge.IndexOf(fließweg) != -1) continue;

                    höchsteAbweichung = differenzDrücke;
                    fließwegMitHöchsterAbweichung = fließweg;
                    // The relative deviation is measured against the available pressure; for
                    // example, 2 hPa of deviation at 500 hPa available gives 0.4 percent.
                    vdiAbeichung = Verhältnis.FromProzent(höchsteAbweichung.InHPa * 100 / verfügbarerDruck.InHPa);
                }

                // The loop also ends when every remaining candidate is excluded, or when the
                // largest absolute deviation is at most 1 Pa.
                if (fließwegMitHöchsterAbweichung == null || höchsteAbweichung <= druckMinimum) break;

                ProgressManager.UpdateDimensionierungsDescription(_progressEvent, null,
                    $"Abweichung: {vdiAbeichung.InProzent:F2} %");

                if (_progressEvent.IsCanceled)
                    throw new OperationCanceledByUserException();

                // A success changes the flows, so earlier failures may now balance and the
                // exclusions are cleared. A failure excludes this path, so the next pass picks the
                // next-largest deviation.
                if (FließwegAbgleichen(fließwegMitHöchsterAbweichung, Tolerance))
                    vergleichsMenge.Clear();
                else
                    vergleichsMenge.Add(fließwegMitHöchsterAbweichung);
            }
        }

        protected abstract Volumenstrom GetFließwegStartVolumenstrom(FließwegInfo fließweg);

        /// <summary>
        /// Performs an iterative post-order walk upstream from the given segment. A segment with no
        /// inflows keeps its current flow, and any other segment gets the sum of its inflows'
        /// flows. Inflows are pushed in order, so the first one is processed last among them. Once
        /// it is cached, all of its siblings are finished, which is why only the first inflow is
        /// checked.
        /// </summary>
        protected void SetzeEingehendeVolumenströme(DruckentwässerungsTeilstrecke startTeilstrecke)
        {
            var stackTeilstrecken = new Stack<DruckentwässerungsTeilstrecke>();
            stackTeilstrecken.Push(startTeilstrecke);

            var cachedTeilstrecken = new Dictionary<DruckentwässerungsTeilstrecke, Volumenstrom>();

            do
            {
                var teilstrecke = stackTeilstrecken.Peek();

                var eingehendeTeilstecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Cast<DruckentwässerungsTeilstrecke>().ToArray();
                var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(teilstrecke);

                if (!eingehendeTeilstecken.Any())
                {
                    cachedTeilstrecken[teilstrecke] = druckentwässerungsDaten.Volumenstrom.Value;
                    stackTeilstrecken.Pop();
                }
                else if (cachedTeilstrecken.ContainsKey(eingehendeTeilstecken.First()))
                {

                    // The sum reads the current data of the inflows rather than the cache; the
                    // cache only marks them as resolved.
                    var volumenstrom = eingehendeTeilstecken.Sum(ts =>
                        GetDruckentwässerungsDatenToAdjust(ts).Volumenstrom.Value);
                    druckentwässerungsDaten.Volumenstrom = volumenstrom;
                    cachedTeilstrecken[teilstrecke] = druckentwässerungsDaten.Volumenstrom.Value;
                    stackTeilstrecken.Pop();
                }
                else
                {
                    foreach (var ein in eingehendeTeilstecken)
                        stackTeilstrecken.Push(ein);
                }
            } while (stackTeilstrecken.Any());
        }

        /// <summary>
        /// Searches for the flow step that brings the path's loss inside a band of half the
        /// tolerance around the available pressure. The step starts at 0.005 l/s, points down when
        /// the loss is too high, and shrinks tenfold on each change of direction. It goes 0.005,
        /// 0.0005 and then 0.00005 l/s, which is below the 0.0001 l/s minimum. So the search stops
        /// after the second reversal and returns false. It returns true only if the band is reached
        /// while the step is still above the minimum.
        /// </summary>
        private bool FließwegAbgleichen(FließwegInfo fließweg, Verhältnis tolerance)
        {
            var vdiDrueckeOderVolumen= Volumenstrom.FromLtrProSek(0.005).InLtrProSek;
            var drueckeOderVolumenMinimum = Volumenstrom.FromLtrProSek(0.0001).InLtrProSek;

            var verfügbarerDruck = fließweg.VerfügbarerDruck;

            var ventilDruckverlust = GetIstDruckverlust(fließweg);

            var cnt = 0;

            while (Math.Abs(vdiDrueckeOderVolumen) > drueckeOderVolumenMinimum &&
                   (verfügbarerDruck - ventilDruckverlust).Absolut() > Druck.FromHPa(verfügbarerDruck.InHPa / 100 * tolerance.InProzent / 2))
            {
                // Every 100 steps, progress is published and cancellation is checked.
                cnt++;
                if (cnt >= 100)
                {
                    ProgressManager.PublishProgress(_progressEvent);
                    if (_progressEvent.IsCanceled) throw new OperationCanceledByUserException();
                    cnt = 0;
                }

                if (verfügbarerDruck < Druck.Zero + ventilDruckverlust)
                {
                    if (vdiDrueckeOderVolumen > 0)
                        vdiDrueckeOderVolumen /= 10;//10er
                    vdiDrueckeOderVolumen = -Math.Abs(vdiDrueckeOderVolumen);
                }
                else
                {
                    if (vdiDrueckeOderVolumen < 0)
                        vdiDrueckeOderVolumen /= 10;

                    vdiDrueckeOderVolumen = Math.Abs(vdiDrueckeOderVolumen);
                }

                // A step that would push the start flow below zero ends the search as a failure.
                if (GetFließwegStartVolumenstrom(fließweg).InLtrProSek + vdiDrueckeOderVolumen < 0) return false;
                if (!VolumenströmeAnpassen(fließweg, Volumenstrom.FromLtrProSek(vdiDrueckeOderVolumen))) return false;

                ventilDruckverlust = GetIstDruckverlust(fließweg);
            }

            return Math.Abs(vdiDrueckeOderVolumen) > drueckeOderVolumenMinimum;
        }

        /// <summary>
        /// Adds the same increment to every segment on the path, including segments shared with
        /// other paths. All new values are checked first, so either every segment is updated or, if
        /// any would go negative, none is.
        /// </summary>
        private bool VolumenströmeAnpassen(FließwegInfo fließweg, Volumenstrom increment)
        {
            var volumenströme = new Dictionary<DruckentwässerungsTeilstrecke, Volumenstrom>();
            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
            {
                var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(teilstrecke);
                var volumenstrom = druckentwässerungsDaten.Volumenstrom.Value + increment;
                if (volumenstrom < Volumenstrom.Zero) return false;

                volumenströme.Add(teilstrecke, volumenstrom);
            }

            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
            {
                var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(teilstrecke);
                var volumenstrom = volumenströme[teilstrecke];
                druckentwässerungsDaten.Volumenstrom = volumenstrom;
            }
            return true;
        }

        private DruckVerlust GetIstDruckverlust(FließwegInfo fließweg)
        {
            return fließweg.TeilstreckenInFließrichtung.Select(teilstrecke => GetDruckentwässerungsDatenToAdjust(teilstrecke).GetDruckVerlust()).ToArray().Sum();
        }

        /// <summary>
        /// The subclass chooses which design-case data set is read and changed by the whole
        /// balancing.
        /// </summary>
        protected abstract DruckentwässerungsDaten GetDruckentwässerungsDatenToAdjust(DruckentwässerungsTeilstrecke teilstrecke);

    }
}
