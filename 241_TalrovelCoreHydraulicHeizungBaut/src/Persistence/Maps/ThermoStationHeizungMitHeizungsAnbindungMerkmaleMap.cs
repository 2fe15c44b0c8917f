/*
 * Registers the property mappings between ThermoStationHeizungMitHeizungsAnbindungMerkmale and the
 * version 3.0 thermo station data block. Measured quantities are exchanged as nullable doubles
 * through the converters. The Datanorm link is stored as a string, and the two identifier keys are
 * stored as raw strings without conversion. The keys grouped as no longer used, and those added
 * for 2.5.0, carry null accessors, so they stay known by name while nothing in the model is bound
 * to them.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Map-Implementierung für ThermoStationHeizungMitHeizungsAnbindungMerkmale.
    /// </summary>
    public static class ThermoStationHeizungMitHeizungsAnbindungMerkmaleMap
    {
        /// <summary>
        /// Ergänzt den Datencontainer um die Porperty-Mappings dieses Typ.
        /// </summary>
        /// <param name="map">Erweiterter Daten-Container.</param>
        /// <param name="converters">Zugriff zu allen Konvertern.</param>
        public static void AddPropertyMappings(DataBlockMap<ThermoStationHeizungMitHeizungsAnbindungMerkmale, DataBlockThermoStationMerkmale_3_0> map, ITypeConverters converters)
        {
            // Nicht mehr zu verwendende Porperty-Mappings.

            map.CreatePropertyMapping("PwhTemperatur", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            // Like "PwhTemperatur" above, this key keeps its name in the map but has no getter or
            // setter.
            map.CreatePropertyMapping("IsVorrangschaltung", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            // Vororgnger-Properties, neue Format

            map.CreatePropertyMapping("VorlaufTemperatur",
                m => converters.Convert<double?>(m.FestgelegteVorlaufTemperatur),
                (m, o) => { m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o); });

            // The heating return temperature has its own model member, separate from the return
            // temperature mapped next.
            map.CreatePropertyMapping("HeizungsRücklaufTemperatur",
                m => converters.Convert<double?>(m.FestgelegteHeizungsRücklaufTemperatur),
                (m, o) => { m.FestgelegteHeizungsRücklaufTemperatur = converters.Convert<Temperatur?>(o); });

            // Several stored key names here differ from the model. "TweRücklaufTemperatur" fills
            // FestgelegteRücklaufTemperatur. Further down, "TweLeistung" fills Leistung and
            // "HeizungsLeistung" fills HeizLeistung.
            map.CreatePropertyMapping("TweRücklaufTemperatur",
                m => converters.Convert<double?>(m.FestgelegteRücklaufTemperatur),
                (m, o) => { m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o); });

            map.CreatePropertyMapping("TweLeistung",
                m => converters.Convert<double?>(m.Leistung),
                (m, o) => { m.Leistung = converters.Convert<Leistung?>(o); });

            map.CreatePropertyMapping("HeizungsLeistung",
                m => converters.Convert<double?>(m.HeizLeistung),
                (m, o) => { m.HeizLeistung = converters.Convert<Leistung?>(o); });

            map.CreatePropertyMapping("Inhalt",
                m => converters.Convert<double?>(m.FestgelegterInhalt),
                (m, o) => { m.FestgelegterInhalt = converters.Convert<Volumen?>(o); });

            // The link is written out as a string and converted back into a DatanormLink when it
            // is read in.
            map.CreatePropertyMapping("DatanormLink",
                m => converters.Convert<string>(m.FestgelegterDatanormLink),
                (m, o) => { m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o); });

            // Properties ab Beta-11

            map.CreatePropertyMapping("ProduktfolgeId",
                m => m.FestgelegteProduktfolgeId,
                (m, o) => { m.FestgelegteProduktfolgeId = (string)o; });

            // Like "ProduktfolgeId" above, this identifier bypasses the converters. The getter
            // returns the string as it is, and the setter casts the stored object with (string). A
            // null value passes through, while a stored value of any other type throws
            // InvalidCastException.
            map.CreatePropertyMapping("BauteilId",
                m => m.FestgelegteBauteilId,
                (m, o) => { m.FestgelegteBauteilId = (string)o; });
            
            // Peak flow takes the same nullable double round trip and is restored as
            // Volumenstrom?.
            map.CreatePropertyMapping("Spitzendurchfluss",
                m => converters.Convert<double?>(m.Spitzendurchfluss),
                (m, o) => { m.Spitzendurchfluss = converters.Convert<Volumenstrom?>(o); });

            // Properties ab 2.5.0

            // Diese Property wird nicht mehr gemapped.
            map.CreatePropertyMapping("HatÜberströmventil", getSourcePropertyFunction: null, setSourcePropertyAction: null);
            // Like "HatÜberströmventil" above, these four keys are registered by name only, with
            // null accessors.
            map.CreatePropertyMapping("InhaltIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);
            map.CreatePropertyMapping("LeistungIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);
            map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);
            map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);
        }
    }
}
