/*
 * Registers how HausanschlussGruppeMerkmale values are copied to and from their data block.
 * AddPropertyMappings adds one mapping to the supplied DataBlockMap for each persisted value, and
 * every mapping is given only the model property's name. Values left out of this list get no
 * mapping here.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class HausanschlussGruppeMerkmaleMap
    {
        /// <summary>
        /// Because nameof is used, renaming a model property also changes the name handed to the
        /// map. If the data block keeps a different field name, the two-name overload used in the
        /// inliner map is needed instead.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<HausanschlussGruppeMerkmale, DataBlockHausanschlussGruppeMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.DeltaPWz));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.DeltaPHal));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.EintrittsTemperaturImSommer));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.EintrittsTemperaturImWinter));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.MindestVersorgungsdruck));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.BerechneterMindestVersorgungsdruck));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.Wasserhärte));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.GeodätischeHöhe));
            // The Festgelegte link and ID entries record the chosen product, and the same trio
            // appears in each of these maps.
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(HausanschlussGruppeMerkmale.FestgelegteBauteilId));
        }
    }
}
