/*
 * Keeps a snapshot of each ring main's fitting, article link and four key pipes, so it can later
 * tell which rings a resizing pass really changed. Each selected ring is redimensioned without its
 * pass-through section, and its sections are pinned to their chosen pipes. Flow paths touching
 * changed rings are then rebuilt, and available friction pressure is recomputed for the new ones.
 * The stage's paths are re-sorted, and the pass-through pipe lists are narrowed and checked for
 * steady tapering. MerkeRingleitungsDetails must run before UpdateRingleitungsFließwege or
 * HatSichRingleitungEntscheidendGeändert, because snapshots are read through the dictionary
 * indexer and a missing ring throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Extensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	/// <summary>
	/// Instances hold state between calls: the snapshot dictionary and one reusable progress event,
	/// so a single instance belongs to one sizing run at a time.
	/// </summary>
	class RingleitungsFließwegeUpdateService
	{
	#region Fields

		
		private readonly RingleitungsAuslegungsRegel _ringleitungsAuslegungsRegel;
		private readonly TeilstreckenKettenErkennungsRegel _kettenErkennungsRegel;
		private readonly VerfügbareDruckDifferenzErmittlungsRegel _verfügbareDruckDifferenzErmittlungsRegel;
		private readonly ProgressManager _progressManager;
		private readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;
		/// <summary>
		/// The same event is reinitialized at the start of every update run and then advanced once
		/// per processed ring.
		/// </summary>
		readonly ProgressEvent _progressEvent = new ProgressEvent();
		#endregion

		#region Properties
		/// <summary>
		/// Keyed by ring; an entry is the baseline that the change check and the missing-pipe test
		/// compare against.
		/// </summary>
		private IDictionary<Ringleitung, RingleitungsDetails> RingleitungsDetailsDictionary { get; } = new Dictionary<Ringleitung, RingleitungsDetails>();

		#endregion

		#region Construction

		public RingleitungsFließwegeUpdateService(RingleitungsAuslegungsRegel ringleitungsAuslegungsRegel, 
			TeilstreckenKettenErkennungsRegel kettenErkennungsRegel, VerfügbareDruckDifferenzErmittlungsRegel verfügbareDruckDifferenzErmittlungsRegel,
			IVerfügbareTeilstreckenRohreErmittlungsRegel  verfügbareTeilstreckenRohreErmittlungsRegel,
			ProgressManager progressManager)
		{
			_ringleitungsAuslegungsRegel = ringleitungsAuslegungsRegel;
			_kettenErkennungsRegel = kettenErkennungsRegel;
			_verfügbareDruckDifferenzErmittlungsRegel = verfügbareDruckDifferenzErmittlungsRegel;
			_progressManager = progressManager;
			_verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
		}

		#endregion

		#region Methods

		#region RingleitungsFließwegeUpdate

		/// <summary>
		/// Clearing first drops baselines from any earlier stage, so only rings of this stage
		/// remain comparable afterwards.
		/// </summary>
		public void MerkeRingleitungsDetails(IDruckstufe druckstufe)
		{
			RingleitungsDetailsDictionary.Clear();
			foreach (Ringleitung ringleitung in druckstufe.Ringleitungen)
				MerkeRingleitungsDetails(ringleitung);
		}

		/// <summary>
		/// Merkt die Details der übergebenen Ringleitung zur späteren Änderungsprüfung via <see cref="HatSichRingleitungEntscheidendGeändert"/>
		/// </summary>
		/// <param name="ringleitung">Die Ringeleitung deren Details gemerkt werden sollen</param>
		internal void MerkeRingleitungsDetails(Ringleitung ringleitung)
		{
			// Overwrites an existing entry, so calling it again moves the ring's baseline to its
			// current state.
			RingleitungsDetailsDictionary[ringleitung] = new RingleitungsDetails(ringleitung);
		}

		/// <summary>
		/// Aktualsiert alle Ringleitungsfließwege der übergebenen Druckstufe gemäß den übergebenen ringNennweitenVergrößenungen
		///
		/// <remarks>
		///  Bevor diese Methode aufgerufen wird die RingleitungsDetails für die zu aktualisierenden Ringleitungen gemerkt werden <see cref="MerkeRingleitungsDetails(Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege.IDruckstufe)"/>
		/// </remarks>
		/// </summary>
		/// <param name="druckstufe">Die aktualisierenden Ringleitungsfließwege zu enthalten Ringleitung</param>
		/// <returns>true, wenn Ringleitungsfließwege aktualisiert wurden</returns>
		public bool UpdateRingleitungsFließwege(RohrOptions rohrOptions, IDruckstufe druckstufe,
			TrinkwasserOptionen trinkwasserOptionen,
			IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
			IterativeDimensionierungsDaten dimensionierungsDaten,
			int durchgangsZähler,
			Verhältnis nutzungsArtenFaktor,
			IDictionary<Ringleitung, int> ringNennweitenVergrößerungen,
			IEnumerable<Ringleitung> anzupassendeRinge,			
			int maxHydrantenTypS, int maxHydrantenTypF)
		{

			// Normalizes the explicit ring list: null becomes an empty array and any sequence is
			// materialized once, so it can be enumerated twice below.
			var aktualisierenRinge =((anzupassendeRinge as Ringleitung[]) ?? anzupassendeRinge?.ToArray() ??Array.Empty<Ringleitung>()).ToArray();
			// An explicit non-empty list takes precedence and skips change detection entirely;
			// otherwise only rings whose snapshot differs or lacked pipes are processed.
			var anzunpassendeRinge = aktualisierenRinge.Any() ? aktualisierenRinge : druckstufe.Ringleitungen.Where(HatSichRingleitungEntscheidendGeändert).ToArray();
			
			// With nothing to process the method returns before progress is initialized or any
			// flow path is touched.
			if (!anzunpassendeRinge.Any())
				return false;

			var geänderteRingleitungen = new List<Ringleitung>();
			// The progress total equals the number of rings, matching the one increment per loop
			// pass.
			_progressManager.InitializeProgressEventDimensionierung(_progressEvent, Properties.Resources.RingleitungsFließwegeUpdateService_Ringleitungen_aktualisieren, null,
					anzunpassendeRinge.Length);
			foreach (var ringleitung in anzunpassendeRinge)
			{
				// A ring with no entry in the enlargement map is dimensioned with zero allowed
				// enlargements.
				if (!ringNennweitenVergrößerungen.TryGetValue(ringleitung, out var anzahlNennweitenVergrößerungen))
					anzahlNennweitenVergrößerungen = 0;
				
				bool istRingleitungGeändert = UpdateRingleitungsDimensionierung( rohrOptions, ringleitung,
					trinkwasserOptionen,
					verfügbareTeilstreckenRohre,
					durchgangsZähler,
					nutzungsArtenFaktor, anzahlNennweitenVergrößerungen);

				// A ring counts as changed only if its flow directions flipped or its baseline had
				// missing pipes; changed pipes with unchanged directions alone do not qualify
				// here.
				if (istRingleitungGeändert ||
				    !RingleitungsDetailsDictionary[ringleitung].SindAlleRohreGesetzt)
					geänderteRingleitungen.Add(ringleitung);
				// Clearing after each ring stops minimum pressure losses gathered for one ring
				// from carrying over into the next ring's dimensioning.
				dimensionierungsDaten.MinimaleDruckVerluste.Clear();
				_progressEvent.ProgressValue++;
				_progressManager.PublishProgress(_progressEvent);
				// Cancellation is checked after each ring, so rings already dimensioned keep their
				// new pipes while the flow paths stay unreplaced.
				if (_progressEvent.IsCanceled)
					throw new InvalidUserOperationException(false);
			}

			// Explicitly requested rings are always treated as changed, and the Contains check
			// keeps each ring in the list only once.
			foreach (var ringleitung in aktualisierenRinge)
				if (!geänderteRingleitungen.Contains(ringleitung))
					geänderteRingleitungen.Add(ringleitung);
				
			if (!geänderteRingleitungen.Any())
				return false;

			// Only the newly created flow paths come back, so the pressure difference is
			// recomputed just for them and unchanged paths keep their values.
			var pwcPwhEntnahmeFließwege = ErsetzeRingleitungsFließwege(druckstufe, geänderteRingleitungen, trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden);

			_verfügbareDruckDifferenzErmittlungsRegel.BestimmeVerfügbareRohrreibungsDruckDifferenz(pwcPwhEntnahmeFließwege);

			// Sorting must follow the replacement, because new paths were appended to the stage's
			// path list.
			druckstufe.SortiereFließwegeNachDruckGefälle();

			// Runs after dimensioning, because the narrowing reads each ring's current
			// pass-through pipe and the pinned lists written for its sections.
			PasseVerfügbareRohreFürRingDurchgangsTeilstreckenAn(geänderteRingleitungen, verfügbareTeilstreckenRohre);

			// Read after the replacement, so the tapering check sees old and new entry paths of
			// the whole stage.
			var durchgangsFließwege = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>();

			_verfügbareTeilstreckenRohreErmittlungsRegel.ÜberpüfeAufSteteNennweitenVerjüngung(verfügbareTeilstreckenRohre,
				durchgangsFließwege.Select(fw => fw.Teilstrecken), new TrinkwasserRohrFilterArgs(trinkwasserOptionen));

			return true;
		}




		/// <summary>
		/// Prüft, ob sich die Ringleitung entscheidend geändert hat
		///
		/// <para>Vergleicht hierzu die folgenden Daten (vor und nachher) mit den Daten von <see cref="MerkeRingleitungsDetails(Ringleitung)"/>
		/// - Rohr der DurchgangsTeilstrecke
		/// - Rohr der AbgangsTeilstrecke
		/// - Rohr der ZugangsTeilstrecke
		/// - Rohr der EingangsTeilstrecke (nur bei RingTstück)
		/// - Datanormlink</para>
		///
		/// <remarks>Bevor diese Methode aufgerufen werden kann, muss <see cref="MerkeRingleitungsDetails(Ringleitung)"/> aufgerufen werden</remarks>
		/// </summary>
		/// <param name="ringleitung">Die Ringleitung die zu prüfen ist</param>
		/// <returns>true wenn sich die Ringleitung entscheidend geändert hat</returns>
		internal bool HatSichRingleitungEntscheidendGeändert(Ringleitung ringleitung)
		{
			// A baseline with any missing pipe always reports a change, because the reference
			// comparison cannot be trusted then.
			if (!RingleitungsDetailsDictionary[ringleitung].SindAlleRohreGesetzt)
				return true;
			var aktuelleRingleitungsDetails = new RingleitungsDetails(ringleitung);
			// Builds a fresh snapshot and compares it with the stored one through
			// RingleitungsDetails.Equals.
			return !RingleitungsDetailsDictionary[ringleitung].Equals(aktuelleRingleitungsDetails);
		}

		/// <summary>
		/// Aktualisiert die Ringleitungsdimension
		///
		/// <para>Dimensioniert die Ringleitung ohne Durchgangsteilstrecke.
		/// Setzt die aktuellen Ringleitungsrohre als verfügbare Rohre.</para>
		///
		/// </summary>
		/// <param name="ringleitung">Die zu aktualisierende Ringleitung</param>
		/// <param name="verfügbareTeilstreckenRohre">Die zur Auslegung verfügbaren Rohre</param>
		/// <param name="anzahlNennweitenVergrößerungen">Die Anzahl an Nennweitenvergrößerungen die versucht werden dürfen.</param>			
		/// <returns>true, wenn sich die Fließrichtungen der Ringleitungsteilstrecken geändert haben</returns>
		internal bool UpdateRingleitungsDimensionierung(RohrOptions rohrOptions, Ringleitung ringleitung, TrinkwasserOptionen trinkwasserOptionen,
			IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, int durchgangsZähler, Verhältnis nutzungsArtenFaktor, int anzahlNennweitenVergrößerungen)
		{
			// Directions are captured in section order, so the before and after arrays compare
			// element by element.
			var fließrichtungenVorher = ringleitung.Teilstrecken.Select(ts => ts.AuslegungsFall.Fließrichtung).ToArray();
			_ringleitungsAuslegungsRegel.DimensioniereRingleitungOhneDurchgangsTeilstrecke(rohrOptions, ringleitung, trinkwasserOptionen, durchgangsZähler,
				nutzungsArtenFaktor, anzahlNennweitenVergrößerungen);

			// Each ring section's list is reduced to exactly its chosen pipe, so later steps
			// reading the dictionary see only that size.
			foreach (var ringleitungTeilstrecke in ringleitung.Teilstrecken)
				verfügbareTeilstreckenRohre[ringleitungTeilstrecke] = new[] { ringleitungTeilstrecke.Rohr };

			var fließrichtungenNachher = ringleitung.Teilstrecken.Select(ts => ts.AuslegungsFall.Fließrichtung).ToArray();
			// Only direction changes count; for example, before [vor, vor, rück] and after [vor,
			// rück, rück] returns true even if no pipe changed.
			return !fließrichtungenVorher.SequenceEqual(fließrichtungenNachher);
		}


		/// <summary>
		/// Dimensioniert die Ringleitungen und ersetzt danach die Ringleitungsfließwege 
		/// </summary>
		public void DimensioniereRingleitungenUndAktualisiereFließwege(RohrOptions rohrOptions, IEnumerable<IDruckstufe> druckstufen, Verhältnis nutzungsArtenFaktor, TrinkwasserOptionen imTrinkwasserOptionen)
		{
			// Materialized once because the stages are enumerated twice, for the rings and for the
			// replacement loop.
			var druckstufenArr = druckstufen as IDruckstufe[] ?? druckstufen.ToArray();
			
			var ringleitungen = druckstufenArr.SelectMany(ds => ds.Ringleitungen);
			// All rings of all stages are dimensioned in one call before any flow path is
			// replaced.
			_ringleitungsAuslegungsRegel.DimensioniereRingleitungen(rohrOptions, ringleitungen, nutzungsArtenFaktor, imTrinkwasserOptionen);

			// Every ring of every stage is treated as changed; the returned paths are discarded,
			// so no pressure difference is recomputed here.
			foreach (var druckstufe in druckstufenArr)
				ErsetzeRingleitungsFließwege(druckstufe, druckstufe.Ringleitungen, imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden);
		}


		/// <summary>
		/// Ersetzt die Ringleitungsfließwege der übergebenen Druckstufe
		/// </summary>
		/// <param name="druckstufe">Die Druckstufe dessen Ringleitungsfließwege zu ersetzen sind</param>
		/// <param name="geänderteRingleitungen">Ringleitungen die der Dimensionierung unterzogen wurden.</param>
		internal IEnumerable<IPwcPwhEntnahmeFließweg> ErsetzeRingleitungsFließwege(IDruckstufe druckstufe,  IEnumerable<Ringleitung> geänderteRingleitungen, bool normVolumenströmeVerwenden)
		{
			var teilstreckenKettenIt = _kettenErkennungsRegel.ErkenneVorUndRücklaufTeilstreckenKetten(druckstufe.Teilstrecken, true);
			// Keeps only chains that do not end on a return section, end at a section with a
			// single consumer, and begin at a section with a start component.
			var teilstreckenKetten = teilstreckenKettenIt.Where(tk => !tk.Teilstrecken.Last().IstRücklaufTeilstrecke()).ToArray().Where(tk => tk.Teilstrecken.Last().Einbauteile.OfType<IEinzelVerbraucher>().Any() && tk.Teilstrecken.First().Einbauteile.OfType<IStartBauteil>().Any()).ToArray();
			// Chains are cut at the first path-ending component and duplicates are merged before
			// paths are built.
			var fließwege = ErzeugeDruckstufenFließwege(teilstreckenKetten).ToArray();

			var ringTeilstrecken = geänderteRingleitungen.SelectMany(r =>r.Teilstrecken).ToArray();
			var alleAltenRingFließwege = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().Where(fw =>
				fw.Teilstrecken.Intersect(ringTeilstrecken).Any()).ToArray();  // So wird nicht pauschal nach Kanten gesucht, sondern geschaut ob überhaupt welche an den geänderten Ringleitungen liegen.

			var alleNeuenRingFließwege = fließwege.Where(neu => neu.Teilstrecken.Intersect(ringTeilstrecken).Any()).ToArray();

			// Old and new paths are matched by their sections' ids. Example: old {A,B,C} and
			// {A,E}, new {A,B,C} and {A,D}: only {A,D} is created, {A,E} is removed, and the
			// existing {A,B,C} object stays untouched.
			var zuNutzendeRingFließwege = alleNeuenRingFließwege
				.Where(neu => alleAltenRingFließwege.All(alt => !alt.SindFließwegTeilstreckenIdsGleich(neu)))
				.ToArray();
			var zuÜberspringendeRingFließwege = alleAltenRingFließwege
				.Where(alt => alleNeuenRingFließwege.All(neu => !neu.SindFließwegTeilstreckenIdsGleich(alt)))
				.ToArray();


			var pwcPwhEntnahmeFließwege = zuNutzendeRingFließwege.Select(fw => new PwcPwhEntnahmeFließweg(fw, normVolumenströmeVerwenden)).ToArray();


			// Paths that match in both sets stay in the stage with their earlier results, while
			// only the unmatched old ones are swapped for the new ones.
			druckstufe.ErsetzeFließwege(zuÜberspringendeRingFließwege, pwcPwhEntnahmeFließwege);
			return pwcPwhEntnahmeFließwege;
		}

		/// <summary>
		/// Erzeugt Fließwege aus den Teilstreckenketten.
		///
		/// <para>Die Teilstreckenketten werden auf die Druckstufe begrenzt, gleiche Ketten ergeben nur einen Fließweg.</para>
		/// </summary>
		/// <returns>Die erzeugten Fließwege</returns>
		internal IEnumerable<Fließweg> ErzeugeDruckstufenFließwege(ITeilstreckenKette[] teilstreckenKetten)
		{
			// Insertion order of first occurrence is kept; each new chain is compared against all
			// kept ones, element by element, on the section references.
			var alleKettenTeilstrecken = new List<ITeilstreckenKette>();
			//Begrenzt jede Teilstreckenkette bis zum ersten fließwegbeendenden Bauteil
			foreach (var ausgangsTeilstreckenKette in teilstreckenKetten)
			{
				// Example: a chain [S1, S2, S3] where S2 holds a path-ending component becomes
				// [S1, S2].
				var gekürzteKette = BegrenzeTeilstreckenKetteAufDruckstufe(ausgangsTeilstreckenKette);

				if (alleKettenTeilstrecken.Any(k => k.Teilstrecken.SequenceEqual(gekürzteKette.Teilstrecken))) continue; // Wenn sie gleich sind, muss die gleiche Kette nur einmal vorkommen.
				alleKettenTeilstrecken.Add(gekürzteKette);
			}
			// The projection is deferred, so each enumeration creates new Fließweg objects; the
			// caller materializes it once.
			return  alleKettenTeilstrecken.Select(teilstreckenKette => new Fließweg(teilstreckenKette.Teilstrecken));
		}

		private ITeilstreckenKette BegrenzeTeilstreckenKetteAufDruckstufe(ITeilstreckenKette teilstreckenKette)
		{
			var druckstufenteilstreckenKettenTeilstrecken = new List<Teilstrecke>();
			foreach (var teilstrecke in teilstreckenKette.Teilstrecken)
			{
				druckstufenteilstreckenKettenTeilstrecken.Add(teilstrecke);
				// The section holding the ending component is still included before the chain is
				// cut.
				if (teilstrecke.Einbauteile.OfType<IFließwegBeendendesBauteil>().Any())
					return new TeilstreckenKette(druckstufenteilstreckenKettenTeilstrecken);
			}

			// With no ending component, the original chain instance is returned unchanged.
			return teilstreckenKette; //Sollte nicht erreicht werden
		}




		/// <summary>
		/// Narrows each ring's pass-through pipe list in place, depending on whether its current
		/// pipe is the list's last entry; the dictionary must hold lists for the pass-through and
		/// entry sections.
		/// </summary>
		internal void PasseVerfügbareRohreFürRingDurchgangsTeilstreckenAn(IEnumerable<Ringleitung> ringleitungen, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre)
		{
			foreach (var ringleitung in ringleitungen)
			{
				var durchgangsRohr = ringleitung.DurchgangsTeilstrecke.Rohr;
				var verfügbareDurchgangsRohre = verfügbareTeilstreckenRohre[ringleitung.DurchgangsTeilstrecke];
				// The comparison is by reference, since both operands are typed as the IRohr
				// interface.
				if (durchgangsRohr == verfügbareDurchgangsRohre.Last()) //Schwächste Teilstrecke in Ringleitung
				{
					// 1. Rohr gleich oder größer 
					var kleinstesEingangsRohr = verfügbareTeilstreckenRohre[ringleitung.EingangsTeilstrecke].First();
					// Keeps pipes for which IstRohrKleiner against the first entry-section pipe is
					// false; if none remain, the last pipe is kept alone so the list never becomes
					// empty.
					var gefilterteDurchgangsRohre = verfügbareDurchgangsRohre.Where(r => !r.IstRohrKleiner(kleinstesEingangsRohr)).ToArray();
					if (!gefilterteDurchgangsRohre.Any())
						gefilterteDurchgangsRohre = new[] { verfügbareDurchgangsRohre.Last() };
					verfügbareTeilstreckenRohre[ringleitung.DurchgangsTeilstrecke] = gefilterteDurchgangsRohre;
				}

				else // Stärkste Teilstrecke in Ringleitung
				{
					// 2. Führende Rohre kleiner als das Durchgangsrohr überspringen
					var gefilterteDurchgangsRohre = verfügbareDurchgangsRohre.SkipWhile(r => r.IstRohrKleiner(durchgangsRohr)).ToArray();
					if (!gefilterteDurchgangsRohre.Any())
						gefilterteDurchgangsRohre = new[] { verfügbareDurchgangsRohre.Last() };

					// Written back only when something was removed, so an unshortened list keeps
					// its original array.
					if (gefilterteDurchgangsRohre.Length < verfügbareDurchgangsRohre.Length )
						verfügbareTeilstreckenRohre[ringleitung.DurchgangsTeilstrecke] = gefilterteDurchgangsRohre;
				}
			}
		}


		#endregion


		#region NichtDimensionierbareRinge

		/// <summary>
		/// Ermittelt die Ringe, über die mindestens ein Fließweg versorgt wird, dessen überschüssiger Druck negativ ist.
		/// </summary>
		public IEnumerable<Ringleitung> ErmittleNichtDimensionierbareRinge(IDruckstufe druckstufe)
		{
			// Materialized once because every ring is visited in the outer loop.
			var ringleitungen = druckstufe.Ringleitungen as Ringleitung[] ?? druckstufe.Ringleitungen.ToArray();
			var ausgelasteteRinge = new List<Ringleitung>();
			foreach (var ringleitung in ringleitungen)
			{
				// The set makes each section lookup in the path filter constant time.
				var vomRingVersorgteAbgehendeTeilstrecken = new HashSet<TrinkwasserTeilstrecke>(ringleitung.ErmittleVomRingVersorgteTeilstrecken());
				// Every path type of the stage is checked, not only entry paths; one path with
				// negative excess pressure is enough to mark the ring.
				foreach (var fließweg in druckstufe.Fließwege.Where(fw => fw.Teilstrecken.Any(ts => vomRingVersorgteAbgehendeTeilstrecken.Contains(ts))))
				if (fließweg.GetÜberschüssigenDruck() < Druck.Zero)
				{
					ausgelasteteRinge.Add(ringleitung);
					break; // Um schneller zur unterversorgten Ringleitung zu kommen
				}
			}

			// Distinct is deferred, so the filtering runs again each time the result is
			// enumerated.
			return ausgelasteteRinge.Distinct();
		}
		#endregion

		#region NestedTypes

		/// <summary>
		/// A snapshot of one ring: its starting fitting, that fitting's article link, and the
		/// entry, outgoing, incoming and pass-through pipes.
		/// </summary>
		private class RingleitungsDetails
		{
			#region Properties
			private IRingleitungBeginnendesBauteil RingleitungsBauteil { get; }
			private DatanormLink DatanormLink { get; }
			private IRohr EingangsRohr { get; }
			private IRohr AbgangsRohr { get; }
			private IRohr ZugangsRohr { get; }
			private IRohr DurchgangsRohr { get; }

			/// <summary>
			/// False when any of the four pipes is null; such rings are always treated as changed
			/// and always rebuilt.
			/// </summary>
			public bool SindAlleRohreGesetzt => DurchgangsRohr != null && EingangsRohr != null && AbgangsRohr != null && ZugangsRohr != null;
			#endregion Properties
			#region Construction

			public RingleitungsDetails(Ringleitung ringleitung)
			{
				RingleitungsBauteil = ringleitung.GetRingleitungsBauteil();
				DatanormLink = RingleitungsBauteil.AusgelegterArtikel;
				EingangsRohr = ringleitung.EingangsTeilstrecke.Rohr;
				// The outgoing pipe is taken from the ring's first section and the incoming pipe
				// from its last one.
				AbgangsRohr = ringleitung.Teilstrecken.First().Rohr;
				ZugangsRohr = ringleitung.Teilstrecken.Last().Rohr;
				DurchgangsRohr = ringleitung.DurchgangsTeilstrecke.Rohr;
			}
			#endregion

			#region Methods

			/// <summary>
			/// Compares the article link by Equals and the pipes by reference; the entry pipe
			/// counts only when this snapshot's fitting is a RingTstück.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (!(obj is RingleitungsDetails other))
					return false;
				if (!Equals(DatanormLink, other.DatanormLink))
					return false;
				if (!ReferenceEquals(DurchgangsRohr, other.DurchgangsRohr))
					return false;
				if (!ReferenceEquals(AbgangsRohr, other.AbgangsRohr))
					return false;
				if (!ReferenceEquals(ZugangsRohr, other.ZugangsRohr))
					return false;
				if (RingleitungsBauteil is RingTstück && !ReferenceEquals(EingangsRohr, other.EingangsRohr)) //Nicht gleich bei RingOeffnung und RingTstück
					return false;
				return true;
			}

			public override int GetHashCode()
			{
				// Uses only the article link, which is consistent with Equals because equal
				// snapshots always have equal links.
				return DatanormLink.GetHashCode();
			}
			#endregion Methods
		}
		#endregion
		#endregion
	}
}
