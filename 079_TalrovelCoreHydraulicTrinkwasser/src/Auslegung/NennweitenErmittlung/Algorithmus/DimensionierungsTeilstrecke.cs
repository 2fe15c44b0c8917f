/*
 * Wraps a drinking-water section during pipe sizing and keeps two lists: pipes still available,
 * sorted by nominal size, and pipes already tried. Marking a pipe as tried moves it from the first
 * list to the second. ResetAuswahl merges both lists back into the available list and clears the
 * chosen pipe and its results unless the section is pre-sized. Assigning VerfügbareRohre replaces
 * the candidates, empties the tried list and drops a preselected pipe that is no longer offered.
 * Pipe assignment and the dependent components go through the injected rule, which also receives
 * the preceding section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Extensions;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	internal class DimensionierungsTeilstrecke
	{
		private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;
		private readonly List<IRohr> _bereitsGewählteRohre;
		private List<IRohr> _verfügbareRohre = new List<IRohr>();

		public AuslegungsGründe AuswahlGrundVorgewähltesRohr { get; } = new AuslegungsGründe();

		public DimensionierungsTeilstrecke(TrinkwasserTeilstrecke teilstrecke, INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel, TrinkwasserTeilstrecke dimensionierungsVorgängerTeilstrecke)
		{
			_nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
			_bereitsGewählteRohre = new List<IRohr>();
			Teilstrecke = teilstrecke;
			DimensionierungsVorgängerTeilstrecke = dimensionierungsVorgängerTeilstrecke;
		}

		public int AnzahlFließwege { get; set; }

		public bool IstDimensionierteTeilstrecke => Teilstrecke.Rohr != null;

		/// <summary>
		/// Length in metres times the squared flow in l/s; for example, 10 m at 0.5 l/s gives 10 ×
		/// 0.25 = 2.5.
		/// </summary>
		public double LängeMalVolumenstromZumQuadrat
		{
			get
			{
				var volumenstromInLtr = Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value.InLtrProSek;
				return Teilstrecke.Länge.InMeter * volumenstromInLtr * volumenstromInLtr;
			}
		}

		public DruckVerlust MaximalerDruckverlust { get; set; }

		public DruckVerlust MinimalerDruckverlust { get; set; }

		public IRohr VorgewähltesRohr { get; set; }

		public IRohr Rohr => Teilstrecke.Rohr;

		public TrinkwasserTeilstrecke Teilstrecke { get; }

		public TrinkwasserTeilstrecke DimensionierungsVorgängerTeilstrecke { get; }

		public IEnumerable<IRohr> VerfügbareRohre
		{
			get => _verfügbareRohre;
			set
			{
				// Ascending order by Nennweite keeps the smallest candidate first, and clearing
				// the tried list starts a fresh selection over the new set.
				_verfügbareRohre = value.OrderBy(r => r.Nennweite).ToList();
				_bereitsGewählteRohre.Clear();
				// A preselected pipe outside the new set is discarded, so after assignment the
				// preselection is either null or one of the available pipes.
				if (VorgewähltesRohr != null && !_verfügbareRohre.Contains(VorgewähltesRohr))
				{
					VorgewähltesRohr = null;
				}
			}
		}

		public void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, IRohr rohr, IRohr rohrVonVorgängerTeilstrecke = null)
		{
			// The section data cache the values of the pipe they were first read with: a new pipe needs them anew.
			Teilstrecke.AuslegungsFall?.GetTrinkwasserDaten().ResetVolumenstromabhängigeDaten();
			_nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, Teilstrecke, rohr, DimensionierungsVorgängerTeilstrecke, rohrVonVorgängerTeilstrecke);
		}

		#region ToString override

		public override string ToString() => Teilstrecke.ToString();

		#endregion

		public void MarkiereKleinereRohreAlsProbiert(IRohr ausgewähltesRohr)
		{
			// ToArray materialises the matches first, because MarkiereRohrAlsProbiert removes from
			// _verfügbareRohre and would otherwise change the list while it is being enumerated.
			foreach (var rohr in VerfügbareRohre.Where(r => r.IstRohrKleiner(ausgewähltesRohr)).ToArray())
			{
				MarkiereRohrAlsProbiert(rohr);
			}
		}

		public void MarkiereRohrAlsProbiert(IRohr ausgewähltesRohr)
		{
			_verfügbareRohre.Remove(ausgewähltesRohr);
			// The Contains check keeps the tried list free of duplicates, so the counts summed in
			// IstNurEinEinzigesRohrAuswählbar and IstFestgelegteTeilstrecke stay exact.
			if (!_bereitsGewählteRohre.Contains(ausgewähltesRohr))
			{
				_bereitsGewählteRohre.Add(ausgewähltesRohr);
			}
		}

		public void ResetAuswahl()
		{
			// Union drops duplicates, and the setter re-sorts the result and empties the tried
			// list, so every pipe becomes available again.
			VerfügbareRohre = _verfügbareRohre.Union(_bereitsGewählteRohre).ToArray();
			ResetRohrUndAuslegungsErgebnis();
		}

		/// <summary>
		/// Sums both lists, so the result holds for a section with exactly one candidate in total,
		/// whether or not that candidate has already been tried.
		/// </summary>
		public bool IstNurEinEinzigesRohrAuswählbar() => _bereitsGewählteRohre.Count + _verfügbareRohre.Count == 1;

		public bool IstGrößtesRohrVonTeilstrecke(IRohr rohr)
		{
			// True when rohr is not smaller than any pipe in either list; with both lists empty,
			// All returns true.
			return _bereitsGewählteRohre.Concat(_verfügbareRohre).All(r => r == rohr || !rohr.IstRohrKleiner(r));
		}


		public void ResetRohrUndAuslegungsErgebnis()
		{
			var tsErgebnis = Teilstrecke.AuslegungsFall;
			// The null-conditional call tolerates a missing AuslegungsFall here, unlike
			// LängeMalVolumenstromZumQuadrat, which dereferences it directly.
			tsErgebnis?.GetTrinkwasserDaten().ResetVolumenstromabhängigeDaten();

			// Pre-sized sections keep their pipe, inliner, 45° and 90° zeta values and iterative
			// reasons; only their flow-dependent data is reset.
			if (!Teilstrecke.IstVorDimensioniert)
			{
				Teilstrecke.Rohr = null;
				Teilstrecke.InlinerRohr = null;
				Teilstrecke.Merkmale.ZetaWertVon45GradWinkel = ZetaWert.Zero;
				Teilstrecke.Merkmale.ZetaWertVon90GradWinkel = ZetaWert.Zero;
				Teilstrecke.AuslegungsGründe.ClearIterativeGründe();
			}
		}

		public bool IstFestgelegteTeilstrecke() => _verfügbareRohre.Count + _bereitsGewählteRohre.Count == 1;

		public void WähleVorgegebenesRohr([NotNull] RohrOptions rohrOptions, [NotNull] IRohr vorgewähltesRohr)
		{
			// The order matters: the reset restores all candidates before the smaller ones are
			// marked tried. For example, with DN15, DN20 and DN25 and DN20 preselected, DN15 is
			// marked tried while DN20 and DN25 stay available.
			ResetAuswahl();
			MarkiereKleinereRohreAlsProbiert(vorgewähltesRohr);
			SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, vorgewähltesRohr);
		}

		public void RegistriereRohrAuswahlGrund(string grund, bool istEindeutigerGrund)
		{
			Teilstrecke.AuslegungsGründe.AddGrund(grund, istEindeutigerGrund: istEindeutigerGrund);
		}

		public bool IstNichtDimensionierbar { get; set; }

		/// <summary>
		/// Returns true when no pipe has been tried yet, or when the current pipe is not the
		/// smallest. For example, if DN15 is the only tried pipe and is also assigned, the result
		/// is true only if a smaller pipe exists in either list.
		/// </summary>
		public bool IstGezielteRohrAuswahl()
		{
			if (!WurdeZumErstenMalEinRohrAusgewählt())
			{
				return true;
			}
			return !IstKleinstesRohrAusgewählt();
		}

		private bool WurdeZumErstenMalEinRohrAusgewählt()
		{
			// With exactly one tried pipe, this counts as the first choice only if that pipe is
			// the one currently assigned.
			if (_bereitsGewählteRohre.Count == 1)
			{
				// Nur wenn das letzte (einzige) gleich dem gewählten, war der erste Auslegungsgrund nach Kleinstem Rohr korrekt.
				return Teilstrecke.Rohr == _bereitsGewählteRohre.Single();
			}
			// Sonst liegt ein späterer Grund zugrunde oder ist eine vorgegebene Nennweite (nicht) erreicht.
			return !_bereitsGewählteRohre.Any();
		}

		private bool IstKleinstesRohrAusgewählt()
		{
			// Looks at both lists together, so tried pipes also count when finding the smallest;
			// if both lists are empty, the result is false.
			var alleRohre = _bereitsGewählteRohre.Concat(VerfügbareRohre).OrderBy(r => r.Nennweite);
			var ersteVerfügbareRohr = alleRohre.FirstOrDefault();
			return ersteVerfügbareRohr != null && ersteVerfügbareRohr == Teilstrecke.Rohr;
		}

		public IEnumerable<Einbauteil> Einbauteile => Teilstrecke.Einbauteile;

		public Medium Medium { get => Teilstrecke.Medium; set => Teilstrecke.Medium = value; }

		public string Name => Teilstrecke.Name;

		public Talrovel.Core.Hydraulic.Teilstrecken.ITeilstreckenNode StartNode => Teilstrecke.StartNode;

		public Talrovel.Core.Hydraulic.Teilstrecken.ITeilstreckenNode EndNode => Teilstrecke.EndNode;

		public TeilstreckenMerkmale Merkmale => Teilstrecke.Merkmale;

		public string TeilstreckenId => Teilstrecke.TeilstreckenId;

		#region change notification

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

	}
}
