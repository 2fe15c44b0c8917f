/*
 * Registers three names on the map from TerminierungsBauteilMerkmale to
 * DataBlockStopfenMerkmale_1_0, each with null getter and setter delegates.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class TerminierungsBauteilMerkmaleMap
    {
        /// <summary>
        /// The block type argument is DataBlockStopfenMerkmale_1_0 rather than a
        /// Terminierungs-named block, so a caller must pass a map built for exactly this pair, or
        /// the call will not compile.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<TerminierungsBauteilMerkmale, DataBlockStopfenMerkmale_1_0> map)
        {
            map.CreatePropertyMapping("FestgelegterDatanormLink", (Func<TerminierungsBauteilMerkmale, object>)null, (Action<TerminierungsBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", (Func<TerminierungsBauteilMerkmale, object>)null, (Action<TerminierungsBauteilMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteBauteilId", (Func<TerminierungsBauteilMerkmale, object>)null, (Action<TerminierungsBauteilMerkmale, object>)null);
        }
    }
}
