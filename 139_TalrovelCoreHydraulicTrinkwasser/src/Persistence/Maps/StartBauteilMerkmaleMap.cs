/*
 * Registers ten property names of StartBauteilMerkmale on a map to
 * DataBlockStartBauteilMerkmale_3_0, each with a null getter and a null setter. The caller builds
 * the DataBlockMap and passes it in. The method only adds entries and returns nothing.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class StartBauteilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<StartBauteilMerkmale, DataBlockStartBauteilMerkmale_3_0> map)
        {
            // Each null is cast to a delegate type because a bare null would leave the compiler
            // unable to choose between CreatePropertyMapping overloads, such as the two-string
            // form used in ThermoBoxMerkmaleMap. The casts select the getter/setter form with both
            // delegates absent.
            map.CreatePropertyMapping("EintrittsTemperaturImSommer", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("EintrittsTemperaturImWinter", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("MindestVersorgungsdruck", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("BerechneterMindestVersorgungsdruck", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("Wasserhärte", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("GeodätischeHöhe", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            // The names FestgelegterDatanormLink, FestgelegteProduktfolgeId and
            // FestgelegteBauteilId are registered the same way, with null delegates, in the
            // Strömungsteiler, Terminierungs and ThermoBox maps.
            map.CreatePropertyMapping("FestgelegterDatanormLink", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteBauteilId", (Func<StartBauteilMerkmale, object>)null, (Action<StartBauteilMerkmale, object>)null);
        }
    }
}
