/*
 * Sizes wastewater lifting stations, their pressure pipes and their vent pipes.
 * DimensioniereAbwasserHebeAnlagen flags every pressure-pipe segment as pressurised. It then runs
 * DimensioniereAbwasserHebeAnlage once per pressure chain, which works out static head and target
 * flow, filters candidate products and passes them to the inherited SetzeAmBestenPassendesProdukt.
 * Vent pipes are sized last. The fields _verfügbareAbwasserRohre and _druckleitungsTeilstrecken
 * hold the pipes of the current run and the chain being sized. The overriding members read them,
 * so those fields must be set before any product is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Products;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage
{
	/// <summary>
	/// Adapts the inherited pump product selection to lifting stations, using lifting-station
	/// products, their connection sizes and a pressure pipe sized in two passes.
	/// </summary>
	public class AbwasserHebeAnlagenProduktErmittlungsRegel : PumpenProduktErmittlungsRegel
	{
		// normalerweise größere AnschlußNW der Pumper (in mm), falls kein passendes Pumpenprodukt gefunden wurde.
		private const int DefaultNennweiteWennKeinProduktVerfügbar = 50;
		/// <summary>
		/// Vent connection diameter in mm, used when the chosen station has no product or its
		/// product has no vent connection.
		/// </summary>
		private const int DefaultNennweiteLüftung = 70;
		private readonly IProductData _productData;
		/// <summary>
		/// Replaced at the start of every DimensioniereAbwasserHebeAnlagen call and read by
		/// DimensioniereDruckleitung through SetzeProduktUndErmittleAdapter.
		/// </summary>
		private IDictionary<Teilstrecke, IRohr[]> _verfügbareAbwasserRohre;
		/// <summary>
		/// Replaced for each chain in DimensioniereAbwasserHebeAnlage.
		/// SetzeProduktUndErmittleAdapter and StellePumpeEin therefore act on whichever chain was
		/// assigned last.
		/// </summary>
		private AbwasserTeilstrecke[] _druckleitungsTeilstrecken;

		public AbwasserHebeAnlagenProduktErmittlungsRegel(IProductData productData, PumpenProduktKostenErmittlungsRegel pumpenProduktKostenErmittlungsRegel, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection)
			: base(productData, pumpenProduktKostenErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection)
		{
			_productData = productData;
			// Switches off the inherited BerücksichtigeDrittelRegelBeiPumpenAuslegung option for
			// all selections made by this rule.
			BerücksichtigeDrittelRegelBeiPumpenAuslegung = false;
		}

		/// <summary>
		/// Ermittelt und dimensioniert alle Abwasser Hebeanlagen in den <paramref name="abwasserFließwege"/>.
		/// </summary>
		/// <param name="abwasserFließwege">Liste aller Abwasserfließwege, in denen das Ergebnisrohrnetz ermittelt wird.</param>
		/// <param name="verfügbareAbwasserRohre">Die an der Situation verfügbaren Rohre.</param>
		/// <param name="verfügbareLüftungsRohre">Die an der Situation verfügbaren Rohre für Lüftungsleitungen.</param>
		/// <param name="rohrfolgeErmittler"><see cref="IRohrfolgeErmittler" /></param>
		public void DimensioniereAbwasserHebeAnlagen(IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre, IDictionary<Teilstrecke, IRohr[]> verfügbareLüftungsRohre,
			IRohrfolgeErmittler rohrfolgeErmittler)
		{
			_verfügbareAbwasserRohre = verfügbareAbwasserRohre;
			// Reuses the sequence if it already is an array, so the flow paths are enumerated only
			// once.
			var abwasserFließwegeArray = abwasserFließwege as IAbwasserFließweg[] ?? abwasserFließwege.ToArray();
			var druckleitungsKetten = AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(abwasserFließwegeArray);
			// All chains are flagged before any of them is sized, so the flag is set even for
			// chains that later exit early with a fallback.
			foreach (var druckleitungsTeilstreckenOrderedBottomUp in druckleitungsKetten.SelectMany(d => d.Teilstrecken))
			{
				druckleitungsTeilstreckenOrderedBottomUp.IstDruckbehaftet = true;
			}

			// Collected across all chains so that the information message is added only once,
			// however many small stations exist.
			var kleinHebeAnlage = false;
			foreach (var druckleitungsKette in druckleitungsKetten)
			{
				DimensioniereAbwasserHebeAnlage(druckleitungsKette.Teilstrecken.ToArray(), rohrfolgeErmittler, out var istKleinHebeAnlage);
				if (istKleinHebeAnlage)
				{
					kleinHebeAnlage = true;
				}
			}

			if (kleinHebeAnlage)
			{
				MessageCollection.Add(DitaTextFactory.AW_HebeanlageBegrenzteVerwendung(), MessageLevel.Information);
			}

			// Runs after every pressure chain, so it can read the station products set during
			// their sizing.
			DimensioniereLüftungsleitungen(abwasserFließwegeArray, verfügbareLüftungsRohre);
		}

		private void DimensioniereAbwasserHebeAnlage(AbwasserTeilstrecke[] druckleitungsTeilstrecken, IRohrfolgeErmittler rohrfolgeErmittler, out bool kleinHebeAnlage)
		{
			_druckleitungsTeilstrecken = druckleitungsTeilstrecken;
			// The first segment of a chain must carry exactly one lifting station. Single throws
			// if there is none or more than one.
			var hebeAnlage = druckleitungsTeilstrecken.First().Bauteile.OfType<AbwasserHebeAnlageBase>().Single();
			kleinHebeAnlage = hebeAnlage is AbwasserKleinHebeAnlage;
			// Clears results from an earlier run. With IstFörderstrom null,
			// UpdateNennweitenAbhängigeDruckverluste falls back to SollFörderstrom until a pump is
			// set.
			hebeAnlage.IstFörderstrom = null;
			hebeAnlage.MinimalerFörderVolumenstrom = null;
			hebeAnlage.MaximalerFörderVolumenstrom = null;

			var statischeFörderhöhe = ErmittleStatischeFörderHöhe(druckleitungsTeilstrecken);
			hebeAnlage.GeodätischerDruckVerlust = DruckVerlust.FromHeight(statischeFörderhöhe);

			// SingleOrDefault throws if more than one incoming segment carries wastewater. If
			// there is none, the exception below is thrown.
			var eingehendeAbwasserTeilstrecke = druckleitungsTeilstrecken.First().AuslegungsFall.EingehendeTeilstrecken.SingleOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());
			if (eingehendeAbwasserTeilstrecke == null)
			{
				throw new InvalidTeilstreckenException(druckleitungsTeilstrecken.First(), DitaTextFactory.AW_DruckrohrLeitungOhneEingehendeTS(), null);
			}

			// The target flow is the total wastewater flow Qtot of the incoming wastewater
			// segment.
			hebeAnlage.SollFörderstrom = eingehendeAbwasserTeilstrecke.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot;

			//Wenn die statische Förderhöhe nicht größer als 0 ist, ist die Druckleitung fehlerhaft.
			//Außerdem ist kein Produkt sinnvoll auswählbar.
			if (statischeFörderhöhe <= Länge.Zero)
			{
				// The head is zero or negative, so no product can be chosen. The pipe is still
				// sized at the 50 mm fallback so that every segment gets a pipe.
				MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaTextFactory.AW_HebeanlageDruckleitungFehlerhaft()), MessageLevel.Error);
				DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
				return;
			}

			// No product sequence means no candidates, so the pipe is sized at the fallback
			// diameter.
			var produktfolge = hebeAnlage.TryGetProduktfolge(_productData.ProduktfolgeProvider);
			if (produktfolge == null)
			{
				//Wenn wir keine Produktfolge haben wird eine Fallback Lösung verwendet
				DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
				return;
			}

			// Any WC upstream makes the flow count as containing excrements. For example,
			// AnzahlWCs = 2 keeps only stations rated WithExcrements in the filter below, while 0
			// keeps every product.
			var wastewaterTypeDerEingehendenAbwasserTeilstrecke = eingehendeAbwasserTeilstrecke.AuslegungsFall.GetAbwasserDaten().AnzahlWCs > 0 ? WastewaterType.WithExcrements : WastewaterType.WithoutExcrements;
			// Resolves each product link of the sequence into lifting-station technical data,
			// keeping only stations suitable for the wastewater type.
			var hebeAnlagenProdukte = produktfolge.Produkte.Select(produktLink => new { produktLink, liftingStation = hebeAnlage.GetProdukt<ILiftingStation>(_productData.TechnischeDatenRepository, produktLink) })
				.Where(a => wastewaterTypeDerEingehendenAbwasserTeilstrecke == WastewaterType.WithoutExcrements || a.liftingStation.WastewaterType == WastewaterType.WithExcrements)
				.Select(a => a.liftingStation).ToArray();

			if (hebeAnlage is FettAbscheiderAha fettAbscheiderAha)
			{
				// A grease separator without matching separator products gets no product and a
				// fallback-sized pipe.
				if (!fettAbscheiderAha.PassendeFettabscheiderProdukte.Any())
				{
					//Sonderfall: Keine passenden Produkte - dann wird kein Produkt ausgewählt.
					fettAbscheiderAha.Produkt = null;
					DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
					return;
				}

				// Restricts the candidates to the matching separator products, matched by
				// DatanormLink, in the order of PassendeFettabscheiderProdukte. Links without a
				// matching station are dropped.
				hebeAnlagenProdukte = fettAbscheiderAha.PassendeFettabscheiderProdukte.Select(p => hebeAnlagenProdukte.FirstOrDefault(hap => hap.DatanormLink == p)).Where(s => s != null).ToArray();
			}

			// A fixed sequence must hold exactly one product, which Single enforces. Otherwise the
			// product stays null and selection picks from the candidates.
			var produkt = produktfolge.IsFestgelegt
				? produktfolge.Produkte.Select(produktLink => hebeAnlage.GetProdukt<ILiftingStation>(_productData.TechnischeDatenRepository, produktLink)).Single()
				: null;

			if (wastewaterTypeDerEingehendenAbwasserTeilstrecke == WastewaterType.WithExcrements)
			{
				// Fall FALSCHES PRODUKT: Wenn in dem System Fäkalien Materialien definiert sind, dann muss eine Fäkalieentauglicher Pumper verwendet werden, ansonsten Warnung.
				if (produkt != null && produkt.WastewaterType == WastewaterType.WithoutExcrements)
				{
					// A fixed product unsuitable for excrements gives a warning and is replaced by
					// no product. The override then sizes the pipe at the fallback diameter. The
					// operating point uses the pipe loss once it is known and zero before that.
					MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaTextFactory.AW_FaekalienHebeanlage()), MessageLevel.Warning);
					SetzeProduktUndErmittleAdapter(hebeAnlage.PumpenAusgang, null, druckleitungsTeilstrecken.First(), rohrfolgeErmittler, () => hebeAnlage.GesamtDruckVerlustDruckleitung.HasValue
						? new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, hebeAnlage.GesamtDruckVerlustDruckleitung.Value)
						: new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, DruckVerlust.Zero), Wasser.Fluid);
					return;
				}

				// Fall KEINE PASSENDE HEBEANLAGE: Ist kein Produkt festgelegt und keine fäkalientaugliche Hebeanlage verfügbar, wird eine Fehlermeldung erzeugt
				// und die Druckleitung mit der Standardnennweite dimensioniert.
				if (produkt == null && !hebeAnlagenProdukte.Any())
				{
					// Only reached when nothing is fixed and the filter left no station rated for
					// excrements.
					MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaTextFactory.AW_KeineFaekalienHebeanlageInProduktfolge()), MessageLevel.Error);
					DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
					return;
				}
			}

			// Hands the candidates and the fixed product to the inherited selection. The operating
			// point is built in a lambda, so each evaluation reads the pipe loss current at that
			// moment.
			SetzeAmBestenPassendesProdukt(hebeAnlage.PumpenAusgang, hebeAnlagenProdukte, druckleitungsTeilstrecken.First(), rohrfolgeErmittler, () => hebeAnlage.GesamtDruckVerlustDruckleitung.HasValue
				? new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, hebeAnlage.GesamtDruckVerlustDruckleitung.Value)
				: new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, DruckVerlust.Zero), Wasser.Fluid, () => produkt, false, false);
			if (hebeAnlage is FettAbscheiderAha fettAbscheiderAhaAusgelegt)
			{
				// Copies the chosen article back as separator product, or null if none was chosen.
				var produktkatalogItems = fettAbscheiderAhaAusgelegt.AusgelegterArtikel != null
					? fettAbscheiderAhaAusgelegt.GetProdukt<IFettAbscheider>(_productData.TechnischeDatenRepository, fettAbscheiderAhaAusgelegt.AusgelegterArtikel)
					: null;
				fettAbscheiderAhaAusgelegt.Produkt = produktkatalogItems;
			}
		}

		/// <summary>
		/// Erstellt passende Warnung, falls keine passende Hebeanlage gefunden wurde.
		/// </summary>
		protected override void CreateWarnungWennKeinePassendePumpeGefunden(Pumpe pumpe, Func<BetriebsPunkt> getSollBetriebsPunkt)
		{
			// Assumes the pump's main component is a lifting station; any other type throws
			// InvalidCastException.
			var hebeanlage = (AbwasserHebeAnlageBase)pumpe.HauptBauteil;
			var sollBetriebspunktPumpe = getSollBetriebsPunkt();

			// Chooses between a hard error (the pump cannot lift against the static head) and
			// information only (the station is merely undersized).
			var warnungErstellen = false;
			//Wenn kein Produkt eingestellt werden kann, kann es auch nicht hoch genug gehen :-)
			if (hebeanlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.PhysicalPump == null)
			{
				warnungErstellen = true;
			}
			else
			{
				// Evaluates the current level at its maximum flow. If the pressure there is below
				// the geodetic loss, the pump cannot overcome the head. For example, 250 hPa
				// against 300 hPa of static head gives the error.
				var maxLevel = hebeanlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.CurrentLevel;
				var druckVerlust = maxLevel.GetDruckVerlust(Volumenstrom.FromLtrProH(maxLevel.MaxVolumenstrom));
				if (druckVerlust < hebeanlage.GeodätischerDruckVerlust.Value)
				{
					warnungErstellen = true;
				}
			}


			if (warnungErstellen)
			{
				// Reports the target point in l/s and hPa and prevents the message from offering
				// deletion of the pump.
				MessageCollection.Add(new InvalidBauteilException(pumpe, DitaTextFactory.EsKonnteKeinePassendePumpeErmitteltWerden(
						sollBetriebspunktPumpe.Volumenstrom.GetGlobalDisplayStringInLs(),
						sollBetriebspunktPumpe.DruckVerlust.GetGlobalDisplayStringInHPa()), null)
				{
					CanDeleteBauteil = false
				}, MessageLevel.Error);
			}
			else
			{
				MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeanlage, DitaTextFactory.AW_HebeanlageZuKlein(hebeanlage.DisplayName)), MessageLevel.Information);
			}
		}

		/// <summary>
		///     Ermittelt die statische Förderhöhe der Druckleitung.
		/// </summary>
		public virtual Länge ErmittleStatischeFörderHöhe(IEnumerable<Teilstrecke> druckleitungsTeilstrecken)
		{
			// Virtual so that a derived rule can replace how the static head is measured.
			return AbwasserHebeAnlagenCalculator.ErmittleStatischeFörderHöhe(druckleitungsTeilstrecken);
		}

		/// <summary>
		/// Setzt das übergebene Produkt, dimensioniert die Nennweiten von Pumpe und Rohren und setzt den Adapter daraufhin neu.
		/// Überschrieben, da bei Hebeanlagen spezielle Nennweitendimensionierung benötigt wird.
		/// </summary>
		protected override void SetzeProduktUndErmittleAdapter(Pumpe pumpe, IPumpBase produkt, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid)
		{
			// A null product is allowed here; the fallback diameter is then used for the pipe.
			var liftingStation = (ILiftingStation)produkt;
			var hebeanlage = (AbwasserHebeAnlageBase)pumpe.HauptBauteil;
			hebeanlage.SetProdukt(liftingStation);

			//NW Dimensionierung des Rohres
			var anschlussNennweite = liftingStation != null ? Convert.ToInt32(liftingStation.AnschlussDruckleitung.MinimalerVerbindungsdurchmesserInMillimeter) : DefaultNennweiteWennKeinProduktVerfügbar;
			// The pipe is sized before the base call, so adapter search and losses in the base see
			// the new pipes.
			DimensioniereDruckleitung(hebeanlage, _druckleitungsTeilstrecken, anschlussNennweite, _verfügbareAbwasserRohre);

			base.SetzeProduktUndErmittleAdapter(pumpe, produkt, teilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid);
		}

		/// <summary>
		/// Überschriebene Methode, damit bei Hebeanlagen der Ist-Förderstrom gesetzt wird und Nennweiten-abhängige Druckverluste aktualisiert werden.
		/// </summary>
		public override void StellePumpeEin(Pumpe pumpe, IPumpLevel günstigstePumpeLevel, bool istGeregeltePumpe)
		{
			// The base call comes first, because the set pump product it stores is read next. That
			// gives the actual flow, and velocities and losses are recomputed with it.
			base.StellePumpeEin(pumpe, günstigstePumpeLevel, istGeregeltePumpe);
			var hebeanlage = (AbwasserHebeAnlageBase)pumpe.HauptBauteil;
			hebeanlage.IstFörderstrom = Volumenstrom.FromLtrProH(pumpe.Merkmale.EingestelltesPumpenProdukt.VolumenstromInLiterProH);  //Ist-Förderstrom ist bei Regelpumpen der eingestellte Förderstrom der Pumpe
			UpdateNennweitenAbhängigeDruckverluste(hebeanlage, _druckleitungsTeilstrecken);
		}

		/// <summary>
		/// Dimensioniert Druckleitung(en) der Hebeanlage.
		/// </summary>
		private void DimensioniereDruckleitung(AbwasserHebeAnlageBase hebeAnlage, AbwasserTeilstrecke[] druckleitungsTeilstrecken, int anschlussNennweite, IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre)
		{
			//Entferne Rohrauslegung
			foreach (var teilstrecke in druckleitungsTeilstrecken)
			{
				// Clearing every pipe makes both passes start from the connection size rather than
				// from earlier results.
				teilstrecke.Rohr = null;
			}

			//1. Durchlauf: Bestimme Nennweiten aller Teilstrecken der Druckleitung
			DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(druckleitungsTeilstrecken, anschlussNennweite, DimensionierungsGrundlagen.Abwasser.AnschlussnennweiteAbwasserHebeAnlage, verfügbareAbwasserRohre);

			//2. Durchlauf: Bestimme Nennweiten ab höchstem Rohr bis einschließlich Ausgangsnennweite und wähle passende Nennweite (eine Nennweite größer wie höchstes Rohr) aus.
			var höchsteTeilstrecke = ErmittleHöchsteTeilstrecke(druckleitungsTeilstrecken);
			// Without a qualifying highest segment, or if it got no pipe, the first-pass sizes
			// stand.
			if (höchsteTeilstrecke?.Rohr != null)
			{
				// Takes the highest segment and all segments after it in chain order. For example,
				// chain [A, B, C, D] with C highest gives [C, D].
				var teilstreckenVolleDruckleitungsLänge = druckleitungsTeilstrecken.SkipWhile(ts => !ReferenceEquals(ts, höchsteTeilstrecke)).ToArray();
				// Picks the first available pipe of the highest segment whose nominal size exceeds
				// its current one. The dictionary indexer throws if the segment has no entry.
				var kopierteNennweite = verfügbareAbwasserRohre[höchsteTeilstrecke].FirstOrDefault(r => r.Nennweite > höchsteTeilstrecke.Rohr.Nennweite);
				// If no larger pipe is available, the widening step is skipped and the first-pass
				// sizes remain.
				if (kopierteNennweite != null)
				{
					foreach (var teilstrecke in teilstreckenVolleDruckleitungsLänge)
					{
						teilstrecke.Rohr = null;
					}

					// Re-sizes the tail from the widened size, using the widening basis after a
					// lifting station.
					DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(
						teilstreckenVolleDruckleitungsLänge, kopierteNennweite.Nennweite,
						DimensionierungsGrundlagen.Abwasser.AufweitungNachHebeAnlage, verfügbareAbwasserRohre);
				}
			}

			// Losses, velocities and flow limits depend on the new bores, so they are recomputed
			// for the current chain.
			UpdateNennweitenAbhängigeDruckverluste(hebeAnlage, _druckleitungsTeilstrecken);
		}

		/// <summary>
		/// Returns the segment with the highest inlet among those whose inlet is not below their
		/// outlet in flow direction. Segments without positions are skipped, and on equal height
		/// the first one wins.
		/// </summary>
		private AbwasserTeilstrecke ErmittleHöchsteTeilstrecke(AbwasserTeilstrecke[] druckleitungsTeilstrecken)
		{
			AbwasserTeilstrecke höchsteTeilstrecke = null;
			double? höhsterZPunkt = null;
			foreach (var druckleitungsTeilstrecke in druckleitungsTeilstrecken)
			{
				var zEin = druckleitungsTeilstrecke.TryGetEingangsPosition(druckleitungsTeilstrecke.AuslegungsFließrichtung)?.Z;
				var zAus = druckleitungsTeilstrecke.TryGetAusgangsPosition(druckleitungsTeilstrecke.AuslegungsFließrichtung)?.Z;
				// Example: a rising segment from 1.0 to 2.0 is skipped, while a segment from 3.0
				// down to 2.5 qualifies with height 3.0. Returns null if no segment qualifies.
				if (zEin != null && zAus != null && zEin >= zAus && (höhsterZPunkt == null || höhsterZPunkt < zEin))
				{
					höchsteTeilstrecke = druckleitungsTeilstrecke;
					höhsterZPunkt = zEin;
				}
			}

			return höchsteTeilstrecke;
		}

		/// <summary>
		/// Aktualisiert die Nennweiten-und-Rohr-abhängigen Druckverluste der Hebeanlage.
		/// </summary>
		private void UpdateNennweitenAbhängigeDruckverluste(AbwasserHebeAnlageBase hebeAnlage, AbwasserTeilstrecke[] druckleitungsTeilstrecken)
		{
			// Both flow limits are reset so that the loop below rebuilds them from the current
			// pipes only.
			hebeAnlage.FormstückeDruckVerlust = AbwasserHebeAnlagenCalculator.ErmittleDruckverlustAllerFormStücke(druckleitungsTeilstrecken);
			hebeAnlage.RohrreibungsDruckVerlust = AbwasserHebeAnlagenCalculator.ErmittleRohrleitungsDruckverlust(druckleitungsTeilstrecken);
			hebeAnlage.MinimalerFörderVolumenstrom = null;
			hebeAnlage.MaximalerFörderVolumenstrom = null;

			foreach (var druckleitungsTeilstrecke in druckleitungsTeilstrecken)
			{
				// Uses the actual pump flow once set, otherwise the target flow. Each segment must
				// already have a pipe, because its bore is read.
				var istFörderstrom = hebeAnlage.IstFörderstrom ?? hebeAnlage.SollFörderstrom;
				druckleitungsTeilstrecke.AuslegungsFall.GetAbwasserDaten().EffektiveStrömungsGeschwindigkeit = istFörderstrom.Value.GetStrömungsGeschwindigkeit(druckleitungsTeilstrecke.Rohr.Innendurchmesser.Querschnitt);

				// The allowed minimum flow is the largest minimum over all segments, since the
				// widest bore needs the most flow. For example, segment minima of 0.5 and 0.8 l/s
				// give 0.8 l/s.
				var minVolumenstrom = AbwasserHebeAnlageBase.MinimaleStrömungsGeschwindigkeitDruckrohr.GetVolumenstrom(druckleitungsTeilstrecke.Rohr.Innendurchmesser);
				if (hebeAnlage.MinimalerFörderVolumenstrom == null)
				{
					hebeAnlage.MinimalerFörderVolumenstrom = minVolumenstrom;
				}
				else if (minVolumenstrom > hebeAnlage.MinimalerFörderVolumenstrom)
				{
					hebeAnlage.MinimalerFörderVolumenstrom = minVolumenstrom;
				}

				// The allowed maximum flow is the smallest maximum over all segments, so the
				// narrowest bore limits it.
				var maxVolumenstrom = AbwasserHebeAnlageBase.MaximaleStrömungsGeschwindigkeitDruckrohr.GetVolumenstrom(druckleitungsTeilstrecke.Rohr.Innendurchmesser);
				if (hebeAnlage.MaximalerFörderVolumenstrom == null)
				{
					hebeAnlage.MaximalerFörderVolumenstrom = maxVolumenstrom;
				}
				else if (maxVolumenstrom < hebeAnlage.MaximalerFörderVolumenstrom)
				{
					hebeAnlage.MaximalerFörderVolumenstrom = maxVolumenstrom;
				}
			}
		}

		/// <summary>
		/// Ermittelt für die gegebenen Reduzierstück-Bauteile der Pumpe den Druckverlust.
		/// </summary>
		protected override DruckVerlust GetDruckverlustDurchPumpenAdapter(IEnumerable<Reduzierstück> adapter, Teilstrecke teilstrecke, Volumenstrom volumenstrom, IFluid fluid)
		{
			// Adds the zeta values of all reducers in flow direction and converts the sum into a
			// loss on the segment. With no reducers the zeta sum is zero.
			return AbwasserHebeAnlagenCalculator.GetDruckverlustFromZetaWert(
				adapter.Sum(a => AbwasserHebeAnlagenCalculator.GetZetaWertVonReduzierStück(a, teilstrecke.AuslegungsFließrichtung)),
				(AbwasserTeilstrecke)teilstrecke);
		}

		/// <summary>
		/// Erzeugt die Rohrnetzkennlinie für die Hebeanlage.
		/// </summary>
		public override RohrNetzKennlinie CreateRohrnetzKennlinie(Pumpe pumpe, BetriebsPunkt sollBetriebspunktPumpe)
		{
			var hebeanlage = (AbwasserHebeAnlageBase)pumpe.HauptBauteil;
			// The curve runs through the target point, with the geodetic loss as its static part.
			return new RohrNetzKennlinie(sollBetriebspunktPumpe, Druck.Zero + hebeanlage.GeodätischerDruckVerlust.Value);
		}

		private void DimensioniereLüftungsleitungen(IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareLüftungsRohre)
		{
			// Selects air segments carrying an AbwasserHebeAnlage. Distinct removes segments
			// shared by several flow paths, so each is sized once.
			var hebeanlagenTeilstreckenMitLüftung = abwasserFließwege
				.SelectMany(fw => fw.Teilstrecken.Where(ts => ts.Medium == Medium.Luft && ts.Bauteile.OfType<AbwasserHebeAnlage>().Any()))
				.Distinct()
				.ToArray();
			foreach (var hTs in hebeanlagenTeilstreckenMitLüftung)
			{
				// Single throws if a vent segment carries more than one such station.
				var hebeanlage = hTs.Bauteile.OfType<AbwasserHebeAnlage>().Single();

				var anschlussNennweite = DefaultNennweiteLüftung;
				if (hebeanlage.Produkt?.AnschlussLüftung != null)
				{
					anschlussNennweite = Convert.ToInt32(hebeanlage.Produkt.AnschlussLüftung.MinimalerVerbindungsdurchmesserInMillimeter);
				}

				// Each vent segment is sized separately from the vent connection size, using the
				// same basis as the pressure connection.
				DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(new AbwasserTeilstrecke[] { hTs }, anschlussNennweite, DimensionierungsGrundlagen.Abwasser.AnschlussnennweiteAbwasserHebeAnlage,
					verfügbareLüftungsRohre);
			}
		}
	}
}
