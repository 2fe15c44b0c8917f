/*
 * Registers on the given map how each property of a
 * WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale object is read into, and written back
 * from, DataBlockWohnungsÜbergabeStationMerkmale_2_0. Each mapping pairs a property name with a
 * getter that turns the domain value into a plain stored value through the supplied converters. It
 * also supplies a setter that turns the stored object back into the domain type. Some names are
 * registered with null for both delegates. The map and converters come from the caller, and
 * nothing is kept between calls.
 */
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
   public static class WohnungsÜbergabeStationMitHeizungsAnbindungMerkmaleMap
   {
	   /// <summary>
	   /// Changes the given map in place. Every non-null getter and setter lambda captures
	   /// converters, so the converters must stay usable for as long as the map is used.
	   /// </summary>
	   public static void AddPropertyMappings(DataBlockMap<WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0>
		   map, ITypeConverters converters)
	   {
		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.PwhTemperatur), null, null);
		   // As on the line above, null is passed for both delegates, so no getter or setter is
		   // supplied for this name.
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.IsVorrangschaltung), null, null);

		   // The key is the data block name VorlaufTemperatur, but the domain side is
		   // FestgelegteVorlaufTemperatur, so renaming either one changes which pair is connected.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.VorlaufTemperatur),
			                         merkmal => converters.Convert<double?>(merkmal.FestgelegteVorlaufTemperatur),
								     (merkmal, o) => merkmal.FestgelegteVorlaufTemperatur = converters.Convert<Common.Domaintypes.Thermodynamik.Temperatur?>(o));

		   // The heating return temperature takes the same double? and Temperatur? round trip as
		   // the flow temperature above.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.HeizungsRücklaufTemperatur),
			                         merkmal => converters.Convert<double?>(merkmal.FestgelegteHeizungsRücklaufTemperatur),
								     (merkmal, o) => merkmal.FestgelegteHeizungsRücklaufTemperatur = converters.Convert<Common.Domaintypes.Thermodynamik.Temperatur?>(o));

		   // The domain FestgelegteRücklaufTemperatur is paired with the stored
		   // TweRücklaufTemperatur, not with the heating return above.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.TweRücklaufTemperatur),
			                         merkmal => converters.Convert<double?>(merkmal.FestgelegteRücklaufTemperatur),
								     (merkmal, o) => merkmal.FestgelegteRücklaufTemperatur = converters.Convert<Common.Domaintypes.Thermodynamik.Temperatur?>(o));

		   // The domain Leistung is stored under TweLeistung, and HeizLeistung below goes to
		   // HeizungsLeistung.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.TweLeistung),
			                         merkmal => converters.Convert<double?>(merkmal.Leistung),
								     (merkmal, o) => merkmal.Leistung = converters.Convert<Common.Domaintypes.Leistung?>(o));

		   // Both power values convert through double? when stored and Leistung? when read.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.HeizungsLeistung),
			                         merkmal => converters.Convert<double?>(merkmal.HeizLeistung),
								     (merkmal, o) => merkmal.HeizLeistung = converters.Convert<Common.Domaintypes.Leistung?>(o));

		   // Volume uses the same pattern, with Volumen? as the domain type.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.Inhalt),
			                         merkmal => converters.Convert<double?>(merkmal.FestgelegterInhalt),
								     (merkmal, o) => merkmal.FestgelegterInhalt = converters.Convert<Common.Domaintypes.Geometrie.Volumen?>(o));

		   // The link is stored as a string, not a number, and converted back into DatanormLink
		   // when read.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.DatanormLink),
			                         merkmal => converters.Convert<string>(merkmal.FestgelegterDatanormLink),
								     (merkmal, o) => merkmal.FestgelegterDatanormLink = converters.Convert<Common.Domaintypes.DatanormLink>(o));

		   // No converter is used here. The value is stored as it is, and the (string) cast
		   // accepts null but throws InvalidCastException for any other non-string object.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.ProduktfolgeId),
			                         merkmal => merkmal.FestgelegteProduktfolgeId,
								     (merkmal, o) => merkmal.FestgelegteProduktfolgeId = (string)o);

		   // Handled the same way as ProduktfolgeId: stored directly and cast back to string.
		   map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.BauteilId),
			                         merkmal => merkmal.FestgelegteBauteilId,
								     (merkmal, o) => merkmal.FestgelegteBauteilId = (string)o);

		   // The key comes from the domain class name rather than the data block, and the value
		   // round-trips as double? and Volumenstrom?.
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.Spitzendurchfluss),
			                         merkmal => converters.Convert<double?>(merkmal.Spitzendurchfluss),
								     (merkmal, o) => merkmal.Spitzendurchfluss = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(o));

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.KvWertHeizung), null, null);

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.PwüRücklaufTemperatur), null, null);

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.InhaltIstExternerWert), null, null);

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.LeistungIstExternerWert), null, null);

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.VorlaufTemperaturIstExternerWert), null, null);

		   // wird nicht mehr gespeichert!
		   map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.RücklaufTemperaturIstExternerWert), null, null);
	   }
   }
}
