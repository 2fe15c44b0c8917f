/*
 * Computes the design loads, mass flows, temperatures and volume flows of every pipe section in a
 * heating or cooling network, then writes them into each section's heating data and into attached
 * components. The public entry first builds one TeilstreckenInfo per section, holding successor
 * sections, consumers, relevant generators and system supply and return temperatures. It then
 * calculates heat-transfer stations and single-pipe loops, and walks recursively from each start
 * section down to the end consumers, summing results back up. Mixer sections are handed to the
 * mixer rule, and non-circulating sections get ambient design temperatures. Component errors
 * gather in a shared list and are thrown together at the end.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
	/// <summary>
	/// The only state kept between method calls is the error list. The dictionary built at the
	/// start of each run is passed explicitly. Its IstBerechnet flags ensure that a section
	/// reachable from several start sections is calculated only once.
	/// </summary>
	public class HeizungsLeistungsUndMassenstromBerechnungsRegel
	{
		private readonly HeizungsMischerBerechnungsRegel _heizungsMischerBerechnungsRegel;
		private readonly IProductData _productData;
		private readonly IMessageCollection _messageCollection;
		/// <summary>
		/// Collects component errors for the whole run. Every check first looks for an entry with
		/// the same component and the same text, so each distinct message is added once, even when
		/// a consumer is visited again.
		/// </summary>
		private readonly List<TalrovelException> _talrovelExceptions = new List<TalrovelException>();

		public HeizungsLeistungsUndMassenstromBerechnungsRegel(HeizungsMischerBerechnungsRegel heizungsMischerBerechnungsRegel,
			IProductData productData,
			IMessageCollection messageCollection)
		{
			_heizungsMischerBerechnungsRegel = heizungsMischerBerechnungsRegel;
			_productData = productData;
			_messageCollection = messageCollection;
		}

		public void BerechneLeistungenUndMassenströme(IHeizungsFließweg[] fließwege, 
			MischSystem[] mischSysteme, 
			IGleichzeitigkeit gleichzeitigkeit, 
			HeizungsSystemTemperaturOptionen systemTemperaturOptions, 
			TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptions,
			RohrOptions rohrOptions)
		{
			// Clearing here keeps errors from an earlier run on the same instance out of this
			// run's FatalServiceException.
			_talrovelExceptions.Clear();

			// The start sections are the roots of the recursive walk further down. They are
			// evaluated once into an array.
			var startTeilstrecken = StartTeilstreckenBerechnungsService.Berechne(fließwege).ToArray();

			// Keyed by the section where each single-pipe loop begins. The recursive walk uses
			// this key to hand the whole loop to the loop calculation instead of descending into
			// it.
			var einrohrKreisInfos = EinrohrKreisInfoService.ErzeugeEinrohrKreisInfos(fließwege);

			// This must run before any step that reads KorrespondierendeSystemVorlauftemperatur or
			// KorrespondierendeSystemRücklauftemperatur, which covers the stations, the mixer
			// sections and the end sections.
			var teilstreckenInfos = 
				ErmittleTeilstreckenInformationen(fließwege, mischSysteme, systemTemperaturOptions, einrohrKreisInfos);

			foreach (var teilstreckenInfo in teilstreckenInfos)
			{
				// WärmeVerbraucher und RelevanteThermischerErzeuger auf die Heizungsdaten der Teilstreckenzuweisen
				// muss nach der TeilstreckenInfo-Ausermittelung passieren
				teilstreckenInfo.Key.AuslegungsFall.GetHeizungsDaten().WärmeVerbraucher = teilstreckenInfo.Value.WärmeVerbraucher.ToArray();
				teilstreckenInfo.Key.AuslegungsFall.GetHeizungsDaten().RelevanteThermischerErzeuger = teilstreckenInfo.Value.RelevanteThermischerErzeuger.ToArray();
			}

			// Runs before the recursive walk because end sections with a station read
			// übergabeStation.RücklaufTemperatur.Value, which only this step sets. Station errors
			// are thrown from inside this call, so they end the run before the walk starts.
			BerechneThermoStationenHeizung(fließwege, trinkwasserErwärmungsOptions, teilstreckenInfos);

			foreach (var einrohrKreisInfo in einrohrKreisInfos)
			{
				// Gives every static regulating valve on the loop's supply sections an infinite
				// target Kv and an actual Kv taken from the chosen valve insert.
				SetzeProdukteFürInterneThermostatventile(einrohrKreisInfo.Value);

				var heizungsDaten = einrohrKreisInfo.Key.AuslegungsFall.GetHeizungsDaten();

				// Muss vor der Berechnung des EinrohrKreises passieren
				EinrohrKreisBerechnungsService.BerechneEinrohrKreis(einrohrKreisInfo.Value, teilstreckenInfos, heizungsDaten.Fluid, _talrovelExceptions);
			}

			// Sections shared by several start sections are skipped on later visits, because the
			// recursion returns at once when IstBerechnet is already true.
			foreach (var startTeilstrecke in startTeilstrecken)
			{
				BerechneLeistungenUndMassenströme(startTeilstrecke, teilstreckenInfos, einrohrKreisInfos, gleichzeitigkeit, mischSysteme, systemTemperaturOptions);
			}

			// Runs only after the walk, so that loads and mass flows already exist on all sections
			// around each mixing system.
			_heizungsMischerBerechnungsRegel.BerechneMassenströmeFürMischerTeilstrecken(mischSysteme);

			// Distinct removes sections that several flow paths share. The ambient temperature set
			// here replaces the design temperature that the walk gave the non-circulating
			// sections.
			SetzeAuslegungsTemperaturenFürNichtzirkulierendeTeilstrecken(fließwege.SelectMany(f => f.Teilstrecken).Distinct());

			// All results are already written into the model at this point. The collected errors
			// are raised together, so that the user sees every problem from one run at once.
			if (_talrovelExceptions.Any())
			{
				throw new FatalServiceException(_talrovelExceptions);
			}
		}

		/// <summary>
		/// Only the loop's supply sections are searched, and only StatischesHeizungsRegulierVentil
		/// built-in parts are changed.
		/// </summary>
		private void SetzeProdukteFürInterneThermostatventile(EinrohrKreisInfo einrohrKreisInfo)
		{
			var vorlaufTeilstrecken = EinrohrKreisInfoService.GetAlleTeilstrecken(einrohrKreisInfo).ToArray().Where(ts => ts.Medium.IstVorlaufMedium());

			foreach (var teilstrecke in vorlaufTeilstrecken)
			{
				var statischeRegulierVentile = teilstrecke.Einbauteile.OfType<StatischesHeizungsRegulierVentil>();

				foreach (var regulierVentil in statischeRegulierVentile)
				{
					// Positive infinity is the target for every such valve. The same value also
					// becomes KvIstWert whenever no valve insert product can be found.
					var kvSollWert = KvWert.FromM3ProH(double.PositiveInfinity);
					regulierVentil.KvSollWert = kvSollWert;

					SetzeProduktUndMerkmaleFürEinreguliertesThermostatventil(kvSollWert, _messageCollection, regulierVentil);
				}
			}
		}

		/// <summary>
		/// Requires the valve's main component to be a VentilHeizkörper; any other component raises
		/// an ArgumentException. The total pressure-loss target for valve authority is reset to
		/// zero before anything else happens.
		/// </summary>
		public void SetzeProduktUndMerkmaleFürEinreguliertesThermostatventil(KvWert kvSollWert, IMessageCollection messageCollection,
			StatischesHeizungsRegulierVentil regulierVentil)
		{
			regulierVentil.VentilautoritätsGesamtDruckVerlustSoll = DruckVerlust.Zero;
			
			if(regulierVentil.HauptBauteil is VentilHeizkörper ventilHeizkörper)
			{
				// The lookup uses the fixed Datanorm link, the fixed product line id and the
				// symbol id of the radiator's thermostatic valve. Through the null-conditional
				// call below, a null or empty result means that no product is applied.
				var produktfolge = _productData.ProduktfolgeProvider.TryGetProduktfolge(
					ventilHeizkörper.Merkmale.FestgelegterDatanormLinkVentilEinsatz,
					ventilHeizkörper.Merkmale.FestgelegteProduktfolgeIdVentilEinsatz,
					ventilHeizkörper.Thermostatventil.BauteilSymbolId);

				// SingleOrDefault throws when the product line yields more than one entry. An
				// empty line gives null, and the valve then falls back to the target Kv.
				var ventilEinsatzDatanormLink = produktfolge?.SingleOrDefault();

				if (ventilEinsatzDatanormLink != null)
				{
					ventilHeizkörper.Thermostatventil.AusgelegterArtikel = ventilEinsatzDatanormLink;

					var thermostatProdukt = ventilHeizkörper.GetProdukt<IAufKvWertEinstellbaresVentil>(_productData.TechnischeDatenRepository, ventilEinsatzDatanormLink);

					ventilHeizkörper.SetThermostatVentilProdukt(thermostatProdukt);

					// An unsupported control difference does not stop the calculation. A message
					// is added, the product stays set, and the actual Kv is still read from the
					// curve.
					if (!thermostatProdukt.SupportsRegelDifferenz(ventilHeizkörper.Thermostatventil.RegelDifferenz))
					{
						var message = MessageFactory.CreateMessage(new InvalidBauteilException(regulierVentil,
							DitaTextFactory.HZ_RegulierVentilXpBandError(regulierVentil.HauptBauteil.DisplayName, TemperaturDifferenz.FromKelvin(regulierVentil.RegelDifferenz.Value).GetGlobalDisplayStringInK())));

						messageCollection.Add(message, true);
					}

					// The actual Kv is the largest Y value of the product's Kv curve for the
					// valve's control difference.
					regulierVentil.KvIstWert = thermostatProdukt.GetKvWertKennlinie(ventilHeizkörper.Thermostatventil.RegelDifferenz).MaximalerYWert;
				}
				else
				{
					regulierVentil.KvIstWert = kvSollWert;
				}
			}
			else
			{
				throw new ArgumentException("Interner Fehler: Ein separates Thermostatventil im Einrohrkreis ist nicht erlaubt");
			}
		}

		/// <summary>
		/// Each station is calculated once per run, even when several flow paths end at it. Its
		/// errors go into a local list and not into the shared field.
		/// </summary>
		private void BerechneThermoStationenHeizung(IHeizungsFließweg[] fließwege,
			TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptions,
			Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos)
		{
			var exceptions = new List<TalrovelException>();

			// Maps each station to the last section of the first flow path in which it appears as
			// the consumer.
			var übergabeStationenMitLetzteTeilstrecke = new Dictionary<IÜbergabeStation, Teilstrecke>();

			foreach (var fließweg in fließwege)
			{
				// Suche die Station die in diesem Fließweg vorkommt
				if (fließweg.TryGetVerbraucher() is IÜbergabeStation übergabeStation)
				{
					// Stationen, die im gleichen Kreis liegen, sollen gleich berechnet werden 
					if (!übergabeStationenMitLetzteTeilstrecke.ContainsKey(übergabeStation))
					{
						// The last section of a flow path is the one that ends at its consumer.
						// This is also the section whose system supply temperature the station
						// calculation reads.
						übergabeStationenMitLetzteTeilstrecke.Add(übergabeStation, (Teilstrecke)fließweg.Teilstrecken.Last());
					}
				}
			}

			foreach (var übergabeStation in übergabeStationenMitLetzteTeilstrecke.Keys)
			{
				this.BerechneThermoStationHeizung(übergabeStationenMitLetzteTeilstrecke[übergabeStation], 
					teilstreckenInfos, 
					übergabeStation, 
					trinkwasserErwärmungsOptions, 
					exceptions);
			}

			// These errors are thrown straight away, so any failed station stops the whole run
			// before the single-pipe loops and the recursive walk.
			if (exceptions.Any())
			{
				throw new FatalServiceException(exceptions);
			}
		}

		/// <summary>
		/// Runs a chain of checks. Each failed check adds one error and returns early, which leaves
		/// the station's RücklaufTemperatur unchanged.
		/// </summary>
		private void BerechneThermoStationHeizung(Teilstrecke teilstrecke, Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos,
			IÜbergabeStation übergabeStation,
			TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptions,
			List<TalrovelException> exceptions)
		{
			// The station's own hot-water temperature takes precedence. Without it, the option for
			// decentral hot water with or without circulation is used, depending on
			// HatZirkulation.
			var pwh = übergabeStation.PwhTemperatur ?? (übergabeStation.HatZirkulation ? trinkwasserErwärmungsOptions.DezentralePwhTemperaturMitZirkulation : trinkwasserErwärmungsOptions.DezentralePwhTemperaturOhneZirkulation);

			var pwc = trinkwasserErwärmungsOptions.PwcEintrittsTemperatur;

			// Hot water must be warmer than the cold-water inlet. For example, a 10 °C inlet with
			// a 10 °C target fails here.
			if (pwh <= pwc)
			{
				exceptions.Add(new InvalidBauteilException(übergabeStation, 
					DitaTextFactory.ThermostationEintrittsTemperaturGroesserAustritt(pwc.GetGlobalDisplayStringInGradC(), pwh.GetGlobalDisplayStringInGradC())));
				return;
			}

			Volumenstrom volumenstrom;

			// When a peak flow is given, the power is derived from that flow and written back to
			// the station. Otherwise the stored power yields the flow. In both cases power and
			// flow are known afterwards.
			if (übergabeStation.Spitzendurchfluss.HasValue)
			{
				übergabeStation.Leistung = Wasser.Fluid.ConvertVolumenstromToLeistung(übergabeStation.Spitzendurchfluss.Value, pwc, pwh);

				volumenstrom = übergabeStation.Spitzendurchfluss.Value;
			}
			else //Leistung != null
			{
				volumenstrom = Wasser.Fluid.ConvertLeistungToVolumenstrom(übergabeStation.Leistung.Value, pwc, pwh);
			}
			
			// Value throws if no system supply temperature was distributed to this section.
			var systemVorlaufTemperatur = teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur.Value;

			// The primary supply must be hotter than the hot-water target. For example, 60 °C
			// supply against 60 °C hot water fails.
			if (systemVorlaufTemperatur <= pwh)
			{
				exceptions.Add(new InvalidBauteilException(übergabeStation, DitaTextFactory.ThermostationVorlaufKleinerPwhTemperatur(systemVorlaufTemperatur.GetGlobalDisplayStringInGradC(), pwh.GetGlobalDisplayStringInGradC())));
				return;
			}

			var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

			var fluid = heizungsDaten.Fluid;

			// Only water is accepted as the primary fluid of a station.
			if (!(fluid is Wasser))
			{
				exceptions.Add(new InvalidBauteilException(übergabeStation,  DitaTextFactory.ThermostationUnzulaessigesFluid()));
				return;
			}

			// A missing product is treated as an internal error. It is thrown at once instead of
			// being collected with the other errors.
			if (übergabeStation.Produkt == null)
			{
				throw new InvalidOperationException("Interner Fehler. Das Produkt für die Thermostation " + übergabeStation.DisplayName + " ist nicht gesetzt. Dimensionierung nicht möglich.");
			}

			// A null result means the product cannot deliver the requested flow with these
			// temperatures. That is reported as exceeded power.
			var primärMassenstrom = übergabeStation.TryCalcPrimärMassenstrom(fluid, systemVorlaufTemperatur, pwh, trinkwasserErwärmungsOptions.PwcEintrittsTemperatur, volumenstrom);

			if (!primärMassenstrom.HasValue)
			{
				exceptions.Add(new UngültigesBauteilProduktException(übergabeStation, 
					DitaTextFactory.ThermostationLeistungUeberschritten(übergabeStation.Leistung.Value.GetGlobalDisplayStringInKw())));
				return;
			}

			// The return temperature is the supply minus the temperature change for this mass flow
			// and power. For example, 70 °C supply and a 25 K change give 45 °C.
			übergabeStation.RücklaufTemperatur = systemVorlaufTemperatur - fluid.GetTemperaturErhöhung(primärMassenstrom.Value, übergabeStation.Leistung.Value);
		}

		/// <summary>
		/// Works post-order: all successors are finished before this section sums their results.
		/// The IstBerechnet flag prevents any section from being calculated twice.
		/// </summary>
		private void BerechneLeistungenUndMassenströme(Teilstrecke teilstrecke, Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos,
			IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos,
			IGleichzeitigkeit gleichzeitigkeit, 
			MischSystem[] mischSysteme,
			HeizungsSystemTemperaturOptionen systemTemperaturOptions)
		{
			if (teilstreckenInfos[teilstrecke].IstBerechnet)
			{
				return;
			}

			// A section that starts a single-pipe loop calculates the entire loop and returns. Its
			// successors are not visited by this recursion.
			if (einrohrKreisInfos.TryGetValue(teilstrecke, out var einrohrKreisInfo))
			{
				BerechneLeistungenUndMassenströmeEinrohrKreis(teilstrecke, gleichzeitigkeit, teilstreckenInfos, einrohrKreisInfo);
				return;
			}

			// Successors are calculated first, because the aggregation below reads their
			// TeilstreckenLeistungen and mass flows.
			var nachfolgerTeilstrecken = teilstreckenInfos[teilstrecke].NachfolgerTeilstrecken.ToArray();

			foreach (var nachfolgerTeilstrecke in nachfolgerTeilstrecken)
			{
				BerechneLeistungenUndMassenströme(nachfolgerTeilstrecke, teilstreckenInfos, einrohrKreisInfos, gleichzeitigkeit, mischSysteme, systemTemperaturOptions);
			}

			// Two factors are requested for the same section: one without and one with priority.
			// Both are passed on to the load and mass-flow results.
			var gleichzeitigketsFaktor = gleichzeitigkeit.BerechneGleichzeitigkeitsFaktor(teilstrecke, false);
			var gleichzeitigketsFaktorVorrang = gleichzeitigkeit.BerechneGleichzeitigkeitsFaktor(teilstrecke, true);

			// Only generators with positive output count. If none is left, erzeugerLeistung stays
			// null, and the generator ratio of the results below is null too.
			var thermischeErzeugerBauteile = teilstreckenInfos[teilstrecke].RelevanteThermischerErzeuger.Where(e => e.AbgabeLeistung > Leistung.Zero).ToArray();

			Leistung? erzeugerLeistung =
				thermischeErzeugerBauteile.Any() == false
					? (Leistung?)null
					: thermischeErzeugerBauteile.Sum(l => l.AbgabeLeistung.Value);

			// Teilstrecken, vor/nach einem Mischer müssen speziell behandelt werden
			if (nachfolgerTeilstrecken.Any())
			{
				// Matches a mixing system only on its incoming sections. SingleOrDefault throws if
				// a section enters more than one mixing system.
				var mischerSystem = mischSysteme.SingleOrDefault(m => m.EingehendeVorlaufTeilstrecke == teilstrecke || m.EingehendeRücklaufTeilstrecke == teilstrecke);

				if(mischerSystem != null)
				{
					SetzeTeilstreckenDatenFürMischerTeilstrecken(
						mischerSystem,
						teilstrecke, 
						teilstreckenInfos, 
						gleichzeitigketsFaktor, 
						gleichzeitigketsFaktorVorrang,
						erzeugerLeistung);
				}
				else
				{
					SetzeTeilstreckenDaten(
						teilstrecke, 
						nachfolgerTeilstrecken,
						gleichzeitigketsFaktor, 
						gleichzeitigketsFaktorVorrang,
						teilstreckenInfos,
						erzeugerLeistung);
				}				
			}
			// Teilstrecken ohne Nachfolger
			else
			{
				// A section without successors ends at a component. Only consumers receive data
				// there; any other end component leaves the section without new results.
				SetzeTeilstreckenDatenFürTeilstreckeMitEndbauteil(
					teilstrecke,
					teilstreckenInfos,
					gleichzeitigketsFaktor,
					gleichzeitigketsFaktorVorrang,
					erzeugerLeistung,
					systemTemperaturOptions);
			}

			// Must follow the branch above, because it derives temperatures and volume flow from
			// the supply and return mass flows just stored in the info.
			SetzeRedundanteTeilstreckenDaten(teilstrecke, teilstreckenInfos);

			// Set only after all data is written. A later visit from another start section then
			// returns at once.
			teilstreckenInfos[teilstrecke].IstBerechnet = true;
		}
		
		/// <summary>
		/// Every section of the loop gets its data and its IstBerechnet flag here. The first
		/// section and the last return section also receive loop-wide results that stand for the
		/// whole loop towards its parent.
		/// </summary>
		private void BerechneLeistungenUndMassenströmeEinrohrKreis(Teilstrecke ersteEinrohrTeilstrecke,
			IGleichzeitigkeit gleichzeitigkeit,
			Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos,
			EinrohrKreisInfo einrohrKreisInfo)
		{
			var gleichzeitigketsFaktor = gleichzeitigkeit.BerechneGleichzeitigkeitsFaktor(ersteEinrohrTeilstrecke, false);
			var gleichzeitigketsFaktorVorrang = gleichzeitigkeit.BerechneGleichzeitigkeitsFaktor(ersteEinrohrTeilstrecke, true);

			var thermischeErzeugerBauteile = teilstreckenInfos[ersteEinrohrTeilstrecke].RelevanteThermischerErzeuger.Where(e => e.AbgabeLeistung > Leistung.Zero).ToArray();

			Leistung? erzeugerLeistung =
				thermischeErzeugerBauteile.Any() == false
					? (Leistung?)null
					: thermischeErzeugerBauteile.Sum(l => l.AbgabeLeistung.Value);

			// For each consumer, the supply and return runs carry the full loop power and mass
			// flow. The valve section carries the bypass, and the consumer's own supply and return
			// sections carry the consumer's power and mass flow.
			foreach (var verbaucherInfo in einrohrKreisInfo.VerbraucherInfos)
			{
				foreach (var teilstrecke in verbaucherInfo.EinrohrVorlaufTeilstrecken)
				{
					SetzeTeilstreckenDatenFürEinrohrTeilstrecke(teilstrecke, teilstreckenInfos, einrohrKreisInfo.Leistung, einrohrKreisInfo.Massenstrom, verbaucherInfo.VorlaufTemperatur, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);
					teilstreckenInfos[teilstrecke].IstBerechnet = true;
				}

				foreach (var teilstrecke in verbaucherInfo.EinrohrRücklaufTeilstrecken)
				{
					SetzeTeilstreckenDatenFürEinrohrTeilstrecke(teilstrecke, teilstreckenInfos, einrohrKreisInfo.Leistung, einrohrKreisInfo.Massenstrom, verbaucherInfo.RücklaufTemperatur, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);
					teilstreckenInfos[teilstrecke].IstBerechnet = true;
				}

				// The bypass section carries the loop power minus the consumer's power. For
				// example, a 5 kW loop with a 1.2 kW consumer gives 3.8 kW at the bypass mass
				// flow.
				SetzeTeilstreckenDatenFürEinrohrTeilstrecke(verbaucherInfo.VentilTeilstrecke, teilstreckenInfos, einrohrKreisInfo.Leistung - verbaucherInfo.Verbraucher.Leistung.Value, verbaucherInfo.ByPassMassenstrom, verbaucherInfo.VorlaufTemperatur, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);
				teilstreckenInfos[verbaucherInfo.VentilTeilstrecke].IstBerechnet = true;

				SetzeTeilstreckenDatenFürEinrohrTeilstrecke(verbaucherInfo.VerbraucherVorlaufTeilstrecke, teilstreckenInfos, verbaucherInfo.Verbraucher.Leistung.Value, verbaucherInfo.VerbraucherMassenstrom, verbaucherInfo.VorlaufTemperatur, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);
				teilstreckenInfos[verbaucherInfo.VerbraucherVorlaufTeilstrecke].IstBerechnet = true;

				SetzeTeilstreckenDatenFürEinrohrTeilstrecke(verbaucherInfo.VerbraucherRücklaufTeilstrecke, teilstreckenInfos, verbaucherInfo.Verbraucher.Leistung.Value, verbaucherInfo.VerbraucherMassenstrom, verbaucherInfo.VerbraucherRücklaufTemperatur, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);
				teilstreckenInfos[verbaucherInfo.VerbraucherRücklaufTeilstrecke].IstBerechnet = true;
			}

			// The ratio is built from the TeilstreckenLeistungen that are already on the first
			// section. When they have no generator value, the ratio is null.
			var teilstreckenErgebnis = ersteEinrohrTeilstrecke.AuslegungsFall.GetHeizungsDaten();

			Verhältnis? gleichzeitigKeitsVerhältnis = teilstreckenErgebnis.TeilstreckenLeistungen.Erzeuger == null
				? (Verhältnis?)null
				: new Verhältnis(teilstreckenErgebnis.TeilstreckenLeistungen.Erzeuger.Value / teilstreckenErgebnis.TeilstreckenLeistungen.SummeBedarf);

			var fluid = ersteEinrohrTeilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid;

			var firstVerbraucherInfo = einrohrKreisInfo.VerbraucherInfos.First();

			// The supply result has the total loop mass flow at the first consumer's supply
			// temperature. The return result below uses the last consumer's return temperature.
			// All TWE shares are zero.
			var vorlaufTeilstreckenMassenströme =
				new TeilstreckenMassenströme(fluid,
					einrohrKreisInfo.Massenstrom,
					Massenstrom.Zero,
					Massenstrom.Zero,
					Massenstrom.Zero,
					Massenstrom.Zero,
					firstVerbraucherInfo.VorlaufTemperatur,
					Temperatur.Zero,
					Temperatur.Zero,
					Temperatur.Zero,
					Temperatur.Zero,
					gleichzeitigketsFaktor,
					gleichzeitigketsFaktorVorrang,
					gleichzeitigKeitsVerhältnis);

			var lastVerbraucherInfo = einrohrKreisInfo.VerbraucherInfos.Last();

			var rücklaufTeilstreckenMassenströme =
				new TeilstreckenMassenströme(fluid,
					einrohrKreisInfo.Massenstrom,
					Massenstrom.Zero,
					Massenstrom.Zero,
					Massenstrom.Zero,
					Massenstrom.Zero,
					lastVerbraucherInfo.RücklaufTemperatur,
					Temperatur.Zero,
					Temperatur.Zero,
					Temperatur.Zero,
					Temperatur.Zero,
					gleichzeitigketsFaktor,
					gleichzeitigketsFaktorVorrang,
					gleichzeitigKeitsVerhältnis);

			teilstreckenInfos[ersteEinrohrTeilstrecke].VorlaufTeilstreckenMassenströme = vorlaufTeilstreckenMassenströme;
			teilstreckenInfos[ersteEinrohrTeilstrecke].RücklaufTeilstreckenMassenströme = rücklaufTeilstreckenMassenströme;

			// The last return section of the last consumer gets the same loop-wide results as the
			// first section. This lets the loop be aggregated as one branch from either end.
			var lastEinrohrTeilstrecken = einrohrKreisInfo.VerbraucherInfos.Last().EinrohrRücklaufTeilstrecken.Last();
			teilstreckenInfos[lastEinrohrTeilstrecken].VorlaufTeilstreckenMassenströme = vorlaufTeilstreckenMassenströme;
			teilstreckenInfos[lastEinrohrTeilstrecken].RücklaufTeilstreckenMassenströme = rücklaufTeilstreckenMassenströme;
		}
		
		/// <summary>
		/// Writes a load with only the heating part, so all TWE shares are zero. The given
		/// temperature is used as both fluid temperature and design temperature.
		/// </summary>
		private void SetzeTeilstreckenDatenFürEinrohrTeilstrecke(Teilstrecke teilstrecke, Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos, Leistung leistung, Massenstrom massenstrom, Temperatur temperatur, double gleichzeitigketsFaktor, double gleichzeitigketsFaktorVorrang, Leistung? erzeugerLeistung)
		{
			var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

			heizungsDaten.TeilstreckenLeistungen = new TeilstreckenLeistungen(leistung, Leistung.Zero, Leistung.Zero, Leistung.Zero, Leistung.Zero, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);

			var fluid = teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid;

			Verhältnis? gleichzeitigKeitsVerhältnis = heizungsDaten.TeilstreckenLeistungen.Erzeuger == null
				? (Verhältnis?)null
				: new Verhältnis(heizungsDaten.TeilstreckenLeistungen.Erzeuger.Value / heizungsDaten.TeilstreckenLeistungen.SummeBedarf);

			heizungsDaten.TeilstreckenMassenströme = new TeilstreckenMassenströme(fluid,
				massenstrom,
				Massenstrom.Zero,
				Massenstrom.Zero,
				Massenstrom.Zero,
				Massenstrom.Zero,
				temperatur,
				Temperatur.Zero,
				Temperatur.Zero,
				Temperatur.Zero,
				Temperatur.Zero,
				gleichzeitigketsFaktor,
				gleichzeitigketsFaktorVorrang,
				gleichzeitigKeitsVerhältnis);

			teilstrecke.FluidTemperatur = temperatur;
			teilstrecke.AuslegungsTemperatur = temperatur;

			var dichte = heizungsDaten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur.Value);
			// The volume flow is the calculation mass flow divided by the density at the design
			// temperature. For example, 360 kg/h at 980 kg/m³ gives about 0.367 m³/h.
			heizungsDaten.Volumenstrom = heizungsDaten.TeilstreckenMassenströme.BerechnungsMassenstrom / dichte;
		}

		/// <summary>
		/// Returns a value only when the section leaves a hydraulic separator whose separator is a
		/// through-flow buffer tank. In every other case it returns null.
		/// </summary>
		private IPufferspeicherDurchflossen TryGetPufferspeicherDurchflossenInTeilstrecke(Teilstrecke teilstrecke, MischSystem[] mischSysteme)
		{
			var mischSystem = mischSysteme.SingleOrDefault(m => m.AusgehendeVorlaufTeilstrecke == teilstrecke || m.AusgehendeRücklaufTeilstrecke == teilstrecke);

			if (mischSystem is HydraulischeWeicheMischSystem hydraulischeWeiche)
			{
				return hydraulischeWeiche.HydraulischeWeiche as IPufferspeicherDurchflossen;
			}

			return null;
		}
		
		/// <summary>
		/// Derives the section's temperatures and volume flow from the stored supply and return
		/// results. It then passes the results on to a generator, a dwelling station or a
		/// return-temperature segment placed on the section.
		/// </summary>
		private void SetzeRedundanteTeilstreckenDaten(Teilstrecke teilstrecke, Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos)
		{
			var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

			var vorlaufMischTemperatur =
				teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme?.MischTemperatur;

			var rücklaufMischTemperatur =
				teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme?.MischTemperatur;

			// The fluid temperature follows the medium side of the section. A supply section takes
			// the supply mixing temperature, and any other section takes the return mixing
			// temperature.
			teilstrecke.FluidTemperatur = teilstrecke.Medium.IstVorlaufMedium()
				? vorlaufMischTemperatur
				: rücklaufMischTemperatur;

			// The design temperature is the mean of the supply and return mixing temperatures; for
			// example, 70 °C and 50 °C give 60 °C. If either one is missing, the nullable
			// arithmetic gives null.
			teilstrecke.AuslegungsTemperatur = (vorlaufMischTemperatur + rücklaufMischTemperatur) / 2;

			// Without a design temperature no density can be read, so the volume flow is set to
			// zero.
			if (teilstrecke.AuslegungsTemperatur != null)
			{
				var tempDichte = heizungsDaten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur.Value);
				heizungsDaten.Volumenstrom = heizungsDaten.TeilstreckenMassenströme.BerechnungsMassenstrom / tempDichte;
			}
			else
			{
				heizungsDaten.Volumenstrom = Volumenstrom.Zero;
			}

			// Ein evtuell vorhandener Wärmeserzeuger soll die aktuelle Teilstrecken-Massenstrom- und Leistungs-Situation erfahren
			var erzeuger = teilstrecke.GetThermischeErzeugerBauteile<IThermischerErzeuger>().SingleOrDefault();
			// A generator on the section receives the total demand and the return mixing
			// temperature of this section.
			if (erzeuger != null)
			{
				((IThermischerErzeugerMitZirkulation)erzeuger).BerechneteLeistung = heizungsDaten.TeilstreckenLeistungen.SummeBedarf;
				((IThermischerErzeugerMitZirkulation)erzeuger).BerechneteRücklaufTemperatur = rücklaufMischTemperatur;
			}
			
			// Diese Relevanz-Logik geht jetzt über das HeizungsDaten-Ergebnis in der WärmeÜbergabeStation
			var anbindungsVorlaufSegment = teilstrecke.Einbauteile.OfType<WohnungsÜbergabeStationHeizungsAnbindungsVorlaufSegment>().SingleOrDefault();
			// The dwelling station receives the calculation load of the section that holds its
			// supply connection segment.
			if (anbindungsVorlaufSegment != null) 
			{
				anbindungsVorlaufSegment.WohnungsÜbergabeStation.HeizLeistung = heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung;
			}

			// Frische Rücklauftemperatur in das Temperatur-Bestimmende-Segment der Fließrichtung mitgeben (grobe Übersicht + ggf. später zur Übergabe in 3D nötig)
			var rücklaufTemperaturBestimmendesSegment = teilstrecke.Einbauteile.OfType<IIstRücklaufTemperaturBestimmendesSegment>().SingleOrDefault();
			// The return-temperature segment receives the return mixing temperature, which may be
			// null when no return result exists.
			if (rücklaufTemperaturBestimmendesSegment != null)
			{
				rücklaufTemperaturBestimmendesSegment.SetRücklaufTemperatur(rücklaufMischTemperatur);
			}
		}

		/// <summary>
		/// Handles a section that enters a mixer or a hydraulic separator. Supply and return
		/// temperatures come from the two sides of the mixing system, and the mass flows are
		/// derived from the calculation load.
		/// </summary>
		private void SetzeTeilstreckenDatenFürMischerTeilstrecken(MischSystem mischSystem, Teilstrecke teilstrecke,
			Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos, 
			double gleichzeitigketsFaktor,
			double gleichzeitigketsFaktorVorrang,
			Leistung? erzeugerLeistung)
		{
			// The successors' loads are combined by the TeilstreckenLeistungen constructor
			// together with both simultaneity factors.
			TeilstreckenLeistungen[] nachfolgerTeilstrecken =
				teilstreckenInfos[teilstrecke].NachfolgerTeilstrecken
					.Select(n => n.AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen)
					.ToArray();

			var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

			heizungsDaten.TeilstreckenLeistungen = new TeilstreckenLeistungen(nachfolgerTeilstrecken, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);

			// By default the return temperature is read from the return result of the outgoing
			// section that has the same medium side as this section.
			var rücklaufTemperatur = teilstrecke.Medium.IstVorlaufMedium() ? teilstreckenInfos[(Teilstrecke)mischSystem.AusgehendeVorlaufTeilstrecke].RücklaufTeilstreckenMassenströme.MischTemperatur :
				teilstreckenInfos[(Teilstrecke)mischSystem.AusgehendeRücklaufTeilstrecke].RücklaufTeilstreckenMassenströme.MischTemperatur;

			// The supply temperature is this incoming section's own system supply temperature, not
			// the mixed temperature after the mixer.
			Temperatur vorlaufTemperatur = teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur.Value;
			IRohrnetzBauteil rohrnetzBauteil = null;

			if (mischSystem is MischerSchaltung mischerSchaltung)
			{
				rohrnetzBauteil = mischerSchaltung.Mischer;

				// Sonderfall Kältemischer Beimischung
				if (mischerSchaltung.SchaltungsArt == Heizung.Bauteile.KomplexeBauteile.Mischer.SchaltungsArt.KMischerB)
				{
					// Sonderfall: Vorlauf- und Rücklauftemperatur am Mischer ist vorgegeben
					if (mischerSchaltung.Mischer.Merkmale.FestgelegteRücklaufTemperatur != null)
					{
						rücklaufTemperatur = mischerSchaltung.Mischer.Merkmale.FestgelegteRücklaufTemperatur.Value;
					}
				}
			}
			else if (mischSystem is HydraulischeWeicheMischSystem hydraulischeWeiche)
			{
				rohrnetzBauteil = hydraulischeWeiche.HydraulischeWeiche;

				// Pufferspeicher
				if (hydraulischeWeiche.HydraulischeWeiche is IPufferspeicherDurchflossen pufferspeicher)
				{
					// The charging power is the fixed NachladeLeistung, or else the total demand
					// of the outgoing supply side. The load is then replaced by this power alone,
					// with both factors set to 1 so that no simultaneity reduction applies.
					pufferspeicher.BerechneteNachladeLeistung = pufferspeicher.NachladeLeistung ?? ((Teilstrecke)mischSystem.AusgehendeVorlaufTeilstrecke).AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen.SummeBedarf;

					heizungsDaten
						.TeilstreckenLeistungen = new TeilstreckenLeistungen(pufferspeicher.BerechneteNachladeLeistung.Value,
							Leistung.Zero,
							Leistung.Zero,
							Leistung.Zero,
							Leistung.Zero,
							1,
							1,
							erzeugerLeistung);
				}

				// Sonderfall: Vorlauf- und Rücklauftemperatur am Mischer ist vorgegeben
				if (hydraulischeWeiche.HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur != null)
				{
					rücklaufTemperatur = hydraulischeWeiche.HydraulischeWeiche.Merkmale.FestgelegteRücklaufTemperatur.Value;
				}
			}

			// In cooling networks the supply must be colder than the return, so the check is
			// reversed.
			var isKälteMedium = teilstrecke.Medium.IstKälteMedium();

			// The check runs only when a mixer or separator component was found. A failure throws
			// at once instead of being collected, which stops the rest of the walk.
			if (rohrnetzBauteil != null)
			{
				if (isKälteMedium)
				{
					if (vorlaufTemperatur >= rücklaufTemperatur)
					{
						var ditaText = DitaTextFactory.KaelteRuecklaufTemperaturKleinerVorlauftemperatur(vorlaufTemperatur.GetGlobalDisplayStringInGradC(), rücklaufTemperatur.GetGlobalDisplayStringInGradC());

						throw new InvalidBauteilExceptionWithoutDeleteQuickFix(rohrnetzBauteil, ditaText);
					}
				}
				else
				{

					if (vorlaufTemperatur <= rücklaufTemperatur)
					{
						var ditaText = DitaTextFactory.RuecklaufTemperaturGroesserVorlauftemperatur(vorlaufTemperatur.GetGlobalDisplayStringInGradC(), rücklaufTemperatur.GetGlobalDisplayStringInGradC());

						throw new InvalidBauteilExceptionWithoutDeleteQuickFix(rohrnetzBauteil, ditaText);
					}
				}
			}

			// One total mass flow is calculated from the calculation load and the temperature
			// spread. It is then split in proportion to each load share.
			var systemMassenstrom = CalculateMassenstrom(isKälteMedium, heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung, vorlaufTemperatur, rücklaufTemperatur, heizungsDaten.Fluid);

			// Each share's mass flow is its load divided by the calculation load, times the total.
			// For example, 30 kW heating of a 40 kW calculation load at 12 kg/min gives 9 kg/min.
			teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme = new TeilstreckenMassenströme(
				heizungsDaten.Fluid,
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.Heizung / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweZentral / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweZentralVorrang / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweDezentral / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweDezentralVorrang / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				vorlaufTemperatur,
				vorlaufTemperatur,
				vorlaufTemperatur,
				vorlaufTemperatur,
				vorlaufTemperatur,
				gleichzeitigketsFaktor,
				gleichzeitigketsFaktorVorrang,
				erzeugerLeistung == null
					? (Verhältnis?) null
					: new Verhältnis(erzeugerLeistung.Value / heizungsDaten.TeilstreckenLeistungen.SummeBedarf));

			teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme = new TeilstreckenMassenströme(
				heizungsDaten.Fluid,
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.Heizung / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweZentral / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweZentralVorrang / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweDezentral / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				Massenstrom.FromKgProMin(heizungsDaten.TeilstreckenLeistungen.TweDezentralVorrang / heizungsDaten.TeilstreckenLeistungen.BerechnungsLeistung * systemMassenstrom.InKgProMin),
				rücklaufTemperatur,
				rücklaufTemperatur,
				rücklaufTemperatur,
				rücklaufTemperatur,
				rücklaufTemperatur,
				gleichzeitigketsFaktor,
				gleichzeitigketsFaktorVorrang,
				erzeugerLeistung == null
					? (Verhältnis?)null
					: new Verhältnis(erzeugerLeistung.Value / heizungsDaten.TeilstreckenLeistungen.SummeBedarf));

			// The model stores the result of the side that matches the section's medium. The other
			// side stays only in the info, where parent sections read it.
			heizungsDaten.TeilstreckenMassenströme = teilstrecke.Medium.IstVorlaufMedium()
				? teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme
				: teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme;
		}

		/// <summary>
		/// Combines the successors' loads and their supply and return mass-flow results into this
		/// section's results.
		/// </summary>
		private void SetzeTeilstreckenDaten(Teilstrecke teilstrecke, Teilstrecke[] nachfolgerTeilstrecken,
			double gleichzeitigketsFaktor,
			double gleichzeitigketsFaktorVorrang, 
			Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos, 
			Leistung? erzeugerLeistung)
		{
			var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

			TeilstreckenLeistungen[] nachfolgerTeilstreckenLeistungen = 
				nachfolgerTeilstrecken
					.Select(n => n.AuslegungsFall.GetHeizungsDaten().TeilstreckenLeistungen)
					.ToArray();

			heizungsDaten.TeilstreckenLeistungen = new TeilstreckenLeistungen(nachfolgerTeilstreckenLeistungen, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);

			// Successors without a supply result are skipped. If none has one, the info keeps
			// whatever it held before, which is null on the first calculation.
			TeilstreckenMassenströme[] vorlaufMassenströme = nachfolgerTeilstrecken
				.Select(n => teilstreckenInfos[n].VorlaufTeilstreckenMassenströme)
				.Where(m => m != null)
				.ToArray();

			var fluid = teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid;

			Verhältnis? verhältnis =
				heizungsDaten.TeilstreckenLeistungen.Erzeuger == null
					? (Verhältnis?)null
					: new Verhältnis(heizungsDaten.TeilstreckenLeistungen.Erzeuger.Value / heizungsDaten.TeilstreckenLeistungen.SummeBedarf); 

			if (vorlaufMassenströme.Any())  // kann durchaus leer sein
			{
				teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme = new TeilstreckenMassenströme(fluid, vorlaufMassenströme, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, verhältnis);
			}
			
			TeilstreckenMassenströme[] rücklaufMassenströme = nachfolgerTeilstrecken
				.Select(n => teilstreckenInfos[n].RücklaufTeilstreckenMassenströme)
				.Where(m => m != null)
				.ToArray();

			if (rücklaufMassenströme.Any()) // kann durchaus leer sein
			{
				teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme = new TeilstreckenMassenströme(fluid, rücklaufMassenströme, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, verhältnis);
			}

			// The model gets the side matching the medium. If no successor had a result for that
			// side, the value written here can be null.
			heizungsDaten.TeilstreckenMassenströme = teilstrecke.Medium.IstVorlaufMedium() 
				? teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme
				: teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme;
		}

		/// <summary>
		/// Only sections that end at a thermal consumer get data. The return temperatures used here
		/// are, in order, the system value, the consumer's fixed value, and then the station or
		/// hot-water radiator overrides.
		/// </summary>
		private void SetzeTeilstreckenDatenFürTeilstreckeMitEndbauteil(Teilstrecke teilstrecke,
			Dictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos,
			double gleichzeitigketsFaktor,
			double gleichzeitigketsFaktorVorrang,
			Leistung? erzeugerLeistung,
			HeizungsSystemTemperaturOptionen systemTemperaturOptions)
		{
			// Es muss sich um einen Verbraucher handeln. Es kann hier ein Heizkreisverteiler oder eine Zombie-Teilstrecke vorliegen.
			if (teilstrecke.TryGetEndbauteil() is IThermischerVerbraucher verbraucher)
			{
				var heizungsDaten = teilstrecke.AuslegungsFall.GetHeizungsDaten();

				heizungsDaten.TeilstreckenLeistungen = TeilstreckenLeistungen.FromVerbraucher(verbraucher, gleichzeitigketsFaktor, gleichzeitigketsFaktorVorrang, erzeugerLeistung);

				// The system return temperature is the default. A fixed consumer return
				// temperature replaces it.
				var rücklaufTemperatur = teilstreckenInfos[teilstrecke].KorrespondierendeSystemRücklauftemperatur;

				// Sonderlogik Festgelebte Rücklauftemperatur: in das TeilstreckenInfo stecken, damit der Rücklauf-Unterschied im Vergleich zum simultanen Vorlauf berechnet werden kann.
				if (verbraucher.Merkmale.FestgelegteRücklaufTemperatur != null)
				{
					rücklaufTemperatur = verbraucher.Merkmale.FestgelegteRücklaufTemperatur.Value;
				}

				// The heating return is kept separately, because stations and hot-water radiators
				// can give the heating share a return temperature of its own.
				Temperatur heizungsRücklaufTemperatur = rücklaufTemperatur;

				if (verbraucher is IÜbergabeStation übergabeStation)
				{
					// For a station, the TWE return is its calculated RücklaufTemperatur. Value
					// requires that the station step succeeded, and that step throws on any
					// station error before the walk begins.
					rücklaufTemperatur = übergabeStation.RücklaufTemperatur.Value;

					// Sonderlogik Festgelebte Heizungs-Rücklauftemperatur: separat ausweisen, da es hier auch um eine Mischung handeln kann.
					if (übergabeStation.FestgelegteHeizungsRücklaufTemperatur != null)
					{
						heizungsRücklaufTemperatur = übergabeStation.FestgelegteHeizungsRücklaufTemperatur.Value;
					}
				}

				// Sonderlogik heizungsrelevanter (=reiner) Trinkwasser-Wärmeverbraucher wie zum Beispiel Warmwasser-Heizkörper
				if (verbraucher.HauptBauteil is ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung trinkwasserWärmeVerbraucherMitHeizungsAnbindung)
				{
					if (trinkwasserWärmeVerbraucherMitHeizungsAnbindung.FestgelegteHeizungsRücklaufTemperatur.HasValue)
					{
						heizungsRücklaufTemperatur = trinkwasserWärmeVerbraucherMitHeizungsAnbindung.FestgelegteHeizungsRücklaufTemperatur.Value;
					}
				}

				// Adds collected errors but does not stop. The check is made against the system
				// supply temperature, not against the mixed value chosen below.
				CheckVerbraucherVorlaufTemperatur(verbraucher, teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur.Value, systemTemperaturOptions);

				var GemischterVorlaufBezogen = teilstreckenInfos[teilstrecke].KorrespondierendeSystemVorlauftemperatur.Value;

				// Sonderlogik Festgelebte Vorlauftemperatur: auf die Wärmeverbraucher-Ebene mitnehmen
				if (verbraucher.Merkmale.FestgelegteVorlaufTemperatur != null)
				{
					GemischterVorlaufBezogen = verbraucher.Merkmale.FestgelegteVorlaufTemperatur.Value;
				}

				var isKälteMedium = teilstrecke.Medium.IstKälteMedium();

				// If either pair of temperatures is invalid, both results become empty mass flows
				// and the method returns early. In that case the model's TeilstreckenMassenströme
				// is left as it was.
				if (!CheckVerbraucherTemperatur(isKälteMedium, verbraucher, GemischterVorlaufBezogen, rücklaufTemperatur) || 
					!CheckVerbraucherTemperatur(isKälteMedium, verbraucher, GemischterVorlaufBezogen, heizungsRücklaufTemperatur))
				{
					teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme = new TeilstreckenMassenströme(heizungsDaten.Fluid);
					teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme = new TeilstreckenMassenströme(heizungsDaten.Fluid);
					return;
				}

				var isKältemedium = teilstrecke.Medium.IstKälteMedium();

				Verhältnis? verhältnis =
					heizungsDaten.TeilstreckenLeistungen.Erzeuger == null
						? (Verhältnis?)null
						: new Verhältnis(heizungsDaten.TeilstreckenLeistungen.Erzeuger.Value / heizungsDaten.TeilstreckenLeistungen.SummeBedarf);

				// The heating share uses the heating return temperature, while the four TWE shares
				// use the TWE return. The supply and return results therefore hold the same mass
				// flows and differ only in temperatures.
				teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme = new TeilstreckenMassenströme(
					heizungsDaten.Fluid,
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.Heizung, GemischterVorlaufBezogen,  heizungsRücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweZentral, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweZentralVorrang, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweDezentral, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweDezentralVorrang, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					GemischterVorlaufBezogen,
					GemischterVorlaufBezogen,
					GemischterVorlaufBezogen,
					GemischterVorlaufBezogen,
					GemischterVorlaufBezogen,
					gleichzeitigketsFaktor,
					gleichzeitigketsFaktorVorrang,
					verhältnis);

				// The first return temperature belongs to the heating share and the other four to
				// the TWE shares, in the same order as the mass flows.
				teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme = new TeilstreckenMassenströme(
					heizungsDaten.Fluid,
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.Heizung, GemischterVorlaufBezogen, heizungsRücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweZentral, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweZentralVorrang, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweDezentral, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					CalculateMassenstrom(isKältemedium, heizungsDaten.TeilstreckenLeistungen.TweDezentralVorrang, GemischterVorlaufBezogen, rücklaufTemperatur, heizungsDaten.Fluid),
					heizungsRücklaufTemperatur,
					rücklaufTemperatur,
					rücklaufTemperatur,
					rücklaufTemperatur,
					rücklaufTemperatur,
					gleichzeitigketsFaktor,
					gleichzeitigketsFaktorVorrang,
					verhältnis);

				heizungsDaten.TeilstreckenMassenströme = teilstrecke.Medium.IstVorlaufMedium() 
					? teilstreckenInfos[teilstrecke].VorlaufTeilstreckenMassenströme
					: teilstreckenInfos[teilstrecke].RücklaufTeilstreckenMassenströme;
			}
		}

		/// <summary>
		/// Compares temperatures without stopping the calculation. It adds one error per distinct
		/// component and text to the shared list.
		/// </summary>
		private void CheckVerbraucherVorlaufTemperatur(IThermischerVerbraucher verbraucher, Temperatur systemVorlaufTemperatur, HeizungsSystemTemperaturOptionen systemTemperaturOptions)
		{
			if (verbraucher.Merkmale.FestgelegteVorlaufTemperatur != null)
			{
				var verbraucherVorlaufTemperatur = verbraucher.Merkmale.FestgelegteVorlaufTemperatur.Value;

				// A mismatch is reported, but the consumer's fixed supply temperature is still
				// used for the heat-exchanger check below.
				if (systemVorlaufTemperatur != verbraucherVorlaufTemperatur)
				{
					var ditaText = DitaTextFactory.VerbraucherVorlaufTemperaturWeichtAb(verbraucherVorlaufTemperatur.GetGlobalDisplayStringInGradC(), systemVorlaufTemperatur.GetGlobalDisplayStringInGradC());

					if (!_talrovelExceptions
						.OfType<InvalidBauteilExceptionWithoutDeleteQuickFix>()
						.Any(e => e.RohrnetzBauteile.Contains(verbraucher) && e.DitaText.Text == ditaText.Text))
					{
						_talrovelExceptions.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(verbraucher, ditaText));
					}
				}

				systemVorlaufTemperatur = verbraucherVorlaufTemperatur;
			}

			if (verbraucher is WärmeTauscher wärmeTauscher)
			{
				// For a heat exchanger, the supply temperature on its side must be above its
				// generator supply, the fixed one or the option value. For example, 50 °C against
				// 55 °C fails.
				var erzeugerVorlaufTemperatur = wärmeTauscher.Merkmale.Erzeuger.FestgelegteVorlaufTemperatur ?? systemTemperaturOptions.VorlaufTemperaturWärmeerzeuger.Value;

				if (systemVorlaufTemperatur <= erzeugerVorlaufTemperatur)
				{
					var ditaText = DitaTextFactory.HZ_WT_PrimaerGroesserSekundaerTemperatur(systemVorlaufTemperatur.GetGlobalDisplayStringInGradC(), erzeugerVorlaufTemperatur.GetGlobalDisplayStringInGradC());
					if (!_talrovelExceptions
						.OfType<InvalidBauteilExceptionWithoutDeleteQuickFix>()
						.Any(e => e.RohrnetzBauteile.Contains(verbraucher) && e.DitaText.Text == ditaText.Text))
					{
						_talrovelExceptions.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(verbraucher, ditaText));
					}
				}
			}
			else if (verbraucher is KälteTauscher kälteTauscher)
			{
				// For a cooling exchanger the rule is reversed: the supply temperature must lie
				// below the generator supply temperature.
				var erzeugerVorlaufTemperatur = kälteTauscher.Merkmale.Erzeuger.FestgelegteVorlaufTemperatur ?? systemTemperaturOptions.VorlaufTemperaturKälteerzeuger.Value;

				if (systemVorlaufTemperatur >= erzeugerVorlaufTemperatur)
				{
					var ditaText = DitaTextFactory.HZ_KT_PrimaerKleinerSekundaerTemperatur(systemVorlaufTemperatur.GetGlobalDisplayStringInGradC(), erzeugerVorlaufTemperatur.GetGlobalDisplayStringInGradC());

					if (!_talrovelExceptions
						.OfType<InvalidBauteilExceptionWithoutDeleteQuickFix>()
						.Any(e => e.RohrnetzBauteile.Contains(verbraucher) && e.DitaText.Text == ditaText.Text))
					{
						_talrovelExceptions.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(verbraucher, ditaText));
					}
				}
			}
		}

		/// <summary>
		/// Returns false and records an error when supply and return are in the wrong order for the
		/// medium. Equal temperatures also fail in both cases.
		/// </summary>
		private bool CheckVerbraucherTemperatur(bool istKälteMedium, IRohrnetzBauteil bauteil, Temperatur vorlaufTemperatur, Temperatur rücklaufTemperatur)
		{
			DitaText ditaText = null;

			if (istKälteMedium)
			{
				if (vorlaufTemperatur >= rücklaufTemperatur)
				{
					// The cooling text formats raw degrees Celsius with one decimal place, whereas
					// the heating text uses the global display format.
					ditaText = DitaTextFactory.KaelteRuecklaufTemperaturKleinerVorlauftemperatur(vorlaufTemperatur.InGradC.ToString("F1"), rücklaufTemperatur.InGradC.ToString("F1"));
				}
			}
			else
			{
				if (vorlaufTemperatur <= rücklaufTemperatur)
				{
					ditaText = DitaTextFactory.RuecklaufTemperaturGroesserVorlauftemperatur(vorlaufTemperatur.GetGlobalDisplayStringInGradC(), rücklaufTemperatur.GetGlobalDisplayStringInGradC());
				}
			}

			if (ditaText != null)
			{
				if (!_talrovelExceptions
					.OfType<InvalidBauteilExceptionWithoutDeleteQuickFix>()
					.Any(e => e.RohrnetzBauteile.Contains(bauteil) && e.DitaText.Text == ditaText.Text))
				{
					_talrovelExceptions.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(bauteil, ditaText));
				}

				return false;
			}
			
			return true;
		}

		/// <summary>
		/// berechnet den Massenstrom auf Basis von
		/// x kg/m³  = Dichte
		/// und y = DeltaT * c
		/// x * y * Q = Pi
		/// Pi = Leistung aka Energie pro Zeiteinheit
		/// Q = Volumenstrom = Massenstrom/Dichte
		/// c = spezifische Wärmekapazität
		/// (aus wikipedia:
		/// Die spezifische Wärmekapazität (manchmal auch spezifische Wärme genannt) stellt ein Maß dafür dar, wie viel Wärmeenergie man einem Körper bestimmter Masse (in Gramm oder Kilogramm) je Temperaturerhöhung (in Kelvin oder Grad Celsius) zuführen muss.[1]
		///</summary>
		private Massenstrom CalculateMassenstrom(bool istKälteNetz, Leistung leistung, Temperatur maxTemperatur, Temperatur minTemperatur, IFluid fluid)
		{	
			// wenn es ein Kältenetz gibt, sind die Temperaturen im Rohrnetz losgelöst von anderen Systemen
			// deshalb müssen nun auch max und min vertauscht werden
			if (istKälteNetz)
			{
				var temp = maxTemperatur;
				maxTemperatur = minTemperatur;
				minTemperatur = temp;
			}

			// A zero load returns zero at once, without calling the fluid conversion.
			if (leistung == Leistung.Zero)
			{
				// if leistung == 0 the calculation failes, so we can assume a ZeroResult
				return Massenstrom.Zero;
			}

			// After the swap, minTemperatur always holds the original maximum argument in cooling
			// networks, which gives the conversion the spread in the order it expects.
			return fluid.ConvertLeistungToMassenstrom(leistung, minTemperatur, maxTemperatur);
		}

		/// <summary>
		/// The internal mass flow of each separator is the incoming supply mass flow minus the
		/// outgoing one. For example, 800 minus 500 gives 300, and it becomes negative when the
		/// outgoing side carries more.
		/// </summary>
		public void BerechneInterneMassenströmeDerHydraulischeWeichen(IEnumerable<HydraulischeWeicheMischSystem> hydraulischeWeicheMischSysteme)
		{
			foreach (var hydraulischeWeiche in hydraulischeWeicheMischSysteme)
			{
				var ihnHydraulischeWeiche = hydraulischeWeiche.HydraulischeWeiche;
				var eingehendeVorlaufTeilstrecke = (Teilstrecke)hydraulischeWeiche.EingehendeVorlaufTeilstrecke;
				var ausgehendeVorlaufTeilstrecke = (Teilstrecke)hydraulischeWeiche.AusgehendeVorlaufTeilstrecke;
	
				var eingehendeVorlaufMassenstrom = eingehendeVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Massenstrom;
				var ausgehendeVorlaufMassenstrom = ausgehendeVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Massenstrom;

				var differenz = eingehendeVorlaufMassenstrom - ausgehendeVorlaufMassenstrom;

				ihnHydraulischeWeiche.InternerMassenstrom = differenz;
			}
		}
		
		/// <summary>
		/// Walks each flow path from its generator and assigns supply and return temperatures to
		/// every section. After a section that enters a mixing system, the temperatures change for
		/// the sections that follow on that path.
		/// </summary>
		private void VerteileSystemtemperaturen(IEnumerable<IHeizungsFließweg> fließwege, 
			IReadOnlyDictionary<Teilstrecke, TeilstreckenInfo> teilstreckenInfos, 
			MischSystem[] mischSysteme,
			HeizungsSystemTemperaturOptionen systemTemperaturOptions)
		{
			// The ids are sorted without regard to case before joining, so the same set of
			// generators always gives the same key.
			string GenerateErzeugerKey(IEnumerable<IThermischerErzeuger> thermischerErzeuger)
			{
				return string.Join(",", thermischerErzeuger
					.Select(r => r.ObjectId)
					.OrderBy(id => id, StringComparer.OrdinalIgnoreCase));
			}

			// Holds generator keys already warned about, so each generator group gets the
			// differing-temperature warning only once per run.
			var ausgegebeneMessages = new HashSet<string>();

			foreach (var fließweg in fließwege)
			{
				// Single requires exactly one generator on the first section of each flow path,
				// and throws for none or for several.
				var thermischeErzeuger = fließweg.Teilstrecken.First().GetThermischeErzeugerBauteile<IThermischerErzeuger>().Single();

				var vorlaufTemperatur = thermischeErzeuger.TryGetVorlaufTemperatur(systemTemperaturOptions).Value;
				var rücklaufTemperatur = thermischeErzeuger.TryGetRücklaufTemperatur(systemTemperaturOptions).Value;

				foreach (var teilstrecke in fließweg.Teilstrecken)
				{
					var teilstreckenInfo = teilstreckenInfos[teilstrecke];

					// The first flow path to reach a section fixes its supply temperature, and a
					// later path with a different value only raises a warning. The return
					// temperature, by contrast, is overwritten by every path, so the last one
					// wins.
					if (teilstreckenInfo.KorrespondierendeSystemVorlauftemperatur != null)
					{
						if (teilstreckenInfo.KorrespondierendeSystemVorlauftemperatur != vorlaufTemperatur)
						{
							// Hier hat ein anderer Erzeuger bereits eine andere Temperatur gesetzt. Dann erhält der Erzeuger eine Warnmeldung 
							var erzeugerKey = GenerateErzeugerKey(teilstreckenInfo.RelevanteThermischerErzeuger);

							if (!ausgegebeneMessages.Contains(erzeugerKey))
							{
								var message = MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(teilstreckenInfo.RelevanteThermischerErzeuger, DitaTextFactory.ErzeugergruppeVorlauftemperaturenUnterschiedlich()), MessageLevel.Warning);
								_messageCollection.Add(message);

								ausgegebeneMessages.Add(erzeugerKey);
							}
						}
					}
					else
					{
						teilstreckenInfo.KorrespondierendeSystemVorlauftemperatur = vorlaufTemperatur;
					}

					teilstreckenInfo.KorrespondierendeSystemRücklauftemperatur = rücklaufTemperatur;

					// A mixer sets the supply temperature for the following sections, except for
					// KMischerB, and it always sets the return temperature. A hydraulic separator
					// changes only the return temperature.
					var mischSystem = mischSysteme.SingleOrDefault(m => m.EingehendeVorlaufTeilstrecke == teilstrecke || m.EingehendeRücklaufTeilstrecke == teilstrecke);

					if (mischSystem != null)
					{
						if(mischSystem is MischerSchaltung mischer)
						{
							// Sonderfall: KMischerB vorlauftemperatur wird nicht übergeben, da sie im Mischer vorgegeben wird
							if (mischer.SchaltungsArt != Heizung.Bauteile.KomplexeBauteile.Mischer.SchaltungsArt.KMischerB)
							{
								vorlaufTemperatur = mischer.Mischer.TryGetEingestellteVorlaufTemperatur(systemTemperaturOptions).Value;
							}

							rücklaufTemperatur = mischer.Mischer.TryGetEingestellteRücklaufTemperatur(systemTemperaturOptions).Value;
						}
						else if(mischSystem is HydraulischeWeicheMischSystem hydraulischeWeiche)
						{
							rücklaufTemperatur = hydraulischeWeiche.HydraulischeWeiche.TryGetEingestellteRücklaufTemperatur(systemTemperaturOptions).Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only sections with IstZirkulierend false are changed.
		/// </summary>
		private void SetzeAuslegungsTemperaturenFürNichtzirkulierendeTeilstrecken(IEnumerable<Teilstrecke> alleTeilstrecken)
		{
			foreach (var teilstrecke in alleTeilstrecken.Where(ts => ts.IstZirkulierend == false))
			{
				teilstrecke.AuslegungsTemperatur = teilstrecke.DefaultUmgebungsTemperatur;
			}
		}

		/// <summary>
		/// Builds the successor graph first, because the temperature distribution writes into the
		/// same dictionary.
		/// </summary>
		private Dictionary<Teilstrecke, TeilstreckenInfo> ErmittleTeilstreckenInformationen(IHeizungsFließweg[] fließwege, MischSystem[] mischSysteme, HeizungsSystemTemperaturOptionen systemTemperaturOptions,
			IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
		{
			var teilstreckenInfos = ErmittleNachfolgerTeilstreckenWärmeErzeugerUndVerbraucher(fließwege, mischSysteme, einrohrKreisInfos);

			VerteileSystemtemperaturen(fließwege, teilstreckenInfos, mischSysteme, systemTemperaturOptions);

			return teilstreckenInfos;
		}

		/// <summary>
		/// Each flow path is walked backwards from its consumer, so the section visited just before
		/// becomes the successor of the current one, meaning the next section towards the consumer.
		/// </summary>
		private Dictionary<Teilstrecke, TeilstreckenInfo> ErmittleNachfolgerTeilstreckenWärmeErzeugerUndVerbraucher(IHeizungsFließweg[] fließwege, MischSystem[] mischSysteme,
			IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
		{
			var ziel = new Dictionary<Teilstrecke, TeilstreckenInfo>();

			foreach (var fließweg in fließwege)
			{
				Teilstrecke vorherigeTeilstrecke = null;
				var wärmeVerbraucher = fließweg.TryGetVerbraucher();
				var istVerbraucherAktiv = true;

				foreach (var teilstrecke in fließweg.Teilstrecken.Reverse())
				{
					if (!ziel.ContainsKey(teilstrecke))
					{
						ziel.Add(teilstrecke, new TeilstreckenInfo());
					}

					// Shared sections collect successors from several paths, and the Contains
					// check keeps each successor only once.
					if (vorherigeTeilstrecke  != null && !ziel[teilstrecke].NachfolgerTeilstrecken.Contains(vorherigeTeilstrecke))
					{
						ziel[teilstrecke].NachfolgerTeilstrecken.Add(vorherigeTeilstrecke);
					}

					// The consumer is attached from the end back to the section leaving a buffer
					// tank, including that section. Sections nearer the generator do not get it.
					if(wärmeVerbraucher != null && istVerbraucherAktiv)
					{
						ziel[teilstrecke].WärmeVerbraucher.Add(wärmeVerbraucher);
					}

					if(TryGetPufferspeicherDurchflossenInTeilstrecke(teilstrecke, mischSysteme) != null)
					{
						istVerbraucherAktiv = false;
					}

					vorherigeTeilstrecke = teilstrecke;
				}

				// Walked forwards from the generator. Each section gets the generator until a
				// section leaving a buffer tank is reached, and from there on nothing is added,
				// including to that section itself.
				var thermischeErzeuger = fließweg.Teilstrecken.First().GetThermischeErzeugerBauteile<IThermischerErzeuger>().Single();

				// jetzt die von der Temperatur des Erzeugers abhängigen Informationen setzen
				foreach (var teilstrecke in fließweg.Teilstrecken)
				{
					var pufferspeicherDurchflossen = TryGetPufferspeicherDurchflossenInTeilstrecke(teilstrecke, mischSysteme);
					if (pufferspeicherDurchflossen != null)
					{
						thermischeErzeuger = null;
					}

					if (thermischeErzeuger != null)
					{
						ziel[teilstrecke].RelevanteThermischerErzeuger.Add(thermischeErzeuger);
					}
				}
			}

			foreach (var einrohrKreisInfo in einrohrKreisInfos)
			{
				// Only loops with exactly one consumer qualify; a null VerbraucherInfos is skipped
				// by the null-conditional check.
				if (einrohrKreisInfo.Value.VerbraucherInfos?.Length == 1) // In der Vorlauframbe können ohne Verbraucher sein ..dazu gehören die Hydraulischen Weichen bei TWE z.B.
				{
					var einrohrVerbraucherInfo = einrohrKreisInfo.Value.VerbraucherInfos.Single();

					var ts = einrohrVerbraucherInfo.VentilTeilstrecke;

					// A valve section that is not yet in the dictionary gets an info whose
					// successors are the return sections. Its fluid is copied from the first
					// supply section, and First throws if there is no supply section.
					if (ts != null && !ziel.ContainsKey(ts))
					{
						var ventilTeilstreckenInfos = new TeilstreckenInfo();
						ziel.Add(ts, ventilTeilstreckenInfos);

						foreach (var tsRuecklauf in einrohrVerbraucherInfo.EinrohrRücklaufTeilstrecken)
						{
							ventilTeilstreckenInfos.NachfolgerTeilstrecken.Add(tsRuecklauf);
						}

						ts.AuslegungsFall.GetHeizungsDaten().Fluid = einrohrVerbraucherInfo.EinrohrVorlaufTeilstrecken.First().AuslegungsFall.GetHeizungsDaten().Fluid;
					}
				}
			}

			return ziel;
		}
	}
}
