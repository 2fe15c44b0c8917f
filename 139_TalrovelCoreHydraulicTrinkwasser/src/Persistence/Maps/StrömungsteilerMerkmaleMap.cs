/*
 * Registers three names on the map from StrömungsteilerMerkmale to
 * DataBlockStrömungsteilerMerkmale_1_0, each with null getter and setter delegates, following the
 * pattern StartBauteilMerkmaleMap uses for these names.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class StrömungsteilerMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<StrömungsteilerMerkmale, DataBlockStrömungsteilerMerkmale_1_0> map)
        {
            // Replacing the casts with a plain null would make the call ambiguous between
            // overloads.
            map.CreatePropertyMapping("FestgelegterDatanormLink", (Func<StrömungsteilerMerkmale, object>)null, (Action<StrömungsteilerMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", (Func<StrömungsteilerMerkmale, object>)null, (Action<StrömungsteilerMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteBauteilId", (Func<StrömungsteilerMerkmale, object>)null, (Action<StrömungsteilerMerkmale, object>)null);
        }
    }
}
