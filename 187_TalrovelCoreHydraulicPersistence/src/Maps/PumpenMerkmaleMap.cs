/*
 * Adds mappings by name from PumpenMerkmale to DataBlockPumpenMerkmale_1_0 for the keys
 * FestgelegterDatanormLink, FestgelegteProduktfolgeId and FestgelegteBauteilId. Each call passes
 * null for its last two arguments.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence.Maps
{
	public static class PumpenMerkmaleMap
	{
		public static void AddPropertyMappings(DataBlockMap<PumpenMerkmale, DataBlockPumpenMerkmale_1_0> map)
		{
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
