/*
 * Sets up the persistence mapping between EntnahmeSpülventilMitDoppelAnschlussMerkmale and its 3_0
 * data block in the same way as the single-connection valve. Only two entries have accessors: two
 * valve flags, copied through casts on m.SpülventilMerkmale. Every other registered name gets null
 * for both getter and setter.
 */
using System.Linq.Expressions;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class EntnahmeSpülventilMitDoppelAnschlussMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<EntnahmeSpülventilMitDoppelAnschlussMerkmale, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0> map, ITypeConverters converters)
        {
            // bool? unboxing accepts a stored null and keeps the flag unset; a value of another
            // type throws InvalidCastException.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0.IsRegelungHinzugefügt),
                    m => m.SpülventilMerkmale.IsRegelungHinzugefügt,
                    (m, v) => m.SpülventilMerkmale.IsRegelungHinzugefügt = (bool?)v
            );

            // This is non-nullable unboxing, so a null here throws NullReferenceException, and the
            // record has to carry a value for this flag.
            map.CreatePropertyMapping(
                nameof(DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0.IsTemperaturGeführt),
                m => m.SpülventilMerkmale.IsTemperaturGeführt,
                (m, o) => m.SpülventilMerkmale.IsTemperaturGeführt = (bool)o
            );

            // The name comes from the model type. nameof only fixes the text, and both accessors
            // are null, so nothing on the model is read or written here.
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMitDoppelAnschlussMerkmale.IstSpülrelevant), null, null);

            // String literals are not checked by the compiler against any member, so they have to
            // be kept in step by hand with the names the data block expects.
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
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMitDoppelAnschlussMerkmale.FestgelegterDatanormLink),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMitDoppelAnschlussMerkmale.FestgelegteProduktfolgeId),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(EntnahmeSpülventilMitDoppelAnschlussMerkmale.FestgelegteBauteilId),
                null,
                null
            );
        }
    }
}
