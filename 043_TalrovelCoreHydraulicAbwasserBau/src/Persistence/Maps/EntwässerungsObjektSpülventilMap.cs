using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class EntwässerungsObjektSpülventilMap
    {
        /// <summary>
        /// Flush valves store only the product link, the ids, the equipment pattern and the
        /// pre-wall system. Discharge values and nominal size are not part of this block.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockSpülventilMerkmale_3_0> map, ITypeConverters converters)
        {
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId));
            // The equipment pattern id is saved as its string value and null when absent. On load
            // the stored value must be a string or null, or the cast throws.
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
                m=>m.AusstattungsMusterId?.Value,
                (m, o)=> { if (o == null) m.AusstattungsMusterId = null; else m.AusstattungsMusterId = new AusstattungsMusterId((string)o); });
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId));
        }
    }
}
