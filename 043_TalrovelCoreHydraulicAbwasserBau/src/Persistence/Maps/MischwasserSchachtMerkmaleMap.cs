/*
 * Registers ten field names of a mixed-water shaft feature set against a version 1.0 data block.
 * Each registration passes null for both accessors, so this file defines no conversion or
 * renaming.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class MischwasserSchachtMerkmaleMap
{
    /// <summary>
    /// The model type is MischSchachtMerkmale while the data block is named MischwasserSchacht; the
    /// generic arguments, not the class name, decide which pair is mapped.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<MischSchachtMerkmale, DataBlockMischwasserSchachtMerkmale_1_0> map)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink",null,null );
        map.CreatePropertyMapping("FestgelegteProduktfolgeId",null,null );
        map.CreatePropertyMapping("FestgelegteBauteilId",null,null );
        map.CreatePropertyMapping("IstOffenerSchacht",null,null );
        map.CreatePropertyMapping("Deckelhöhe",null,null );
        map.CreatePropertyMapping("EingangshöheSw",null,null );
        map.CreatePropertyMapping("EingangshöheRw",null,null );
        map.CreatePropertyMapping("Freiflächenbezeichnung",null,null );
        map.CreatePropertyMapping("Durchmesser",null,null );
        map.CreatePropertyMapping("Höhe",null,null );

    }
}
