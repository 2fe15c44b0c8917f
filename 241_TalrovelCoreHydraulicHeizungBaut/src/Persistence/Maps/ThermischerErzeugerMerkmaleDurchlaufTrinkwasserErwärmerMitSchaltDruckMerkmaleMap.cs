/*
 * Registers, on a data block map that pairs ThermischerErzeugerMerkmale with the version 4.0
 * storage water heater data block, how each stored key is read from the model and written back to
 * it. Each bound key gets a getter and a setter that both use the shared converters. The getter
 * turns the model's unit-typed value into a nullable double. The setter turns the stored object
 * back into the nullable domain type, so values are held in storage as plain numbers. The
 * remaining keys are registered with null accessors, so the map knows their names but binds no
 * model member to them.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Map-Implementierung für ThermischerErzeugerMerkmale.
    /// </summary>
    public static class ThermischerErzeugerMerkmaleDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap
    {
        /// <summary>
        /// Ergänzt den Datencontainer um die Porperty-Mappings dieses Typ.
        /// </summary>
        /// <param name="map">Erweiterter Daten-Container.</param>
        /// <param name="converters">Zugriff zu allen Konvertern.</param>
        public static void AddPropertyMappings(DataBlockMap<ThermischerErzeugerMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0> map, ITypeConverters converters)
        {
            // The stored key name differs from the model member: "FestgelegteLeistung" carries
            // AbgabeLeistung, which is converted between Leistung? and double?.
            map.CreatePropertyMapping("FestgelegteLeistung",
                m => converters.Convert<double?>(m.AbgabeLeistung),
                (m, o) => { m.AbgabeLeistung = converters.Convert<Leistung?>(o); });

            map.CreatePropertyMapping("VL_TEMP",
                m => converters.Convert<double?>(m.FestgelegteVorlaufTemperatur),
                (m, o) => { m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o); });

            map.CreatePropertyMapping("RL_TEMP",
                m => converters.Convert<double?>(m.FestgelegteRücklaufTemperatur),
                (m, o) => { m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o); });

            // Zeta and Kv values take the same nullable double round trip as the power and
            // temperature entries above.
            map.CreatePropertyMapping("FestgelegterZetaWert",
                m => converters.Convert<double?>(m.ZetaWert),
                (m, o) => { m.ZetaWert = converters.Convert<ZetaWert?>(o); });

            map.CreatePropertyMapping("FestgelegterKvWert",
                m => converters.Convert<double?>(m.KvWert),
                (m, o) => { m.KvWert = converters.Convert<KvWert?>(o); });

            // Both accessors are null here, so this key is known to the map without any model
            // member behind it; the same holds for every null-accessor entry below.
            map.CreatePropertyMapping("FestgelegteFluidId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            // "SpeicherVolumen" in storage corresponds to the model's FestgelegterInhalt, which is
            // held as Volumen? in memory.
            map.CreatePropertyMapping("SpeicherVolumen",
                m => converters.Convert<double?>(m.FestgelegterInhalt),
                (m, o) => { m.FestgelegterInhalt = converters.Convert<Volumen?>(o); });

            map.CreatePropertyMapping("FestgelegterDatanormLink", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteBauteilId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegtesMaximumTemperaturregler", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteSicherheitsTemperaturBegrenzung", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            // The four keys ending in "IstExternerWert" are likewise registered without accessors,
            // so this map neither reads nor writes any of these flags on the model.
            map.CreatePropertyMapping("InhaltIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("LeistungIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);
        }
    }
}
