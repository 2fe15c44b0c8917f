/*
 * Sizes the drinking-water pipe network of one result, one pressure stage at a time. Root stages
 * are taken first, each stage's successors are sized before the stage itself, and each stage then
 * runs passes until no flow path is returned for another round. Before the passes, the pipe
 * choices per section are filtered once, and the flushing collecting sections are sized and
 * insulated. Each pass sizes the supply paths (repeating while ring updates succeed), insulates,
 * sizes circulation, sets fittings and adapters, and then asks which path to redo. The pass state
 * lives in an IterativeDimensionierungsDaten object, a per-stage ring enlargement table and a pass
 * counter passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	/// <summary>
	/// Drives the iterative sizing for drinking-water results; all actual sizing, insulation,
	/// fitting and logging work is delegated to the injected rules and services, and this class
	/// only fixes their order and repeats it.
	/// </summary>
	internal class TrinkwasserDimensionierungsIterationsService : Hydraulic.Services.Auslegung.IDimensionierungsIterationsService<TrinkwasserOptionen>
	{
		private readonly IMessageCollection _messageCollection;
		private readonly ProgressManager _progressManager;
		private readonly INennweitenBerechnungsService _nennweitenBerechnungsService;
		private readonly RingleitungsFließwegeUpdateService _ringleitungsFließwegeUpdateService;
		private readonly Hydraulic.Services.Auslegung.NennweitenErmittlung.IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;
		private readonly Hydraulic.Services.Auslegung.NennweitenErmittlung.VerzweigungsBauteilAnschlussSituationErmittlungsRegel _verzweigungsBauteilAnschlussSituationErmittlungsRegel;
		private readonly INächsterZuDimensionierenderFließwegErmittlungsService _nächsterFließwegErmittlungsService;
		private readonly InlinerBauteilAuslegungsRegel _inlinerBauteilAuslegungsRegel;
		private readonly Hydraulic.Services.Auslegung.NennweitenErmittlung.INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;
		private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;
		private readonly TeilstreckenAdapterErmittlungsRegel _teilstreckenAdapterErmittlungsRegel;
		private readonly VerfügbareDruckDifferenzErmittlungsRegel _verfügbareDruckDifferenzErmittlungsRegel;
		private readonly IDämmungsBerechnungsService _dämmungsBerechnungsService;
		private readonly IZirkulationsAuslegungIterationsService _zirkulationsAuslegungIterationsService;
		private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;
		private readonly Hydraulic.Services.Auslegung.RohrFilter.IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;
		private readonly PwcAufPwcAbÜbergangÜberprüfungsRegel _pwcAufPwcAbÜbergangÜberprüfungsRegel;
		/// <summary>
		/// A single event object reused for every pass of every stage: its description is set
		/// through the progress manager and its ProgressValue is overwritten before each publish.
		/// </summary>
		private readonly ProgressEvent _progressEvent = new ProgressEvent();

		// for test only
		internal TrinkwasserDimensionierungsIterationsService()
		{
		}

		/// <summary>
		/// Stores the collaborators as given; the class holds no other state besides the reused
		/// progress event, so one instance can size several results one after another.
		/// </summary>
		public TrinkwasserDimensionierungsIterationsService(
			IMessageCollection messageCollection,
			ProgressManager progressManager,
			IAuslegungsLoggerFactory auslegungsLoggerFactory,
			Hydraulic.Services.Auslegung.RohrFilter.IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel,
			PwcAufPwcAbÜbergangÜberprüfungsRegel pwcAufPwcAbÜbergangÜberprüfungsRegel,
			INennweitenBerechnungsService nennweitenBerechnungsService,
			RingleitungsFließwegeUpdateService ringleitungsFließwegeUpdateService,
			IDämmungsBerechnungsService dämmungsBerechnungsService,
			IZirkulationsAuslegungIterationsService zirkulationsAuslegungIterationsService,
			Hydraulic.Services.Auslegung.NennweitenErmittlung.IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
			Hydraulic.Services.Auslegung.NennweitenErmittlung.VerzweigungsBauteilAnschlussSituationErmittlungsRegel verzweigungsBauteilAnschlussSituationErmittlungsRegel,
			INächsterZuDimensionierenderFließwegErmittlungsService nächsterFließwegErmittlungsService,
			InlinerBauteilAuslegungsRegel inlinerBauteilAuslegungsRegel,
			Hydraulic.Services.Auslegung.NennweitenErmittlung.INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel,
			IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
			TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel,
			VerfügbareDruckDifferenzErmittlungsRegel verfügbareDruckDifferenzErmittlungsRegel)
		{
			_messageCollection = messageCollection;
			_progressManager = progressManager;
			_auslegungsLoggerFactory = auslegungsLoggerFactory;
			_verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
			_pwcAufPwcAbÜbergangÜberprüfungsRegel = pwcAufPwcAbÜbergangÜberprüfungsRegel;
			_nennweitenBerechnungsService = nennweitenBerechnungsService;
			_ringleitungsFließwegeUpdateService = ringleitungsFließwegeUpdateService;
			_dämmungsBerechnungsService = dämmungsBerechnungsService;
			_zirkulationsAuslegungIterationsService = zirkulationsAuslegungIterationsService;
			_verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
			_verzweigungsBauteilAnschlussSituationErmittlungsRegel = verzweigungsBauteilAnschlussSituationErmittlungsRegel;
			_nächsterFließwegErmittlungsService = nächsterFließwegErmittlungsService;
			_inlinerBauteilAuslegungsRegel = inlinerBauteilAuslegungsRegel;
			_nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
			_bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
			_teilstreckenAdapterErmittlungsRegel = teilstreckenAdapterErmittlungsRegel;
			_verfügbareDruckDifferenzErmittlungsRegel = verfügbareDruckDifferenzErmittlungsRegel;
		}

		/// <summary>
		/// Only a TrinkwasserAuslegungsErgebnis is accepted; the direct cast throws
		/// InvalidCastException for any other result type. Sorting of paths and sections happens
		/// once, after every stage has been sized.
		/// </summary>
		public void BerechneAuslegung(Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen berechnungsOptions, RohrOptions rohrOptions)
		{
			var trinkwasserAuslegungsErgebnis = (TrinkwasserAuslegungsErgebnis)auslegungsErgebnis;

			using (_messageCollection.CreateLoggingBlock(nameof(BerechneAuslegung), false))
			{
				DimensioniereDruckstufen(trinkwasserAuslegungsErgebnis, berechnungsOptions, rohrOptions);
				// The sort step is announced before it runs, so the progress display shows it
				// while it works.
				_progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserDimensionierungsIterationsService_Fließwege_und_Teilstrecken_sortieren));
				trinkwasserAuslegungsErgebnis.SortiereFließwegeUndTeilstrecken();
			}
		}

		private void DimensioniereDruckstufen(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen dimensioningOptions, RohrOptions rohrOptions)
		{
			var totalValue = (int)Math.Ceiling(Math.Log10(auslegungsErgebnis.Fließwege.Count() + 2) * 1000d);
			_progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserDimensionierungsIterationsService_Nennweiten_ermitteln, totalValue));
			var bereitsBerechneteFließwege = 0;
			// Only stages without predecessors start a walk; every other stage is reached through
			// Nachfolger recursion, so each stage is sized through its root.
			foreach (var druckstufe in auslegungsErgebnis.Druckstufen.Where(ds => !ds.Vorgänger.Any()))
			{
				// The counter is shared by reference across all root walks, so progress keeps
				// rising from one stage to the next.
				DimensioniereDruckstufe(druckstufe, dimensioningOptions, rohrOptions, ref bereitsBerechneteFließwege);
			}
		}

		/// <summary>
		/// Depth-first post-order: all successors, and their successors, are fully sized before
		/// this stage runs its own passes.
		/// </summary>
		internal void DimensioniereDruckstufe(IDruckstufe druckstufe, TrinkwasserOptionen dimensioningOptions, RohrOptions rohrOptions, ref int bereitsBerechneteFließwege)
		{
			foreach (var nachfolger in druckstufe.Nachfolger)
			{
				// Sizing the successor first makes its first supply section's pipe known before
				// the upstream stage is sized.
				DimensioniereDruckstufe(nachfolger, dimensioningOptions, rohrOptions, ref bereitsBerechneteFließwege);

				// für Druckregulierungsbauteile minimale Nennweite an die Rohranschlüsse melden
				var nennweite = nachfolger.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().First().Teilstrecken.First().Rohr.Nennweite;
				// Requires the successor to have at least one IPwcPwhEntnahmeFließweg with at
				// least one section, or First() throws, and requires its start component to be an
				// IRohrnetzBauteil, or the cast throws.
				if (((IRohrnetzBauteil)nachfolger.StartBauteil).HauptBauteil is Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung.DruckRegulierungsEinheit druckRegulierungsEinheit)
				{
					druckRegulierungsEinheit.Verbraucher.BerechneteMindestNennweite = nennweite;
				}
			}

			// Runs only after the successor loop, so any minimum nominal size reported to a
			// pressure-regulating unit's consumer is already set when this stage is sized.
			BerechneAuslegungBisFließdruckOk(druckstufe, dimensioningOptions, rohrOptions, dimensioningOptions.TeilstreckenTypSpezifischeOptionen, dimensioningOptions.VolumenstromBerechnungsOptionen.NutzungsArtenFaktor, ref bereitsBerechneteFließwege);
		}

		/// <summary>
		/// Prepares the stage once (pipe filter, flushing sections, corrections, insulation) and
		/// then repeats passes until BerechneAuslegungIterativerTeil returns no path. The shared
		/// counter grows by this stage's path count only after the loop ends.
		/// </summary>
		internal virtual void BerechneAuslegungBisFließdruckOk(IDruckstufe druckstufe, TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions,
			TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, Verhältnis nutzungsArtenFaktor, ref int bereitsBerechneteFließwege)
		{
			// Also fixes fließwegeAnzahl before any pass. This matters because the passes replace
			// the stage's path list through sorting.
			var fluidFließwege = druckstufe.Fließwege.OfType<IFluidFließweg>().ToList();
			var fließwegeAnzahl = fluidFließwege.Count;

			// alles Ausschließen, was Ringleitungs-relevant sein könnte
			IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre = ErmittleVerfügbareTeilstreckenRohre(rohrOptions.RohrfolgeErmittler, druckstufe, trinkwasserOptionen, fluidFließwege);

			// The connection situations for all sections of the flushing paths are set for
			// flushing flow before the pipes are placed. Only the collecting sections then receive
			// pipes.
			var spülAnlagenFließwege = druckstufe.Fließwege.OfType<ISpülAnlagenFließweg>().ToArray();
			var spülFließwegTeilstrecken = spülAnlagenFließwege.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();
			_verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(spülFließwegTeilstrecken, BetriebsFall.Spülung);
			var spülTeilstrecken = spülAnlagenFließwege.SelectMany(fw => fw.SammelTeilstrecken).Distinct().ToArray();
			// Relies on every collecting section having exactly one pipe in the map;
			// ErmittleVerfügbareTeilstreckenRohre stores single-element arrays for them.
			DimensioniereSpülTeilstrecken(rohrOptions, spülTeilstrecken, verfügbareTeilstreckenRohre);

			// Runs after the flushing pipes are set and before insulation, so the insulation sees
			// the corrected sizes.
			_pwcAufPwcAbÜbergangÜberprüfungsRegel.KorrigiereNennweitenVergrößerungen(spülAnlagenFließwege, verfügbareTeilstreckenRohre, trinkwasserOptionen);

			// Dämmungsberechnung
			_dämmungsBerechnungsService.BerechneDämmung(spülTeilstrecken, teilstreckenTypSpezifischeOptionen);

			// Lives across all passes of this stage: it carries the next path to redo, the
			// iteration counter used in log names, reserved and recorded pressure losses, and the
			// last successful result.
			var dimensionierungsDaten = new IterativeDimensionierungsDaten
			{
				Druckstufe = druckstufe,
			};
			// Counts passes including the extra ones started by ring updates, which increment it
			// through the ref parameters. IterationsZähler counts only the rounds of this loop.
			var durchgangsZähler = 0;
			// Created once per stage and kept across passes, so a ring's enlargement count is
			// remembered for the whole stage.
			var ringNennweitenVergrößerungen = new Dictionary<Ringleitung, int>();
			do
			{
				durchgangsZähler++;
				_progressManager.MerkeDruckstufeUndDurchgangsZähler(druckstufe, durchgangsZähler);
				_progressManager.UpdateDimensionierungsDescription(_progressEvent, Resources.DimensionierbareFließwegeErmittlungsRegel_Nennweiten_ermitteln, Resources.TrinkwasserDimensionierungsIterationsService_Initialisierung);
				dimensionierungsDaten.NächsterZuDimensionierenderFließweg = BerechneAuslegungIterativerTeil(
					druckstufe, verfügbareTeilstreckenRohre, dimensionierungsDaten, trinkwasserOptionen, rohrOptions,
					teilstreckenTypSpezifischeOptionen, nutzungsArtenFaktor, ringNennweitenVergrößerungen, ref durchgangsZähler);
				// Rebuilt after each pass because the topological sort replaces the stage's path
				// list; IndexOf must search the current list.
				fluidFließwege = druckstufe.Fließwege.OfType<IFluidFließweg>().ToList();

				// When no path is left, the index becomes the path count, so progress reaches the
				// stage's end. Example: 10 paths, nothing done before, gives log10(10 + 0 + 2) ×
				// 1000 = 1080.
				var fließwegeId = dimensionierungsDaten.NächsterZuDimensionierenderFließweg != null
					? fluidFließwege.IndexOf(dimensionierungsDaten.NächsterZuDimensionierenderFließweg)
					: fluidFließwege.Count;

				// Example: next path at index 9 with 0 paths done earlier gives ceil(log10(11) ×
				// 1000) = 1042.
				_progressEvent.ProgressValue = (int)Math.Ceiling(Math.Log10(fließwegeId + bereitsBerechneteFließwege + 2) * 1000d);
				_progressManager.PublishProgress(_progressEvent);
				dimensionierungsDaten.IterationsZähler++;
			} while (dimensionierungsDaten.NächsterZuDimensionierenderFließweg != null);

			// Uses the count taken before the loop, not the count of the rebuilt list.
			bereitsBerechneteFließwege += fließwegeAnzahl;
		}

		/// <summary>
		/// Builds the pipe choices per section in three steps. First, the filter rule runs over the
		/// supply paths. Second, ring sections missing from its result get only their current pipe.
		/// Third, each flushing collecting section gets one pipe picked by flow velocity for
		/// flushing water. All output goes into one log block named after the stage number.
		/// </summary>
		private IDictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareTeilstreckenRohre(IRohrfolgeErmittler rohrfolgeErmittler,
			IDruckstufe druckstufe, TrinkwasserOptionen trinkwasserOptionen, List<IFluidFließweg> fließwege)
		{
			IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre;
			using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"RohrFilter-DS{druckstufe.Nummer}.txt"))
			{
				verfügbareTeilstreckenRohre = _verfügbareTeilstreckenRohreErmittlungsRegel.ErmittleVerfügbareRohre(rohrfolgeErmittler, fließwege.OfType<IPwcPwhEntnahmeFließweg>(), Wasser.Fluid,
					null, new TrinkwasserRohrFilterArgs(trinkwasserOptionen));

				// The query is turned into an array before the dictionary is changed. A ring
				// section already chosen by the filter keeps its filtered choices.
				foreach (var ts in druckstufe.Ringleitungen.SelectMany(r => r.AlleTeilstrecken).Where(ts => !verfügbareTeilstreckenRohre.ContainsKey(ts)).ToArray())
				{
					// A single-element array pins the section to the pipe it already has, so
					// supply sizing cannot pick another size for it.
					verfügbareTeilstreckenRohre.Add(ts, [((Hydraulic.Teilstrecken.Teilstrecke)ts).Rohr]);
				}

				// Enumerable.Reverse yields each path's collecting sections from last to first
				// without changing the path's own collection.
				var spülTeilstrecken = fließwege.OfType<ISpülAnlagenFließweg>().Select(fw => Enumerable.Reverse(fw.SammelTeilstrecken)).ToArray();

				foreach (var kvp in _verfügbareTeilstreckenRohreErmittlungsRegel.ErmittleRohreNachFließgeschwindigkeit(rohrfolgeErmittler,
					spülTeilstrecken, Wasser.Fluid, Medium.Spüllauf,
					new TrinkwasserRohrFilterArgs(trinkwasserOptionen)))
				{
					// Overwrites any earlier entry, so a flushing section that also appeared in
					// the supply filter ends with only the velocity-chosen pipe; this is what lets
					// Single() succeed later.
					verfügbareTeilstreckenRohre[kvp.Key] = [kvp.Value];
				}
			}

			return verfügbareTeilstreckenRohre;
		}

		/// <summary>
		/// One pass: supply paths first (with ring updates), then insulation, circulation, fittings
		/// and the check for a path to redo. The result becomes the loop condition in
		/// BerechneAuslegungBisFließdruckOk.
		/// </summary>
		internal IFluidFließweg BerechneAuslegungIterativerTeil(IDruckstufe druckstufe, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IterativeDimensionierungsDaten dimensionierungsDaten,
			TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, Verhältnis nutzungsArtenFaktor,
			IDictionary<Ringleitung, int> ringNennweitenVergrößerungen, ref int durchgangsZähler)
		{
			IFluidFließweg nächsterÜberprüfterFließweg;
			// Read once per pass and handed down to every ring update in it.
			var maxHydrantenTypS = trinkwasserOptionen.HydrantenOptionen.TypS.AnzahlGrößteVerbraucher;
			var maxHydrantenTypF = trinkwasserOptionen.HydrantenOptionen.TypF.AnzahlGrößteVerbraucher;
			// One log file per stage and iteration. The catch sits inside this block, so an error
			// is written to this pass's log before the block closes and the exception is rethrown
			// unchanged.
			using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"Nennweiten-DS{druckstufe.Nummer}-{dimensionierungsDaten.IterationsZähler}.txt"))
			{
				try
				{
					// Versorgungsleitungsnennweiten ermitteln
					DimensioniereEntnahmeFließwege(druckstufe, verfügbareTeilstreckenRohre, dimensionierungsDaten, trinkwasserOptionen, rohrOptions, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF, ringNennweitenVergrößerungen, ref durchgangsZähler);
					nächsterÜberprüfterFließweg = DimensioniereRestlicheFließwege(druckstufe, dimensionierungsDaten, trinkwasserOptionen, rohrOptions, verfügbareTeilstreckenRohre,
						teilstreckenTypSpezifischeOptionen, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF, ringNennweitenVergrößerungen, ref durchgangsZähler);
				}
				catch (Exception ex)
				{
					_auslegungsLoggerFactory.GetCurrentLogger().WriteLine("* Error: " + ex.Message);
					throw;
				}
			}

			return nächsterÜberprüfterFließweg;
		}

		/// <summary>
		/// Clears the inline fitting products from the previous pass, empties the dimensionability
		/// data and then repeats the supply sizing. Each round sorts the paths, sets withdrawal
		/// connection situations, stores the ring details and computes nominal sizes. A new round
		/// starts only when the ring update reports success, so every successful ring change
		/// resizes the branch lines.
		/// </summary>
		private void DimensioniereEntnahmeFließwege(IDruckstufe druckstufe, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
			IterativeDimensionierungsDaten dimensionierungsDaten, TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions,
			Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF, IDictionary<Ringleitung, int> ringNennweitenVergrößerungen, ref int durchgangsZähler)
		{
			ClearArtikelVonNachträglichAusgelegtenBauteilen(druckstufe);
			dimensionierungsDaten.DimensionierbarkeitsDaten.Clear();
			bool ringleitungsDimensionierungErfolgreich;
			do
			{
				// Reset each round so that a value left from an earlier round cannot survive into
				// the sizing that follows.
				dimensionierungsDaten.NächsterZuDimensionierenderFließweg = null;
				// The gradient sort uses the losses reserved in earlier passes. The topological
				// sort runs after it and replaces the stage's list, so the topological grouping is
				// the order the sizing sees.
				druckstufe.SortiereFließwegeNachDruckGefälle(dimensionierungsDaten.ReservierteDruckverluste);
				SortiereFließwegeNachTopologie(druckstufe);
				_verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(druckstufe.Teilstrecken, BetriebsFall.Entnahme);
				// Recorded after sorting and connection situations, right before the nominal sizes
				// are computed and the rings are updated from them.
				_ringleitungsFließwegeUpdateService.MerkeRingleitungsDetails(druckstufe);
				using (_messageCollection.CreateLoggingBlock("EntnahmeNennweiten" + druckstufe.Nummer, false))
				{
					var versorgungsleitungsfließwege = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray();
					_nennweitenBerechnungsService.BerechneNennweiten(versorgungsleitungsfließwege, verfügbareTeilstreckenRohre, dimensionierungsDaten,
						rohrOptions, trinkwasserOptionen.TrinkwasserDimensionierungsOptionen);
				}

				ringleitungsDimensionierungErfolgreich = UpdateRingleitungen(druckstufe, verfügbareTeilstreckenRohre, dimensionierungsDaten, trinkwasserOptionen, rohrOptions, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF, ringNennweitenVergrößerungen, ref durchgangsZähler);
			} while (ringleitungsDimensionierungErfolgreich);
		}

		private bool UpdateRingleitungen(IDruckstufe druckstufe, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IterativeDimensionierungsDaten dimensionierungsDaten,
			TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions,
			Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF, IDictionary<Ringleitung, int> ringNennweitenVergrößerungen, ref int durchgangsZähler)
		{
			var ringleitungsDimensionierungErfolgreich = _ringleitungsFließwegeUpdateService.UpdateRingleitungsFließwege(rohrOptions, druckstufe, trinkwasserOptionen, verfügbareTeilstreckenRohre, dimensionierungsDaten, durchgangsZähler, nutzungsArtenFaktor, ringNennweitenVergrößerungen, null, maxHydrantenTypS, maxHydrantenTypF);
			if (ringleitungsDimensionierungErfolgreich)
			{
				// erneutes Dimensionieren der Stichleitungen, bezugnehmend auf die neuen Ringleitungsfließwege
				dimensionierungsDaten.NächsterZuDimensionierenderFließweg = null;
				durchgangsZähler++;
				_progressManager.MerkeDruckstufeUndDurchgangsZähler(druckstufe, durchgangsZähler);
			}

			return ringleitungsDimensionierungErfolgreich;
		}

		/// <summary>
		/// Only inline fitting products are cleared here. Branch fittings, adapters and reducers
		/// are set again by DimensioniereNachträglichAuszulegendeBauteile at the end of each pass.
		/// </summary>
		private void ClearArtikelVonNachträglichAusgelegtenBauteilen(IDruckstufe druckstufe)
		{
			var transportTeilstrecken = druckstufe.Teilstrecken.ToArray();
			_inlinerBauteilAuslegungsRegel.ClearFormStückProdukte(transportTeilstrecken);
		}

		/// <summary>
		/// Runs after the supply sizing of a pass. It insulates supply and ring sections, sets
		/// connection situations for heating, circulation and withdrawal, sizes circulation, places
		/// fittings, and measures the losses they added. It then recomputes the available pressure
		/// differences and returns the path to redo, or a ring-enlargement restart, or null when
		/// the stage is done.
		/// </summary>
		private IFluidFließweg DimensioniereRestlicheFließwege(IDruckstufe druckstufe, IterativeDimensionierungsDaten dimensionierungsDaten,
			TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
			TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
			Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF, IDictionary<Ringleitung, int> ringNennweitenVergrößerungen, ref int durchgangsZähler)
		{
			using (_messageCollection.CreateLoggingBlock("ZirkulationsNennweiten" + druckstufe.Nummer, false))
			{
				var versorgungsleitungsfließwege = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray();
				// Distinct keeps a section shared by a supply path and a ring from being insulated
				// twice.
				var misch = versorgungsleitungsfließwege.SelectMany(fw => fw.Teilstrecken).Concat(druckstufe.Ringleitungen.SelectMany(r => r.AlleTeilstrecken)).Distinct().ToArray();
				_dämmungsBerechnungsService.BerechneDämmung(misch, teilstreckenTypSpezifischeOptionen);

				var transportTeilstrecken = druckstufe.Teilstrecken.ToArray();
				_verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(transportTeilstrecken, BetriebsFall.ThermischeDesinfektion);
				_verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(transportTeilstrecken, BetriebsFall.PwhZirkulation);
				_verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(transportTeilstrecken, BetriebsFall.Entnahme);

				using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"NennweitenZirkulation-DS{druckstufe.Nummer}-{dimensionierungsDaten.IterationsZähler}.txt"))
				{
					_zirkulationsAuslegungIterationsService.BerechneZirkulationsAuslegungIterativerTeil(druckstufe, dimensionierungsDaten, rohrOptions, teilstreckenTypSpezifischeOptionen, nutzungsArtenFaktor,
						trinkwasserOptionen);
				}

				_progressManager.UpdateDimensionierungsDescription(_progressEvent, Resources.DimensionierbareFließwegeErmittlungsRegel_Nennweiten_ermitteln, Resources.TrinkwasserDimensionierungsIterationsService_Ergebnis_prüfen);
				// The A and B logs bracket the fitting and adapter step, so comparing them shows
				// the losses that step added to each path.
				using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"FließwegDruckverluste-DS{druckstufe.Nummer}-{dimensionierungsDaten.IterationsZähler}-A.txt"))
				{
					_auslegungsLoggerFactory.GetCurrentLogger().LoggeFließwegDruckverluste(druckstufe.Fließwege);
				}

				DimensioniereNachträglichAuszulegendeBauteile(druckstufe, rohrOptions.RohrfolgeErmittler);

				using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"FließwegDruckverluste-DS{druckstufe.Nummer}-{dimensionierungsDaten.IterationsZähler}-B.txt"))
				{
					_auslegungsLoggerFactory.GetCurrentLogger().LoggeFließwegDruckverluste(druckstufe.Fließwege);
				}

				// Each stage path must be an IFluidFließweg, or the cast throws. The value is the
				// component loss now minus the loss recorded during sizing. Example: 1200 now and
				// 900 recorded give 300 added by fittings; with no recorded value the entry is
				// zero.
				var fließwegDruckverlustAlt = druckstufe.Fließwege.ToDictionary(fließweg => (IFluidFließweg)fließweg, fließweg => GetDruckverlustVonNachträglichAusgelegtenBauteilen(fließweg, dimensionierungsDaten.DruckverlusteWährendDimensionierung));
				// Stores the old values first, because the next call overwrites
				// VerfügbareRohrreibungsDruckdifferenz on each path.
				var verfügbarAlt = versorgungsleitungsfließwege.ToDictionary(fw => fw, fw => fw.VerfügbareRohrreibungsDruckdifferenz);
				_verfügbareDruckDifferenzErmittlungsRegel.BestimmeVerfügbareRohrreibungsDruckDifferenz(versorgungsleitungsfließwege);
				// Only paths whose available difference went down are touched. Example: 500 before
				// and 450 after sets that path's entry to zero.
				foreach (var fw in versorgungsleitungsfließwege.Where(fw => fw.VerfügbareRohrreibungsDruckdifferenz < verfügbarAlt[fw]).ToArray())
				{
					// hiermit wird sichergestellt, dass der Durchgang als fehlerhaft erkannt wird
					fließwegDruckverlustAlt[fw] = DruckVerlust.Zero;
				}

				var nächsterÜberprüfterFließweg = BestimmeNächstenZuDimensionierendenFließweg(druckstufe.Nummer, dimensionierungsDaten, trinkwasserOptionen.TrinkwasserDimensionierungsOptionen, fließwegDruckverlustAlt, verfügbareTeilstreckenRohre, trinkwasserOptionen);

				// The ring fallback is tried only when the regular check finds nothing to redo.
				if (nächsterÜberprüfterFließweg == null)
				{
					nächsterÜberprüfterFließweg = TryGetNächstenZuDimensionierendenFließwegWegenRingVergrößerung(druckstufe, dimensionierungsDaten, trinkwasserOptionen, rohrOptions, verfügbareTeilstreckenRohre, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF, ringNennweitenVergrößerungen, ref durchgangsZähler);
				}

				return nächsterÜberprüfterFließweg;
			}
		}

		/// <summary>
		/// Counts each non-dimensionable ring in the per-stage table. A ring is enlarged only when
		/// its count becomes 1, that is, the first time it is found. If any ring is enlarged, the
		/// pass counter rises, those rings are updated, a log line is written and the first supply
		/// path is returned so another pass follows; otherwise null ends the stage.
		/// </summary>
		private IPwcPwhEntnahmeFließweg TryGetNächstenZuDimensionierendenFließwegWegenRingVergrößerung(IDruckstufe druckstufe, IterativeDimensionierungsDaten dimensionierungsDaten,
			TrinkwasserOptionen trinkwasserOptionen, RohrOptions rohrOptions, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
			Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF, IDictionary<Ringleitung, int> ringNennweitenVergrößerungen, ref int durchgangsZähler)
		{
			var ringleitungen = _ringleitungsFließwegeUpdateService.ErmittleNichtDimensionierbareRinge(druckstufe).ToArray();
			var wiederVorzunehmendeRinge = new List<Ringleitung>();
			foreach (var ring in ringleitungen)
			{

				if (ringNennweitenVergrößerungen.TryGetValue(ring, out var ringNennweitenVergrößerung))
				{
					// A ring already in the table reads 1 here and becomes 2, which matches no
					// case. The table keeps 1, so the ring is never enlarged again within this
					// stage.
					ringNennweitenVergrößerung++;
				}
				else
				{
					ringNennweitenVergrößerung = 1;
				}

				switch (ringNennweitenVergrößerung)
				{
					case <= 1:
						// Stored only in this case, so a ring is listed once, at its first
						// enlargement.
						ringNennweitenVergrößerungen[ring] = ringNennweitenVergrößerung;
						wiederVorzunehmendeRinge.Add(ring);
						break;
				}
			}

			if (wiederVorzunehmendeRinge.Any())
			{
				durchgangsZähler++;
				// Its result is not used here; the restart depends only on whether any ring was
				// listed.
				_ringleitungsFließwegeUpdateService.UpdateRingleitungsFließwege(rohrOptions, druckstufe, trinkwasserOptionen,
					verfügbareTeilstreckenRohre, dimensionierungsDaten, durchgangsZähler,
					nutzungsArtenFaktor, ringNennweitenVergrößerungen, wiederVorzunehmendeRinge, maxHydrantenTypS, maxHydrantenTypF);
				_auslegungsLoggerFactory.GetCurrentLogger().WriteLine("*** Nicht dimensionierbare Fließwege entdeckt. " +
				                                                      $"Neuer Durchgang nach Vergrößerung von {wiederVorzunehmendeRinge.Count} Ringen.");

				// Nachfolgende wohnungsstichleitungen erst in den nächsten Iterationsschritten bearbeiten, um Fehler zu vermeiden
				return druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().FirstOrDefault();
			}

			// Null here makes the stage's do-while loop stop.
			return null;
		}

		/// <summary>
		/// Runs once all pipes of the pass are fixed. It sets branch and inline fitting products,
		/// component connection adapters, adapters that depend on the neighbouring section (over
		/// the flow paths), and reducers between sections, all from the same pipe sequence finder.
		/// </summary>
		private void DimensioniereNachträglichAuszulegendeBauteile(IDruckstufe druckstufe, IRohrfolgeErmittler rohrfolgeErmittler)
		{
			var transportTeilstrecken = druckstufe.Teilstrecken.ToArray();
			_verzweigungsBauteilAuslegungsRegel.SetzeFormStückProdukte(rohrfolgeErmittler, transportTeilstrecken);
			_inlinerBauteilAuslegungsRegel.SetzeFormStückProdukte(rohrfolgeErmittler, transportTeilstrecken);
			_bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, transportTeilstrecken);
			_bauteilAdapterErmittlungsRegel.SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(rohrfolgeErmittler, druckstufe.Fließwege);
			_teilstreckenAdapterErmittlungsRegel.SetzeTeilstreckenReduzierStücke(rohrfolgeErmittler, transportTeilstrecken);
		}

		/// <summary>
		/// Gives the loss added since sizing recorded a value for the path. A missing entry and a
		/// null entry both give zero, so such paths show no added loss.
		/// </summary>
		private DruckVerlust GetDruckverlustVonNachträglichAusgelegtenBauteilen(IFluidFließweg fließweg, IDictionary<IFluidFließweg, DruckVerlust?> fließwegDruckverlustAlt)
		{
			if (!fließwegDruckverlustAlt.TryGetValue(fließweg, out var druckverlustAlt))
			{
				return DruckVerlust.Zero;
			}

			if (druckverlustAlt == null)
			{
				return DruckVerlust.Zero;
			}

			return fließweg.GetBauteileDruckverlust() - (DruckVerlust)druckverlustAlt;
		}

		/// <summary>
		/// Walks the sections in the order given and passes each one's predecessor, so components
		/// that depend on nominal size see the previous section; the first section gets null.
		/// Single() throws unless exactly one pipe is listed for the section.
		/// </summary>
		private void DimensioniereSpülTeilstrecken(RohrOptions rohrOptions, IEnumerable<TrinkwasserTeilstrecke> spülTeilstrecken, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
		{
			TrinkwasserTeilstrecke? vorgängerTeilstrecke = null;
			foreach (var teilstrecke in spülTeilstrecken)
			{
				_nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, teilstrecke, verfügbareTeilstreckenRohre[teilstrecke].Single(), vorgängerTeilstrecke, null);
				vorgängerTeilstrecke = teilstrecke;
			}
		}

		/// <summary>
		/// Asks the service for the next path, then applies the options. When tee losses are not
		/// considered, any result is dropped and the stage ends after this pass. When a previous
		/// successful result exists, a log line records whether it is being restored or an
		/// optimisation step starts.
		/// </summary>
		private IFluidFließweg BestimmeNächstenZuDimensionierendenFließweg(
			int druckstufenId,
			IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
			TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
			IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen,
			IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
			IImmutableOptions immutableOptions)
		{
			var nächsterZuDimensionierenderFließweg = _nächsterFließwegErmittlungsService.BestimmeNächstenFließweg(iterativeDimensionierungsDaten, druckverlusteVonNachträglichAusgelegtenBauteilen, verfügbareTeilstreckenRohre, immutableOptions);

			if (nächsterZuDimensionierenderFließweg != null)
			{
				if (!trinkwasserDimensionierungsOptionen.DruckVerlusteDurchTstückeBerücksichtigen)
				{
					// not supported
					nächsterZuDimensionierenderFließweg = null;
				}
				else if (iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung != null)
				{
					using (_auslegungsLoggerFactory.CreateLoggingBlock(trinkwasserDimensionierungsOptionen.DimensionierungLoggen, $"Nennweiten-DS{druckstufenId}-{iterativeDimensionierungsDaten.IterationsZähler}-OOO.txt"))
					{
						// Only the log text depends on this flag; the returned path is the same in
						// both branches.
						if (iterativeDimensionierungsDaten.IsRestoreLetzteErfolgreicheDimensionierung)
						{
							_auslegungsLoggerFactory.GetCurrentLogger().WriteLine("Die letzte erfolgreiche Dimensionierung wird als Endergebnis wiederhergestellt.");
						}
						else
						{
							_auslegungsLoggerFactory.GetCurrentLogger().WriteLine("Es folgt ein Dimensionierungs-Optimierungsschritt beginnend ab Fließweg {0}.", nächsterZuDimensionierenderFließweg);
						}
					}
				}
			}

			return nächsterZuDimensionierenderFließweg;
		}

		/// <summary>
		/// Sorts three groups topologically, each on its own: all media except sewage and
		/// construction-site cold water, then construction-site cold water, then sewage. The groups
		/// are joined in that order and replace the stage's path list, so a path of any other
		/// medium is always placed in the first group.
		/// </summary>
		private void SortiereFließwegeNachTopologie(IDruckstufe druckstufe)
		{
			var normaleFließwege = druckstufe.Fließwege.Where(fw => fw.Medium != Medium.Abwasser && fw.Medium != Medium.Trinkwasser_kaltwasserbaustelle).ToList();
			var normaleFließwegeGeordnet = FließwegeAnalysator<ITrinkwasserFließweg>.SortiereFließwegeNachTopologie(normaleFließwege.ToList());

			var baustellenFließwege = druckstufe.Fließwege.Where(fw => fw.Medium == Medium.Trinkwasser_kaltwasserbaustelle).ToList();
			var baustellenFließwegeGeordnet = FließwegeAnalysator<ITrinkwasserFließweg>.SortiereFließwegeNachTopologie(baustellenFließwege);
			var abwasserFließwege = druckstufe.Fließwege.Where(fw => fw.Medium == Medium.Abwasser).ToList();
			var abwasserFließwegeGeordnet = FließwegeAnalysator<ITrinkwasserFließweg>.SortiereFließwegeNachTopologie(abwasserFließwege);
			var zusammengesetzteFließwege = normaleFließwegeGeordnet.Concat(baustellenFließwegeGeordnet).Concat(abwasserFließwegeGeordnet).ToArray();
			// Replaces the whole list, which is why callers that kept an earlier list rebuild it
			// after a pass.
			druckstufe.ErsetzeFließwege(druckstufe.Fließwege, zusammengesetzteFließwege);
		}
	}
}
