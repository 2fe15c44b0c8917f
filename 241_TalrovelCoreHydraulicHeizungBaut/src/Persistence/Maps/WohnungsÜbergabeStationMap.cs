/*
 * Registers the correspondence between the version 2_0 data block of an apartment transfer station
 * and its heating characteristics. Flow and return temperatures, power, content volume, peak flow
 * and the Datanorm link pass through the type converters. They are written as a nullable Double or
 * a String and read back as Temperatur, Leistung, Volumen, Volumenstrom or DatanormLink. The
 * product sequence and component IDs are copied as plain strings without converters. The remaining
 * fields, including PwhTemperatur, are registered by data block property name alone.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Stellt Extensions für das Mapping von <see cref="WohnungsÜbergabeStationHeizungMerkmale"/> bereit.
    /// </summary>
    public static class WohnungsÜbergabeStationMap
    {
        /// <summary>
        /// Extension on the map for this pair of types. As with the storage heater map, converters
        /// is captured by the lambdas and only used when they run, so it must be non-null by then.
        /// </summary>
        public static void AddPropertyMappings(this DataBlockMap<WohnungsÜbergabeStationHeizungMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0> map, ITypeConverters converters)
        {
            // PwhTemperatur is registered by name only here. The storage heater map instead
            // converts its PWH temperature through Temperatur?, so the two maps are maintained
            // independently.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.PwhTemperatur));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.IsVorrangschaltung));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.VorlaufTemperatur),
                                      m => converters.Convert<Double?>(m.FestgelegteVorlaufTemperatur),
                                      (m, o) => m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o));
            // TweRücklaufTemperatur feeds FestgelegteRücklaufTemperatur. PwüRücklaufTemperatur
            // further down is a separate stored field with no lambdas.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.TweRücklaufTemperatur),
                                      m => converters.Convert<Double?>(m.FestgelegteRücklaufTemperatur),
                                      (m, o) => m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o));
            // The stored name TweLeistung maps to the domain property Leistung and is restored
            // through Leistung?.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.TweLeistung),
                                      m => converters.Convert<Double?>(m.Leistung),
                                      (m, o) => m.Leistung = converters.Convert<Leistung?>(o));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.Inhalt),
                                      m => converters.Convert<Double?>(m.FestgelegterInhalt),
                                      (m, o) => m.FestgelegterInhalt = converters.Convert<Volumen?>(o));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.DatanormLink),
                                      m => converters.Convert<String>(m.FestgelegterDatanormLink),
                                      (m, o) => m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o));

            // The IDs bypass the converters: the getter returns the string unchanged. The setter
            // casts the stored object to String, which lets null through but throws
            // InvalidCastException for any other non-string value.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.ProduktfolgeId),
                                      m => m.FestgelegteProduktfolgeId,
                                      (m, o) => m.FestgelegteProduktfolgeId = (String)o);
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.BauteilId),
                                      m => m.FestgelegteBauteilId,
                                      (m, o) => m.FestgelegteBauteilId = (String)o);

            // Spitzendurchfluss has the same name on both sides and is restored as Volumenstrom?.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.Spitzendurchfluss),
                                      m => converters.Convert<Double?>(m.Spitzendurchfluss),
                                      (m, o) => m.Spitzendurchfluss = converters.Convert<Volumenstrom?>(o));
            // From KvWertHeizung to the IstExternerWert flags, the remaining fields get no getter,
            // setter or converter.
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.KvWertHeizung));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.PwüRücklaufTemperatur));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.InhaltIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.LeistungIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.VorlaufTemperaturIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockWohnungsÜbergabeStationMerkmale_2_0.RücklaufTemperaturIstExternerWert));
        }
    }
}
