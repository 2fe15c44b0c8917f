/*
 * Adds mappings by name from BauteilMerkmale to DataBlockBauteilMerkmale_1_0 for the three
 * Festgelegt keys. It passes null for both remaining arguments of each CreatePropertyMapping call.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Persistence.Maps
{
	public static class BauteilMerkmaleMap
	{
		public static void AddPropertyMappings(DataBlockMap<BauteilMerkmale, DataBlockBauteilMerkmale_1_0> map)
		{
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
