/*
 * Registers the eight ApparatMitSwAnschluss data block properties on a DataBlockMap for
 * ApparatMerkmale, each with null as both getter and setter. This map therefore defines the
 * property keys but supplies no accessor that moves a value between model and data block. Keys
 * come from nameof, which keeps each one in step with a rename of the data block property.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    /// <summary>
    /// ApparatMerkmale jsonmap.
    /// </summary>
    public static class ApparatMitSwAnschlussMerkmaleMap
    {
        /// <summary>
        /// Die ApparatMerkmale auf DataBlockApparatMitSwAnschlussMerkmale_1_0 mappen.
        /// </summary>
        /// <param name="map">DataBlock Mapper.</param>
        public static void AddPropertyMappings(
            DataBlockMap<ApparatMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0> map
        )
        {
            // Apparatespezifische Merkmale
            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegterNenndurchfluss),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegterMaxDruckverlust),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegteMaxGeschwindigkeit),
                null,
                null
            );

            // FestgelegterKvWert and FestgelegteSchaltdruckdifferenz are likewise registered
            // without accessors, and writing both nulls on one line has no different effect.
            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegterKvWert),
                null, null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegteSchaltdruckdifferenz),
                null, null
            );

            // The last three keys, FestgelegterDatanormLink, FestgelegteProduktfolgeId and
            // FestgelegteBauteilId, carry the same names as in AnschlussteilMerkmaleMap, but here
            // each belongs to the DataBlockApparatMitSwAnschlussMerkmale_1_0 type.
            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegterDatanormLink),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegteProduktfolgeId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockApparatMitSwAnschlussMerkmale_1_0.FestgelegteBauteilId),
                null,
                null
            );
        }
    }
}
