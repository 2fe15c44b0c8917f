/*
 * Registers how a MischVerbraucherMerkmale is stored in and restored from the version 5.0 data
 * block. Six numeric values sit on two nested tap-point objects, PwhZapfStelle and PwcZapfStelle,
 * and pass through the converters: they become double? for the block and nullable Volumenstrom,
 * Druck or Länge when read back. Every other entry is registered by name alone, without conversion
 * delegates. The method only adds entries to the map it is given and keeps no state of its own.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class MischVerbraucherMerkmaleMap
    {
        /// <summary>
        /// The converters instance is captured by the lambdas, so it is used each time the map
        /// reads or writes a value, not only while the mappings are being registered.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<MischVerbraucherMerkmale, DataBlockMischVerbraucherMerkmale_5_0> map, ITypeConverters converters)
        {
            // Both getter and setter reach through m.PwhZapfStelle, so that object must exist
            // whenever the map reads or writes these three keys.
            map.CreatePropertyMapping("PwhVolumenstrom", m => converters.Convert<double?>(m.PwhZapfStelle.Volumenstrom), (m, v) => m.PwhZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v));
            map.CreatePropertyMapping("PwhMindestFließDruck", m => converters.Convert<double?>(m.PwhZapfStelle.MindestFließDruck), (m, v) => m.PwhZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v));
            map.CreatePropertyMapping("PwhGeodätischeHöhe", m => converters.Convert<double?>(m.PwhZapfStelle.GeodätischeHöhe), (m, v) => m.PwhZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));

            // These are the same three quantities for the Pwc tap point. The Pwh and Pwc key
            // prefixes keep the two tap points' values from landing under the same name in the
            // block.
            map.CreatePropertyMapping("PwcVolumenstrom", m => converters.Convert<double?>(m.PwcZapfStelle.Volumenstrom), (m, v) => m.PwcZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v));
            map.CreatePropertyMapping("PwcMindestFließDruck", m => converters.Convert<double?>(m.PwcZapfStelle.MindestFließDruck), (m, v) => m.PwcZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v));
            map.CreatePropertyMapping("PwcGeodätischeHöhe", m => converters.Convert<double?>(m.PwcZapfStelle.GeodätischeHöhe), (m, v) => m.PwcZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));

            // Unlike the entries above, these give only a name and no getter or setter delegates.
            map.CreatePropertyMapping("AufVerbrühschutzPrüfen");
            map.CreatePropertyMapping("IstSpülrelevant");

            map.CreatePropertyMapping("DurchflussBerechnungsTyp");
            map.CreatePropertyMapping("NutzungsartId");
            map.CreatePropertyMapping("NutzungseinheitId");
            map.CreatePropertyMapping("AusstattungsMusterId");
            map.CreatePropertyMapping("VorwandSystemId");

            // The two arguments differ only by the TW_ prefix, so this entry links two differently
            // named members. Renaming either member breaks the pairing.
            map.CreatePropertyMapping("TW_FestgelegterDatanormLink", "FestgelegterDatanormLink");
            map.CreatePropertyMapping("TW_FestgelegteProduktfolgeId", "FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
        }
    }
}
