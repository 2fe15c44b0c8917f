/*
 * Registers how an EntnahmeSpülventilMerkmale model is read from and written to a
 * DataBlockEntnahmeSpülventilMerkmale_3_0 record, with one named entry per CreatePropertyMapping
 * call. Each value entry pairs a getter that reads the model with a setter that assigns the stored
 * object back. The valve flags and the control type pass through plain casts. Flow rate, minimum
 * flow pressure and height pass through converters as double?, so the record holds numbers and the
 * model holds its quantity types. The remaining names get null for both accessors, so no model
 * member is read or written through them here.
 */
using System.Linq.Expressions;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class EntnahmeSpülventilMerkmaleMap
    {
        /// <summary>
        /// Each getter and setter goes through m.SpülventilMerkmale or m.ZapfStelle, so both nested
        /// objects must be non-null whenever a value is read or written, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<EntnahmeSpülventilMerkmale, DataBlockEntnahmeSpülventilMerkmale_3_0> map, ITypeConverters converters)
        {
            // Unboxing to bool? lets a stored null arrive as null, so the flag keeps three states:
            // true, false and not set.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.IsRegelungHinzugefügt),
                m => m.SpülventilMerkmale.IsRegelungHinzugefügt,
                (m, o) => m.SpülventilMerkmale.IsRegelungHinzugefügt = (bool?)o
            );

            // This is a plain reference cast: null stays null, while any non-string object throws
            // InvalidCastException.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.RegelungsTyp),
                m => m.SpülventilMerkmale.RegelungsTyp,
                (m, o) => m.SpülventilMerkmale.RegelungsTyp = (string)o
            );

            // Unlike the flag above, this unboxes to non-nullable bool, so a null stored value
            // throws NullReferenceException instead of being kept.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.IsTemperaturGeführt),
                m => m.SpülventilMerkmale.IsTemperaturGeführt,
                (m, o) => m.SpülventilMerkmale.IsTemperaturGeführt = (bool)o
            );

            // The Volumenstrom? is turned into double? for storage, and the stored object is
            // turned back into Volumenstrom? on load; both target types are nullable, leaving room
            // for an unset flow rate.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.ZapfstelleVolumenstrom),
                m => converters.Convert<double?>(m.ZapfStelle.Volumenstrom),
                    (m, v) => m.ZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.ZapfstelleMindestFließDruck),
                    m => converters.Convert<double?>(m.ZapfStelle.MindestFließDruck),
                    (m, v) => m.ZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.ZapfstelleGeodätischeHöhe),
                    m => converters.Convert<double?>(m.ZapfStelle.GeodätischeHöhe),
                    (m, v) => m.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v)
            );

            // From here on each entry passes null as both getter and setter. Whatever DataBlockMap
            // does with such entries, no model value is touched through them in this method.
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMerkmale.IstSpülrelevant),
                null,
                null
            );

            // These five names are string literals rather than nameof, so the compiler does not
            // check them against any type and a rename elsewhere will not update them.
            map.CreatePropertyMapping(
                "DurchflussBerechnungsTyp",
                null,
                null
            );
            map.CreatePropertyMapping(
                "NutzungsartId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "NutzungseinheitId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "AusstattungsMusterId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "VorwandSystemId",
                null,
                null
            );
            // The last three names come from the model type EntnahmeSpülventilMerkmale, not from
            // the data block type that the value mappings use.
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMerkmale.FestgelegterDatanormLink),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMerkmale.FestgelegteProduktfolgeId),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMerkmale.FestgelegteBauteilId),
                null,
                null
            );
        }
    }
}
