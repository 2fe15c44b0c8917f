/*
 * Converts hydraulic calculation objects for potable water into API result components, with
 * helpers that read design-case data from the pipe segment an element sits on. The dwelling
 * transfer station with circulation looks up the segments of its three inner elements and computes
 * a pressure loss for each one it finds. It fills flow temperature and spread from the station's
 * own properties or from the dimensioning options. The other helpers use the same segment lookups
 * and return null, zero or false when a segment or its data is missing.
 */
using System.Collections.Generic;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
	public partial class PotableWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
	{
		private Component GetComponentForWohnungsÜbergabeStationMitZirkulation(WohnungsÜbergabeStationMitZirkulation wohnungsÜbergabeStationMitZirkulation, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
		{
			ComponentData componentData = GetComponentData(wohnungsÜbergabeStationMitZirkulation, pipeSement2RohrMapping);

			// Each lookup may return null; the null-conditional calls below then leave the
			// matching pressure loss null, and that null reaches GetValue.
			Teilstrecke? teilstreckeWärmetauscherEntnahmeSeite = TryGetTeilstreckeVonEinbauteil(wohnungsÜbergabeStationMitZirkulation.PwcAusgang);
			Teilstrecke? teilstreckeWärmetauscherBedarfsSeite = TryGetTeilstreckeVonEinbauteil(wohnungsÜbergabeStationMitZirkulation.PwhAusgang);
			Teilstrecke? teilstreckeMerkmal = TryGetTeilstreckeVonEinbauteil(wohnungsÜbergabeStationMitZirkulation.PwhcEinbauteil);

			DruckVerlust? druckverlustMerkmalRegler = teilstreckeWärmetauscherEntnahmeSeite?.AuslegungsFall.BerechneDruckverlust(Wasser.Fluid, wohnungsÜbergabeStationMitZirkulation.PwcAusgang);
			DruckVerlust? druckverlustPrimärseitigerWw = teilstreckeWärmetauscherBedarfsSeite?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, wohnungsÜbergabeStationMitZirkulation.PwhAusgang);
			DruckVerlust? druckverlustSekundäraffinesWärmetauscherBypassRohr = teilstreckeMerkmal?.AuslegungsFall.TryBerechneDruckverlust(Wasser.Fluid, wohnungsÜbergabeStationMitZirkulation.PwhcEinbauteil);

			// A value set on the station takes precedence, and the circulation dimensioning
			// default is used only when the property is null; the same holds for the spread below.
			Temperatur vorlaufTemperaturWwBehälter = wohnungsÜbergabeStationMitZirkulation.Merkmale.VorlaufTemperatur ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
			TemperaturDifferenz maximalZulässigeSekundäreSpreizung = wohnungsÜbergabeStationMitZirkulation.Merkmale.TemperaturSpreizung ?? _imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;

			// Units passed to the result: the three pressure losses and the pump head in hPa, pump
			// flow in l/h, flow temperature in °C, spread in K and the kv value in m³/h.
			return new WohnungsübergabestationMitZirkulation(componentData, GetValue(druckverlustMerkmalRegler?.InHPa), GetValue(druckverlustPrimärseitigerWw?.InHPa), GetValue(druckverlustSekundäraffinesWärmetauscherBypassRohr?.InHPa), GetValue(wohnungsÜbergabeStationMitZirkulation.Pumpe.PumpenDruckdifferenz?.InHPa), GetValue(wohnungsÜbergabeStationMitZirkulation.Pumpe.Volumenstrom?.InLtrProH), vorlaufTemperaturWwBehälter.InGradC, maximalZulässigeSekundäreSpreizung.InKelvin, GetValue(wohnungsÜbergabeStationMitZirkulation.Merkmale.KvWertTrinkwasser?.InM3ProH));
		}

		/// <summary>
		/// Starts at DruckVerlust.Zero and replaces it only when a segment exists, it has hydraulic
		/// data, that data has a flow, and the segment has a design temperature. The zeta-based
		/// loss then uses the segment's pipe inner diameter and the design case's flow direction.
		/// </summary>
		private DruckVerlust GetDruckverlustFürEinbauteil(EinbauteilMitZetaWert einbauteilMitZetaWert)
		{
			DruckVerlust druckverlust = DruckVerlust.Zero;

			Teilstrecke? teilstrecke = TryGetTeilstreckeVonEinbauteil(einbauteilMitZetaWert);
			var betriebsFallDaten = teilstrecke?.AuslegungsFall.TryGetHydraulikDaten();
			if (betriebsFallDaten != null)
			{
				if (betriebsFallDaten.Volumenstrom.HasValue)
				{
					if (teilstrecke.AuslegungsTemperatur.HasValue)
					{
						druckverlust = einbauteilMitZetaWert.BerechneDruckverlust(betriebsFallDaten.Fluid, betriebsFallDaten.Volumenstrom.Value, teilstrecke.AuslegungsTemperatur.Value, teilstrecke.Rohr.Innendurchmesser, teilstrecke.AuslegungsFall.Fließrichtung);
					}
				}
			}

			return druckverlust;
		}

		/// <summary>
		/// Wraps the shared component data with the segment length in metres.
		/// </summary>
		private Component GetPipeSegment(PipeSegment pipeSegment, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
		{
			ComponentData componentData = GetComponentData(pipeSegment, pipeSement2RohrMapping);
			return new Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment(componentData, pipeSegment.Länge.InMeter);
		}

		/// <summary>
		/// Checks run in this order: no properties gives false, and existing scald protection or a
		/// consumer where it is not relevant also gives false. An explicit per-consumer setting
		/// then wins. Otherwise washbasins use the washbasin option and every other variant uses
		/// the shower and bathtub option. For example, a washbasin with no protection, relevant,
		/// and no explicit setting returns WaschtischeAufVerbrühschutzPrüfen.
		/// </summary>
		private bool GetVerbrühungsschutzÜberprüfen(MischVerbraucher? mischVerbraucher)
		{
			if (mischVerbraucher?.Merkmale == null)
				return false;

			if (mischVerbraucher.Merkmale.HatVerbrühschutz || !mischVerbraucher.Merkmale.IstVerbrühschutzRelevantFürVerbraucher)
				return false;

			if (mischVerbraucher.Merkmale.AufVerbrühschutzPrüfen.HasValue)
			{
				return mischVerbraucher.Merkmale.AufVerbrühschutzPrüfen.Value;
			}
			else if (mischVerbraucher.Merkmale.VerbraucherVariante == VerbraucherVariante.Waschtisch)
			{
				return _imTrinkwasserOptionen.TrinkwasserValidierungsOptionen.WaschtischeAufVerbrühschutzPrüfen;
			}

			return _imTrinkwasserOptionen.TrinkwasserValidierungsOptionen.DuscheUndBadewannenAufVerbrühschutzPrüfen;
		}

		/// <summary>
		/// The segment found is handed back through the out parameter so the caller can reuse it.
		/// It is null whenever the method returns null for a missing segment.
		/// </summary>
		private Volumenstrom? GetVolumenstromFürBauteil(IRohrnetzBauteil bauteil, out Teilstrecke? teilstrecke)
		{
			teilstrecke = TryGetTeilstreckeVonBauteil(bauteil);

			if (teilstrecke == null)
				return null;

			FluidTeilstreckenErgebnis betriebsFallDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();

			return betriebsFallDaten.Volumenstrom;
		}

		/// <summary>
		/// Same lookup as for a component but keyed by installed element, without returning the
		/// segment.
		/// </summary>
		private Volumenstrom? GetVolumenstromFürEinbauteil(Einbauteil einbauteil)
		{
			Teilstrecke? teilstrecke = TryGetTeilstreckeVonEinbauteil(einbauteil);

			if (teilstrecke == null)
				return null;

			FluidTeilstreckenErgebnis betriebsFallDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();

			return betriebsFallDaten.Volumenstrom;
		}
	}
}
