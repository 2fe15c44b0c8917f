/*
 * Keeps the pipe-choice state of one pressure-drainage segment during iterative sizing. Candidate
 * pipes sit in a list sorted by nominal width, and each pipe that is tried moves from it into a
 * second list, so the two lists together form the candidate set until the VerfügbareRohre setter
 * replaces it. Assigning the actual pipe and its size-dependent parts goes through the injected
 * rule. The reset methods undo the choice and the results stored on the segment.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DimensionierungsTeilstrecke
    {
        public const int MaxNennweitenSprung = 2;

        private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;
        /// <summary>
        /// Untried candidates, kept ascending by Nennweite by the setter; MarkiereRohrAlsProbiert
        /// removes entries from it.
        /// </summary>
        private List<IRohr> _verfügbareRohre = new List<IRohr>();
        /// <summary>
        /// Candidates already tried, without duplicates; only the VerfügbareRohre setter clears it.
        /// </summary>
        private readonly List<IRohr> _bereitsGewählteRohre;

        public DruckentwässerungsTeilstrecke Teilstrecke { get; }
        public DruckentwässerungsTeilstrecke? VorgängerTeilstrecke { get; }
        public IRohr? Rohr => Teilstrecke.Rohr;
        public IEnumerable<IRohr> VerfügbareRohre
        {
            get => _verfügbareRohre;
            set
            {
                // Sorting keeps the untried list ascending by nominal width, and assigning a new
                // set also drops the tried history, so a fresh set starts with nothing tried.
                _verfügbareRohre = value.OrderBy(r => r.Nennweite).ToList();
                _bereitsGewählteRohre.Clear();
            }
        }

        /// <summary>
        /// All candidates, tried or not, ascending by nominal width.
        /// </summary>
        public IEnumerable<IRohr> AlleRohre => _bereitsGewählteRohre.Concat(VerfügbareRohre).OrderBy(r => r.Nennweite);

        public DruckVerlust? MinimalerDruckverlust { get; set; }
        public DruckVerlust? MaximalerDruckverlust { get; set; }

        public bool IstNichtDimensionierbar { get; set; }

        /// <summary>
        /// Returns true when the tried history is anything other than empty or exactly the current
        /// pipe; otherwise true only if the current pipe is not the smallest candidate. Example:
        /// nothing tried yet and the smallest of DN 50/65/80 assigned gives false, while DN 65
        /// assigned gives true.
        /// </summary>
        public bool IstGezielteRohrAuswahl()
        {
            if (!WurdeZumErstenMalEinRohrAusgewählt())
                return true;
            return !IstKleinstesRohrAusgewählt();
        }

        /// <summary>
        /// True when nothing has been tried, or when the only tried pipe is the one now assigned to
        /// the segment.
        /// </summary>
        private bool WurdeZumErstenMalEinRohrAusgewählt()
        {
            if (_bereitsGewählteRohre.Count == 1)
            {
                return Teilstrecke.Rohr == _bereitsGewählteRohre.Single();
            }
            return !_bereitsGewählteRohre.Any();
        }

        /// <summary>
        /// Searches both lists, so a smaller pipe that was already tried still counts as smallest;
        /// an empty candidate set gives false.
        /// </summary>
        private bool IstKleinstesRohrAusgewählt()
        {
            var kleinstesRohr = _bereitsGewählteRohre.Concat(VerfügbareRohre).OrderBy(r => r.Nennweite).FirstOrDefault();
            return kleinstesRohr != null && kleinstesRohr == Teilstrecke.Rohr;
        }


        /// <summary>
        /// Width steps are counted over both lists, so tried pipes still count as steps between the
        /// two pipes.
        /// </summary>
        public bool IstRohrMindestens_N_NennweitenGrößer(IRohr rohr, IRohr? vorhergehendesRohr,
            int anzahlNennweiten)
        {
            return rohr.IstRohrMindestens_N_NennweitenGrößer(vorhergehendesRohr, anzahlNennweiten,
                _bereitsGewählteRohre.Concat(VerfügbareRohre));
        }

        public bool IstDimensionierteTeilstrecke => Teilstrecke.Rohr != null;

        public DimensionierungsTeilstrecke(DruckentwässerungsTeilstrecke teilstrecke,
            INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel, DruckentwässerungsTeilstrecke vorgängerTeilstrecke)
        {
            _nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
            Teilstrecke = teilstrecke;
            VorgängerTeilstrecke = vorgängerTeilstrecke;
            _bereitsGewählteRohre = new List<IRohr>();
        }

        /// <summary>
        /// Markiert alle verfügbaren Rohre als probiert, die kleiner als das ausgewählte Rohr sind.
        /// </summary>
        public void MarkiereKleinereRohreAlsProbiert(IRohr ausgewähltesRohr)
        {
            // ToArray is needed because MarkiereRohrAlsProbiert removes from the list being
            // filtered; enumerating it lazily while removing would throw.
            var verfügbareRohre = VerfügbareRohre.Where(r => r.IstRohrKleiner(ausgewähltesRohr)).ToArray();
            foreach (var rohr in verfügbareRohre)
                MarkiereRohrAlsProbiert(rohr);
        }

        /// <summary>
        /// Markiert alle verfügbaren Rohre als probiert, die größer als das ausgewählte Rohr sind.
        /// </summary>
        public void MarkiereGrößereRohreAlsProbiert(IRohr ausgewähltesRohr)
        {
            var verfügbareRohre = VerfügbareRohre.Where(r => ausgewähltesRohr.IstRohrKleiner(r)).ToArray();
            foreach (var rohr in verfügbareRohre)
                MarkiereRohrAlsProbiert(rohr);
        }

        /// <summary>
        /// Also works for a pipe not in the untried list: it is added to the tried list only once,
        /// so a repeated call changes nothing.
        /// </summary>
        public void MarkiereRohrAlsProbiert(IRohr ausgewähltesRohr)
        {
            _verfügbareRohre.Remove(ausgewähltesRohr);
            if (!_bereitsGewählteRohre.Contains(ausgewähltesRohr))
                _bereitsGewählteRohre.Add(ausgewähltesRohr);
        }

        /// <summary>
        /// Counts both lists, so a segment with a single candidate reports true whether or not that
        /// pipe was tried.
        /// </summary>
        public bool IstNurEinEinzigesRohrAuswählbar()
        {
            return (_bereitsGewählteRohre.Count + _verfügbareRohre.Count) == 1;
        }

        public void ResetAuswahl()
        {
            // ToArray fixes the merged set before the setter clears the tried list, and Union
            // drops pipes found in both lists. The setter then re-sorts, so every candidate is
            // untried again.
            VerfügbareRohre = _verfügbareRohre.Union(_bereitsGewählteRohre).ToArray();
            ResetRohrUndAuslegungsErgebnis();
        }

        /// <summary>
        /// Leaves both candidate lists unchanged; only the pipe and the results derived from it are
        /// cleared.
        /// </summary>
        public void ResetRohrUndAuslegungsErgebnis()
        {
            var teilstreckenDatenDesBetriebsfalls = Teilstrecke.AuslegungsFall;
            // The design case may be null, in which case its volume-flow-dependent data is left
            // alone.
            teilstreckenDatenDesBetriebsfalls?.GetDruckentwässerungsSollDaten().ResetVolumenstromabhängigeDaten();
            Teilstrecke.Rohr = null;
            Teilstrecke.Merkmale.ZetaWertVon45GradWinkel = ZetaWert.Zero;
            Teilstrecke.Merkmale.ZetaWertVon90GradWinkel = ZetaWert.Zero;

            Teilstrecke.AuslegungsGründe.ClearIterativeGründe();
        }

        public bool IstFestgelegteTeilstrecke()
        {
            return (_verfügbareRohre.Count + _bereitsGewählteRohre.Count) == 1;
        }

        /// <summary>
        /// Afterwards the preset pipe and all larger candidates remain untried while the smaller
        /// ones count as tried, so IstKleinstesRohrAusgewählt is false unless the preset pipe is
        /// the smallest candidate.
        /// </summary>
        public void WähleVorgegebenesRohr(RohrOptions rohrOptions, IRohr vorgewähltesRohr)
        {
            ResetAuswahl();
            MarkiereKleinereRohreAlsProbiert(vorgewähltesRohr);
            SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, vorgewähltesRohr);
        }

        public void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, IRohr rohr, IRohr? rohrVonVorgängerTeilstrecke = null)
        {
            // Passes the predecessor segment given to the constructor, along with the optional
            // pipe chosen for it.
            _nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, Teilstrecke, rohr, VorgängerTeilstrecke, rohrVonVorgängerTeilstrecke);
        }

        public void RegistriereRohrAuswahlGrund(string grund, bool istEindeutigerGrund)
        {
            Teilstrecke.AuslegungsGründe.AddGrund(grund, istEindeutigerGrund);
        }

        public override string ToString()
        {
            // Example: a segment with a pipe of Nennweite 100 prints as "<segment>: DN100", one
            // without a pipe as "<segment>: -".
            var rohrBezeichnung = (Teilstrecke.Rohr != null) ? $"DN{Teilstrecke.Rohr.Nennweite}" : "-";
            return $"{Teilstrecke}: {rohrBezeichnung}";
        }
    }
}
