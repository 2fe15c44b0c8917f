/*
 * Chooses pipes for the drainage collection sections of a design result, leaving out
 * pressure-drainage and vacuum flow paths. BestimmeFreispiegelNennweiten filters the flow paths,
 * prepares the fall-pipe strategy, and then walks the section graph from the first section of each
 * path toward its upstream ends. Each section is sized only after its incoming sections, by one of
 * five strategy objects chosen by section type. Afterwards the reasons and messages that the
 * strategies collected are copied onto the sections and into the message collection. Connection
 * pipes beside some ventilation sections are then enlarged, and extra flow figures are computed
 * for every section with a pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using AbwasserGrundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Abwasser;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung
{
	public class FreispiegelNennweitenBestimmungsRegel
	{
		/// <summary>
		/// The strategy instances live as long as this object, and the dictionaries of reasons and
		/// messages they fill during sizing are read back after the traversal.
		/// </summary>
		private readonly EinzelanschlussleitungDimensionierungsStrategie
			_einzelanschlussleitungDimensionierungsStrategie;
		private readonly FallleitungsDimenionierungsStrategie _fallleitungsDimenionierungsStrategie;
		private readonly GrundUndKanalLeitungDimensionierungsStrategie _grundUndKanalLeitungDimensionierungsStrategie;
		private readonly IMessageCollection _messageCollection;
		private readonly SammelanschlussleitungDimensionierungsStrategie _sammelanschlussleitungDimensionierungsStrategie;
		private readonly SammelleitungDimensionierungsStrategie _sammelleitungDimensionierungsStrategie;
		private readonly IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;

		public FreispiegelNennweitenBestimmungsRegel(
			EinzelanschlussleitungDimensionierungsStrategie einzelanschlussleitungDimensionierungsStrategie,
			SammelanschlussleitungDimensionierungsStrategie sammelanschlussleitungDimensionierungsStrategie,
			FallleitungsDimenionierungsStrategie fallleitungsDimenionierungsStrategie,
			SammelleitungDimensionierungsStrategie sammelleitungDimensionierungsStrategie,
			GrundUndKanalLeitungDimensionierungsStrategie grundUndKanalLeitungDimensionierungsStrategie,
			IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
			IMessageCollection messageCollection)
		{
			_einzelanschlussleitungDimensionierungsStrategie = einzelanschlussleitungDimensionierungsStrategie;
			_sammelanschlussleitungDimensionierungsStrategie = sammelanschlussleitungDimensionierungsStrategie;
			_fallleitungsDimenionierungsStrategie = fallleitungsDimenionierungsStrategie;
			_sammelleitungDimensionierungsStrategie = sammelleitungDimensionierungsStrategie;
			_grundUndKanalLeitungDimensionierungsStrategie = grundUndKanalLeitungDimensionierungsStrategie;
			_verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
			_messageCollection = messageCollection;
		}

		/// <summary>
		/// The steps must run in this order. Sizing needs the prepared fall-pipe strategy, reasons
		/// and messages exist only after sizing, and the extra figures are computed after the
		/// enlargement so they use the final pipes.
		/// </summary>
		public void BestimmeFreispiegelNennweiten(IAbwasserAuslegungsErgebnis auslegungsErgebnis,
			IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
			AbwasserDimensioningOptions abwasserTeilstreckenOptionen, RohrOptions rohrOptions,
			ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
		{
			// Keeps only flow paths whose medium counts as collection drainage and that are
			// neither pressure-drainage nor vacuum paths; only these are traversed.
			var abwasserSammelFließwege = auslegungsErgebnis.Fließwege.Where(fw =>
					fw.Medium.IstAbwasserSammelMedium() && fw is not IDruckentwässerungsFließweg &&
					fw is not IVakuumFließweg)
				.ToArray();

			// The fall-pipe strategy gets its chain detection, branch rule, sequence finder, flow
			// paths and pipe lists here, because its per-section call later receives nothing but
			// the section.
			_fallleitungsDimenionierungsStrategie.InitFallLeitungsDimensionierung(
				new FallleitungsKettenErkennungsService(), _verzweigungsBauteilAuslegungsRegel,
				rohrOptions.RohrfolgeErmittler, superTubeRohrfolgenErkennung,
				abwasserSammelFließwege, verfügbareRohre);

			// Both option rules are built once and shared by the traversal and by the later extra
			// calculations, so both use the same slope and target fill values.
			var teilstreckenGefälleOptionErmittlungsRegel =
				new TeilstreckenGefälleOptionErmittlungsRegel(
					abwasserTeilstreckenOptionen
						.AbwasserTeilstreckenOptionen);

			var sollFüllungsGradOptionErmittlungsRegel = new SollFüllungsGradOptionErmittlungsRegel(
				abwasserTeilstreckenOptionen
					.AbwasserTeilstreckenOptionen);

			DimensioniereFließwege(abwasserSammelFließwege, verfügbareRohre, abwasserTeilstreckenOptionen,
				teilstreckenGefälleOptionErmittlungsRegel, sollFüllungsGradOptionErmittlungsRegel, rohrOptions,
				superTubeRohrfolgenErkennung);

			ErzeugeDimensionierungsgründe();

			ErzeugeFehlermeldungen();

			// Gets all flow paths of the result, not only the filtered collection paths, so
			// ventilation sections on any path are considered.
			VergrößereAbwasserLeitungen(auslegungsErgebnis.Fließwege, verfügbareRohre, _messageCollection);

			// The explicit element type casts each section; an element that is not an
			// AbwasserTeilstrecke raises InvalidCastException.
			foreach (AbwasserTeilstrecke teilstrecke in auslegungsErgebnis.Teilstrecken)
				BestimmeZusätzlicheBerechnungsergebnisse(teilstrecke, teilstreckenGefälleOptionErmittlungsRegel,
					sollFüllungsGradOptionErmittlungsRegel);
		}

		/// <summary>
		/// Sizes sections in post-order with an explicit stack. The top section is only peeked, so
		/// it stays on the stack while its unsized incoming sections are pushed above it, and it is
		/// sized when it is seen again with all of them given a pipe. The loop moves on because
		/// sizing a child gives it a pipe. A child left without one is pushed again on its parent's
		/// next visit.
		/// </summary>
		private void DimensioniereFließwege(IEnumerable<IAbwasserFließweg> abwasserFließwege,
			IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
			AbwasserDimensioningOptions abwasserTeilstreckenOptionen,
			TeilstreckenGefälleOptionErmittlungsRegel
				teilstreckenGefälleErmittlungsRegel,
			SollFüllungsGradOptionErmittlungsRegel
				sollFüllungsGradErmittlungsRegel,
			RohrOptions rohrOptions,
			ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
		{
			var filteredRohre = rohrOptions.RohrfolgeErmittler;

			var mindestFließgeschwindigkeitsOptionErmittlungsRegel =
				new MindestFließgeschwindigkeitsOptionErmittlungsRegel(
					abwasserTeilstreckenOptionen.AbwasserTeilstreckenOptionen);

			var stack = new Stack<AbwasserTeilstrecke>();

			// The first section of each path is a starting point. Distinct pushes a section shared
			// by several paths only once.
			foreach (var teilstreckeEndFließweg in abwasserFließwege
				         .Select(fw => fw.Teilstrecken.First()).Distinct().ToArray())
				stack.Push(teilstreckeEndFließweg);

			while (stack.Any())
			{
				var teilstrecke = stack.Peek();

				var eingehendeAbwasserSammelTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken
					.Where(ts => ts.Medium.IstAbwasserSammelMedium())
					.Cast<AbwasserTeilstrecke>()
					.ToArray();

				// Pressure pipes are looked through, so a section waits for the sections that feed
				// the pressure pipe rather than for the pressure pipe itself.
				var nichtDefinierteEingehendeTeilstrecken = GetEingehendeNichtDruckleitungsTeilstrecken(teilstrecke)
					.Where(ts =>
						ts.Rohr is null)
					.ToArray();

				// A section with no incoming collection sections is an upstream end and is sized
				// without a reference pipe.
				if (!eingehendeAbwasserSammelTeilstrecken.Any())
				{
					DimensioniereTeilstrecke(teilstrecke, null, verfügbareRohre,
						teilstreckenGefälleErmittlungsRegel,
						sollFüllungsGradErmittlungsRegel,
						mindestFließgeschwindigkeitsOptionErmittlungsRegel,
						filteredRohre,
						superTubeRohrfolgenErkennung
					);
					stack.Pop();
				}
				else if (nichtDefinierteEingehendeTeilstrecken.Any())
				{
					foreach (var eingehendeTs in nichtDefinierteEingehendeTeilstrecken)
						stack.Push(eingehendeTs);
				}
				else
				{
					// Every incoming non-pressure section has a pipe here. Keep the largest one so
					// the downstream section can be checked against it. If there is none, the
					// section is sized with no upstream pipe.
					var eingehendeNichtDruckleitungsTeilstrecken =
						GetEingehendeNichtDruckleitungsTeilstrecken(teilstrecke).ToArray();
					// All entries have a pipe at this point, since none was left in the undefined
					// list. The first one is the starting value, and any later one that
					// IstRohrKleiner reports as larger replaces it.
					var größtesEingehendesRohr =
						eingehendeNichtDruckleitungsTeilstrecken.FirstOrDefault()?.Rohr;

					foreach (var eingehendeTs in eingehendeNichtDruckleitungsTeilstrecken.Skip(1))
						if (größtesEingehendesRohr.IstRohrKleiner(eingehendeTs.Rohr))
							größtesEingehendesRohr = eingehendeTs.Rohr;

					DimensioniereTeilstrecke(teilstrecke,
						größtesEingehendesRohr,
						verfügbareRohre,
						teilstreckenGefälleErmittlungsRegel,
						sollFüllungsGradErmittlungsRegel,
						mindestFließgeschwindigkeitsOptionErmittlungsRegel,
						filteredRohre,
						superTubeRohrfolgenErkennung);
					stack.Pop();
				}
			}
		}


		/// <summary>
		/// Collects the incoming collection sections and replaces each pressure pipe, recursively,
		/// by its own incoming ones. For example, if A is fed by pressure pipe P, and P by B and C,
		/// the result for A is B and C.
		/// </summary>
		private IEnumerable<AbwasserTeilstrecke> GetEingehendeNichtDruckleitungsTeilstrecken(
			AbwasserTeilstrecke teilstrecke)
		{
			var list = new List<AbwasserTeilstrecke>();

			foreach (var eingehendeTs in teilstrecke.AuslegungsFall.EingehendeTeilstrecken
				         .Where(ts => ts.Medium.IstAbwasserSammelMedium())
				         .Cast<AbwasserTeilstrecke>()
				         .ToArray())
			{
				if (eingehendeTs.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Druckrohr)
				{
					list.Add(eingehendeTs);
				}
				else
				{
					var druckleitungsEingeheden = GetEingehendeNichtDruckleitungsTeilstrecken(eingehendeTs);

					list.AddRange(druckleitungsEingeheden);
				}
			}

			return list;
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException when a section has no entry in the
		/// available pipes. A missing or unknown type goes to default and throws.
		/// </summary>
		private void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke,
			IRohr größtesEingehendesRohr,
			IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
			TeilstreckenGefälleOptionErmittlungsRegel
				teilstreckenGefälleOptionErmittlungsRegel,
			SollFüllungsGradOptionErmittlungsRegel
				sollFüllungsGradOptionErmittlungsRegel,
			MindestFließgeschwindigkeitsOptionErmittlungsRegel
				mindestFließgeschwindigkeitsOptionErmittlungsRegel,
			IRohrfolgeErmittler rohrfolgeErmittler,
			ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
		{
			switch (teilstrecke.Merkmale.TeilstreckenTyp?.AsAbwasser())
			{
				// Pressure pipes are left untouched here; they are never pushed as unsized inputs
				// and are skipped when the reference pipe is found.
				case TeilstreckenTyp.Abwasser.Druckrohr:
				{
					break;
				}
				case TeilstreckenTyp.Abwasser.Einzelanschlussleitung:
				{
					// Rain-compatible single connections also get a minimum flow velocity; other
					// single connections are sized with slope and target fill only.
					if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
						_einzelanschlussleitungDimensionierungsStrategie.DimensioniereRegenwasserTeilstrecke(
							teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke],
							teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(
								teilstrecke),
							sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(
								teilstrecke),
							mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(
								teilstrecke)
						);
					else
						_einzelanschlussleitungDimensionierungsStrategie.DimensioniereSchmutzwasserTeilstrecke(
							teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke],
							teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(
								teilstrecke),
							sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(
								teilstrecke));
					break;
				}
				case TeilstreckenTyp.Abwasser.Sammelanschlussleitung:
				{
					// A rain-compatible collective connection is sized like a collection pipe by
					// the shared Hauptlüftung and Sammelleitung case below.
					if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
						goto case TeilstreckenTyp.Abwasser.Hauptlüftung;

					_sammelanschlussleitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke,
						größtesEingehendesRohr,
						verfügbareRohre[teilstrecke],
						teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(
							teilstrecke),
						sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(
							teilstrecke),
						mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(
							teilstrecke));
					break;
				}
				case TeilstreckenTyp.Abwasser.Fallleitung:
				{
					_fallleitungsDimenionierungsStrategie.DimensioniereTeilstrecke(teilstrecke);
					break;
				}
				case TeilstreckenTyp.Abwasser.Hauptlüftung:
				case TeilstreckenTyp.Abwasser.Sammelleitung:
				{
					// The flag is reset before each sizing, so a value left from an earlier run
					// does not carry over.
					teilstrecke.AuslegungsFall.GetAbwasserDaten().Gefälle0WegenSuperTube = false;
					_sammelleitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke,
						größtesEingehendesRohr,
						verfügbareRohre[teilstrecke],
						teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(
							teilstrecke),
						sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(
							teilstrecke),
						mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(
							teilstrecke),
						superTubeRohrfolgenErkennung);
					break;
				}
				case TeilstreckenTyp.Abwasser.Grundleitung:
				case TeilstreckenTyp.Abwasser.Kanal:
				{
					// Unlike the other strategies, this one receives the slope and fill rule
					// objects themselves instead of the values for this section.
					_grundUndKanalLeitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke,
						größtesEingehendesRohr,
						verfügbareRohre[teilstrecke],
						teilstreckenGefälleOptionErmittlungsRegel,
						sollFüllungsGradOptionErmittlungsRegel,
						mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(
							teilstrecke)
					);
					break;
				}
				default:
					throw new Exception("Unbekannter Abwasser-Teilstreckentyp");
			}
		}

		/// <summary>
		/// Adds Qmax and effective flow figures, but only for sections that have a pipe, can have a
		/// slope, and were sized by Prandtl-Colebrook or are pressure-drainage sections. Others
		/// keep their existing values.
		/// </summary>
		private void BestimmeZusätzlicheBerechnungsergebnisse(AbwasserTeilstrecke teilstrecke,
			TeilstreckenGefälleOptionErmittlungsRegel
				teilstreckenGefälleOptionErmittlungsRegel,
			SollFüllungsGradOptionErmittlungsRegel
				sollFüllungsGradErmittlungsRegel)
		{
			if (teilstrecke.Rohr == null)
				return;

			if (TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
			{
				var abwasserTeilstreckenErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();

				var sollFüllungsGrad =
					sollFüllungsGradErmittlungsRegel.GetSollFüllungsGrad(teilstrecke);

				var gefälle = teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke);

				if (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook ||
				    teilstrecke is DruckentwässerungsTeilstrecke)
				{
					// Qmax comes from the inner diameter, the target fill degree and the slope of
					// the section.
					abwasserTeilstreckenErgebnis.ZulässigerAbwasserabflussQmax =
						MaxSchmutzwasserabflussCalculator
							.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(
								teilstrecke.Rohr.Innendurchmesser, sollFüllungsGrad, gefälle);

					// Records which calculation basis produced Qzul, depending on whether the
					// medium is rain-compatible.
					abwasserTeilstreckenErgebnis.QzulBerechnungsgrundlage = teilstrecke.Medium
						.IstRegenwasserKompatiblesMedium()
						? AbwasserGrundlagen.RwQzulNachPrandtlColebrook
						: AbwasserGrundlagen.QzulNachPrandtlColebrook;

					// The effective fill height and velocity are derived from the total flow Qtot
					// in the chosen pipe at the same slope.
					var effektivesAbflussErgebnis = EffektivesAbflussErgebnisCalculator
						.BerechneEffektivesAbflussErgebnis(
							abwasserTeilstreckenErgebnis.GesamtAbwasserAbflussQtot, teilstrecke.Rohr.Innendurchmesser,
							gefälle);

					abwasserTeilstreckenErgebnis.EffektiveFüllHöhe = effektivesAbflussErgebnis.FüllHöhe;
					abwasserTeilstreckenErgebnis.EffektiveStrömungsGeschwindigkeit = effektivesAbflussErgebnis
						.StrömungsGeschwindigkeit;
				}
			}
		}

		/// <summary>
		/// Concat keeps duplicate keys. If two strategies both list a section, the later entry
		/// clears the earlier reason before adding its own. For example, a section in both the
		/// single-connection and the ground-pipe dictionaries ends with the ground-pipe reason.
		/// </summary>
		private void ErzeugeDimensionierungsgründe()
		{
			var gründe = _einzelanschlussleitungDimensionierungsStrategie.DimensionierungsgründeDict
				.Concat(_sammelanschlussleitungDimensionierungsStrategie.DimensionierungsgründeDict)
				.Concat(_sammelleitungDimensionierungsStrategie.DimensionierungsgründeDict)
				.Concat(_fallleitungsDimenionierungsStrategie.DimensionierungsgründeDict)
				.Concat(_grundUndKanalLeitungDimensionierungsStrategie.DimensionierungsgründeDict);

			foreach (var kvp in gründe)
			{
				var teilstrecke = kvp.Key;
				var grund = kvp.Value;

				// Iterative reasons are cleared before the final reason is added, so earlier
				// reasons of that kind do not remain beside it.
				teilstrecke.AuslegungsGründe.ClearIterativeGründe();
				teilstrecke.AuslegungsGründe.AddGrund(grund, true);
			}
		}

		private void ErzeugeFehlermeldungen()
		{
			// Distinct works within each strategy only. The same message from two strategies is
			// added twice, and the fall-pipe messages come before the collection-pipe ones here.
			var fehlerMeldungen = _einzelanschlussleitungDimensionierungsStrategie.MessageExceptionDict.Values
				.Distinct()
				.Concat(_sammelanschlussleitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct())
				.Concat(_fallleitungsDimenionierungsStrategie.MessageExceptionDict.Values.Distinct())
				.Concat(_sammelleitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct())
				.Concat(_grundUndKanalLeitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct());

			foreach (var message in fehlerMeldungen) _messageCollection.Add(message, true);
		}


		/// <summary>
		/// Distinct makes sure that a ventilation section lying on several flow paths is processed
		/// once.
		/// </summary>
		internal static void VergrößereAbwasserLeitungen(IEnumerable<IAbwasserFließweg> abwasserFließwege,
			IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre,
			IMessageCollection messageCollection)
		{
			foreach (var lüftungsTeilstrecke in abwasserFließwege.SelectMany(fw =>
				         fw.Teilstrecken.Where(IstLüftungsTeilstreckenTypMitEinflussAufAbwasserNennweite)).Distinct()
				         .ToArray())
				VergrößereAbwasserLeitungen(lüftungsTeilstrecke, verfügbareAbwasserRohre, messageCollection);
		}

		/// <summary>
		/// True only for rain-compatible sections of type Umgehungslüftung or Umlüftung; every
		/// other section is skipped.
		/// </summary>
		private static bool IstLüftungsTeilstreckenTypMitEinflussAufAbwasserNennweite(Teilstrecke teilstrecke)
		{
			if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
			{
				if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Umgehungslüftung ||
				    teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Umlüftung)
					return true;
			}

			return false;
		}

		private static void VergrößereAbwasserLeitungen(Teilstrecke lüftungsTeilstrecke,
			IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre, IMessageCollection messageCollection)
		{
			// The minimum size is taken from the last returned connection pipe; with none
			// returned, nothing happens.
			var eingehendeLeitungen = lüftungsTeilstrecke
				.TryGetLetzteEinzelOderSammelanschlussLeitungen();

			var sammelanschlussleitung = eingehendeLeitungen.LastOrDefault();

			if (sammelanschlussleitung is not null)
			{
				// For Umlüftung, all returned connection pipes are raised to the incoming fall
				// pipe's size capped at 100. For example, a fall pipe of DN 125 gives 100 and one
				// of DN 90 gives 90.
				if (lüftungsTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Umlüftung)
				{
					var fallleitung = lüftungsTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.FirstOrDefault(ts =>
						ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);

					if (fallleitung is not null)
					{
						var minNennweite = Math.Min(fallleitung.Rohr.Nennweite, 100);

						DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(eingehendeLeitungen,
							minNennweite, AbwasserGrundlagen.UmgehungAbwasserAufweitung, verfügbareAbwasserRohre);
						PrüfeDimensionVonUmgehungsleitungen(eingehendeLeitungen, messageCollection);
					}
					else
					{
						// Without an incoming fall pipe, nothing is enlarged and an error is
						// recorded for the connection pipes.
						messageCollection.Add(new InvalidTeilstreckenException(eingehendeLeitungen,
							DitaTextFactory.AW_UmgehungslueftungOhneFallleitung()), MessageLevel.Error);
					}
				}
				else
				{
					// Otherwise the cap is 70 and taken from the last connection pipe, which is
					// itself left out of the enlargement. For example, DN 100 gives 70 and DN 50
					// gives 50.
					var minNennweite = Math.Min(sammelanschlussleitung.Rohr.Nennweite, 70);

					DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(
						eingehendeLeitungen.Except(new[] { sammelanschlussleitung }),
						minNennweite,
						lüftungsTeilstrecke.Merkmale.TeilstreckenTyp ==
						TeilstreckenTyp.Abwasser.Belüftungsventil
							? AbwasserGrundlagen
								.VentilQtotLetzteSammelOderEinzelanschluss
							: AbwasserGrundlagen
								.UmlüftungLetzteSammelOderEinzelanschluss,
						verfügbareAbwasserRohre);
				}
			}
		}

		/// <summary>
		/// Runs after the enlargement and reports every connection pipe still above DN 100. DN 125
		/// raises an error and DN 100 does not.
		/// </summary>
		private static void PrüfeDimensionVonUmgehungsleitungen(IEnumerable<Teilstrecke> teilstrecken,
			IMessageCollection messageCollection)
		{
			foreach (var teilstrecke in teilstrecken)
			{
				// Each section gets its own logging block, named from the method name and the
				// section id.
				using var umgehungsleitungBlock =
					messageCollection.CreateLoggingBlock(
						$"{nameof(PrüfeDimensionVonUmgehungsleitungen)}{teilstrecke.TeilstreckenId}", false);

				if (teilstrecke.Rohr.Nennweite > 100)
					messageCollection.Add(new InvalidTeilstreckenException(teilstrecke,
						DitaTextFactory.AW_UmgehungsleitungGroesserDN100(teilstrecke.Rohr.Nennweite.ToString())),
						MessageLevel.Error);
			}
		}
	}
}
