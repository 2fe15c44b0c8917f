/*
 * Registers how the fields of the version 4_0 data block for a storage water heater with
 * circulation correspond to the heater's heating characteristics. Temperatures, power, volume and
 * the Datanorm link pass through the supplied type converters. When writing, each getter turns the
 * domain value into a nullable Double or a String for the data block. When reading, each setter
 * turns the stored object back into the domain type (Temperatur, Leistung, Volumen or
 * DatanormLink). The IDs and the IstExternerWert flags are registered by data block property name
 * alone, with no conversion delegates.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Stellt Extensions für das Mapping von <see cref="TrinkwasserErwärmerHeizungMerkmale"/> bereit.
    /// </summary>
    public static class TrinkwasserErwärmerHeizungSpeicherTrinkwasserErwärmerMitZirkulationMerkmaleMap
    {
        /// <summary>
        /// Extension on the map for exactly this pair of types. The converters instance is captured
        /// by each converting lambda and is only dereferenced when a getter or setter is invoked,
        /// so a null instance fails at that point rather than during registration.
        /// </summary>
        public static void AddPropertyMappings(this DataBlockMap<TrinkwasserErwärmerHeizungMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0> map, ITypeConverters converters)
        {
            // The stored field and the domain property have different names here:
            // FestgelegtePwhTemperatur holds PwhTemperatur. The nameof target and both lambdas
            // must be changed together.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegtePwhTemperatur),
                                      m => converters.Convert<Double?>(m.PwhTemperatur),
                                      (m, o) => m.PwhTemperatur = converters.Convert<Temperatur?>(o));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.IsVorrangschaltung));
            // The short stored names VL_TEMP and RL_TEMP are tied to FestgelegteVorlaufTemperatur
            // and FestgelegteRücklaufTemperatur only through these lambdas, not by matching names.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.VL_TEMP),
                                      m => converters.Convert<Double?>(m.FestgelegteVorlaufTemperatur),
                                      (m, o) => m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.RL_TEMP),
                                      m => converters.Convert<Double?>(m.FestgelegteRücklaufTemperatur),
                                      (m, o) => m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o));
            // FestgelegteLeistung is stored from and restored into Leistung. The converter call is
            // therefore typed Leistung? on the way back.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegteLeistung),
                                      m => converters.Convert<Double?>(m.Leistung),
                                      (m, o) => m.Leistung = converters.Convert<Leistung?>(o));
            // SpeicherVolumen holds FestgelegterInhalt and is restored through Volumen?.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.SpeicherVolumen),
                                      m => converters.Convert<Double?>(m.FestgelegterInhalt),
                                      (m, o) => m.FestgelegterInhalt = converters.Convert<Volumen?>(o));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegterDatanormLink),
                                      m => converters.Convert<String>(m.FestgelegterDatanormLink),
                                      (m, o) => m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o));
            // From here on only the property name is passed. The IDs and the four IstExternerWert
            // flags get no getter or setter delegates and no converter.
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.InhaltIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.LeistungIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.VorlaufTemperaturIstExternerWert));
            map.CreatePropertyMapping(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0.RücklaufTemperaturIstExternerWert));
        }
    }
}
