/*
 * Turns thermal generators and heat exchangers from the heating model into result components. A
 * generator is handed to the pump-equipped builder, or becomes a Kälteerzeuger if it is a cooling
 * generator, or otherwise a Kessel. Heat and cooling exchangers each gather their consumer-side
 * flow paths, the design-case heating data of the last supply segment and the secondary supply
 * temperature, then share one builder that yields a Wärmeübertrager. Optional readings pass
 * through GetValue, while missing zeta values fall back to ZetaWert.Zero and missing supply
 * temperatures to 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Heizung;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
	public partial class HeatingComponentPropertiesExtractor : ComponentPropertiesExtractor
	{
		/// <summary>
		/// The pump subtype is tested first, so a generator with a pump takes that path even if it
		/// also implements IKälteErzeuger.
		/// </summary>
		private Component GetComponentForThermischerErzeuger(ThermischerErzeuger thermischerErzeuger, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
		{
			var componentData = GetComponentData(thermischerErzeuger, pipeSement2RohrMapping);
			if (thermischerErzeuger is ThermischerErzeugerMitPumpe thermischerErzeugerMitPumpe)
				return GetComponentForThermischererzeugerMitPumpe(thermischerErzeugerMitPumpe, pipeSement2RohrMapping);

			// A cooling generator gets the same arguments as a Kessel except the two
			// temperature-limit values, which only the boiler carries.
			if (thermischerErzeuger is IKälteErzeuger)
			{
				return new Kälteerzeuger(
					componentData,
					GetValue(thermischerErzeuger.Merkmale.AbgabeLeistung?.InKW),
					GetValue(thermischerErzeuger.BerechneteLeistung?.InKW),
					GetValue(thermischerErzeuger.Merkmale.FestgelegterInhalt?.InLtr),
					GetValue(thermischerErzeuger.BerechneteRücklaufTemperatur?.InGradC),
					GetValue(thermischerErzeuger.RücklaufTemperatur?.InGradC),
					GetValue(thermischerErzeuger.TryGetDruckverlust(TryGetTeilstreckeVonBauteil)?.InHPa),
					thermischerErzeuger.ZetaWert?.Value ?? ZetaWert.Zero.Value,
					thermischerErzeuger.AnlagenVolumen.InLtr,
					thermischerErzeuger.TryGetVorlaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)?.InGradC ?? 0,
					GetValue(thermischerErzeuger.Merkmale.KvWert?.InM3ProH));
			}

			// For both limits, a fixed characteristic value wins when set and the default
			// characteristic is used otherwise. The supply temperature becomes 0 when
			// TryGetVorlaufTemperatur cannot determine it.
			return new Kessel(
				componentData,
				GetValue(thermischerErzeuger.Merkmale.AbgabeLeistung?.InKW),
				GetValue(thermischerErzeuger.BerechneteLeistung?.InKW),
				GetValue(thermischerErzeuger.Merkmale.FestgelegterInhalt?.InLtr),
				GetValue(thermischerErzeuger.BerechneteRücklaufTemperatur?.InGradC),
				GetValue(thermischerErzeuger.RücklaufTemperatur?.InGradC),
				GetValue(thermischerErzeuger.TryGetDruckverlust(TryGetTeilstreckeVonBauteil)?.InHPa),
				thermischerErzeuger.ZetaWert?.Value ?? ZetaWert.Zero.Value,
				thermischerErzeuger.AnlagenVolumen.InLtr,
				thermischerErzeuger.Merkmale.FestgelegtesMaximumTemperaturregler?.InGradC ?? thermischerErzeuger.Merkmale.MaximumTemperaturregler.InGradC,
				thermischerErzeuger.Merkmale.FestgelegteSicherheitsTemperaturBegrenzung?.InGradC ?? thermischerErzeuger.Merkmale.SicherheitsTemperaturBegrenzung.InGradC,
				thermischerErzeuger.TryGetVorlaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)?.InGradC ?? 0,
				GetValue(thermischerErzeuger.Merkmale.KvWert?.InM3ProH));
		}

		/// <summary>
		/// An exchanger acts as a generator on one side and a consumer on the other, so it is
		/// viewed through both interfaces. The explicit casts throw InvalidCastException at runtime
		/// if the object does not implement that interface.
		/// </summary>
		private Component GetComponentForWärmeTauscher(WärmeTauscher wärmeTauscher, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
		{
			var componentData = GetComponentData(wärmeTauscher, pipeSement2RohrMapping);
			var erzeugerVorwärts = (Core.Hydraulic.Heizung.Bauteile.Erzeuger.IThermischerErzeuger)wärmeTauscher;
			var verbraucherHeizungsTauscher = (IThermischerVerbraucher)wärmeTauscher;
			// Both flow paths are looked up from the consumer view and may be null. Null values
			// propagate into the builder instead of stopping conversion.
			var vorlaufFließweg = TryGetVorlaufFließweg(verbraucherHeizungsTauscher);
			var rücklaufFließweg = TryGetRücklaufFließweg(verbraucherHeizungsTauscher);
			// Heating data (used for the mass flow) come from the design case of the supply path's
			// final segment. The null-conditional only covers a missing path: Last() still throws
			// on a path with no segments.
			var verbraucherHeizungsDaten = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();
			var vorlaufTemperaturSekundär = wärmeTauscher
				.TryGetVorlaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)
				?.InGradC ?? 0d;

			// Vorlauf1 supplies the segment for the consumer-side pressure loss and Vorlauf2 the
			// one for the generator side. Each lambda ignores its argument and always resolves its
			// fixed connection.
			return ComponentForWärmeTauscher(wärmeTauscher, componentData, vorlaufFließweg, rücklaufFließweg, verbraucherHeizungsDaten, erzeugerVorwärts, _ => TryGetTeilstreckeVonEinbauteil(wärmeTauscher.Vorlauf1), _ => TryGetTeilstreckeVonEinbauteil(wärmeTauscher.Vorlauf2), vorlaufTemperaturSekundär);
		}

		/// <summary>
		/// Follows exactly the same steps as the heat exchanger, so a cooling exchanger is also
		/// reported as a Wärmeübertrager.
		/// </summary>
		private Component GetComponentForKälteTauscher(KälteTauscher kälteTauscher, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
		{
			var componentData = GetComponentData(kälteTauscher, pipeSement2RohrMapping);
			var erzeugerVorwärts = (Core.Hydraulic.Heizung.Bauteile.Erzeuger.IThermischerErzeuger)kälteTauscher;
			var verbraucherHeizungsTauscher = (IThermischerVerbraucher)kälteTauscher;
			var vorlaufFließweg = TryGetVorlaufFließweg(verbraucherHeizungsTauscher);
			var rücklaufFließweg = TryGetRücklaufFließweg(verbraucherHeizungsTauscher);
			var verbraucherHeizungsDaten = vorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();
			var vorlaufTemperaturSekundär = kälteTauscher
				.TryGetVorlaufTemperatur(_heizungBerechnungsOptions.SystemTemperaturOptions)
				?.InGradC ?? 0d;

			// Vorlauf1 and Vorlauf2 keep the same consumer/generator roles here as in the
			// heat-exchanger case.
			return ComponentForWärmeTauscher(kälteTauscher, componentData, vorlaufFließweg, rücklaufFließweg, verbraucherHeizungsDaten, erzeugerVorwärts, _ => TryGetTeilstreckeVonEinbauteil(kälteTauscher.Vorlauf1), _ => TryGetTeilstreckeVonEinbauteil(kälteTauscher.Vorlauf2), vorlaufTemperaturSekundär);
		}

		/// <summary>
		/// The getter delegates pick which segment each pressure-loss lookup uses, which keeps the
		/// builder independent of the exchanger's concrete type.
		/// </summary>
		private Component ComponentForWärmeTauscher(ThermischerTauscher wärmeTauscher, ComponentData componentData, IHeizungsFließweg vorlaufFließweg, IHeizungsFließweg rücklaufFließweg, HeizungsTeilstreckenErgebnis verbraucherHeizungsDaten, Core.Hydraulic.Heizung.Bauteile.Erzeuger.IThermischerErzeuger erzeuger, Func<IRohrnetzBauteil, Core.Hydraulic.Teilstrecken.Teilstrecke> getVerbraucherVorlauf, Func<IRohrnetzBauteil, Core.Hydraulic.Teilstrecken.Teilstrecke> getErzeugerVorlauf, double vorlaufTemperaturSekundär)
		{
			// Consumer-side values come first, then generator-side values. The consumer supply and
			// return temperatures are read from the last segment of each flow path. The total
			// length is the sum of both paths, e.g. 12 m supply plus 10 m return gives 22 m. On
			// the generator side, fixed controller and safety limits override the default
			// characteristics, as they do for a Kessel.
			return new Wärmeübertrager(
				componentData,
				GetValue(wärmeTauscher.Merkmale.Verbraucher.FestgelegterInhalt?.InLtr),
				wärmeTauscher.Merkmale.Verbraucher.ZetaWert?.Value ?? ZetaWert.Zero.Value,
				GetValue(wärmeTauscher.Merkmale.Verbraucher.KvWert?.InM3ProH),
				GetValue(wärmeTauscher.TryGetDruckverlust(getVerbraucherVorlauf)?.InHPa),
				GetValue(vorlaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
				GetValue(rücklaufFließweg?.Teilstrecken.Last().FluidTemperatur?.InGradC),
				GetValue(verbraucherHeizungsDaten?.Massenstrom.InKgProH),
				(GetFließwegLänge(vorlaufFließweg) + GetFließwegLänge(rücklaufFließweg)).InMeter,
				GetFließwegLänge(vorlaufFließweg).InMeter,
				GetFließwegLänge(rücklaufFließweg).InMeter,
				GetValue(wärmeTauscher.Merkmale.Erzeuger.FestgelegterInhalt?.InLtr),
				wärmeTauscher.Merkmale.Erzeuger.ZetaWert?.Value ?? ZetaWert.Zero.Value,
				GetValue(wärmeTauscher.Merkmale.Erzeuger.KvWert?.InM3ProH),
				GetValue(wärmeTauscher.TryGetDruckverlust(getErzeugerVorlauf)?.InHPa),
				vorlaufTemperaturSekundär,
				GetValue(erzeuger.RücklaufTemperatur?.InGradC),
				GetValue(erzeuger.BerechneteRücklaufTemperatur?.InGradC),
				erzeuger.AnlagenVolumen.InLtr,
				wärmeTauscher.Merkmale.Erzeuger.FestgelegtesMaximumTemperaturregler?.InGradC ??
				wärmeTauscher.Merkmale.Erzeuger.MaximumTemperaturregler.InGradC,
				wärmeTauscher.Merkmale.Erzeuger.FestgelegteSicherheitsTemperaturBegrenzung?.InGradC ??
				wärmeTauscher.Merkmale.Erzeuger.SicherheitsTemperaturBegrenzung.InGradC,
				GetValue(erzeuger.BerechneteLeistung?.InKW)
				);
		}
	}
}
