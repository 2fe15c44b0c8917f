/*
 * Adds five mappings by name from TstückMerkmale to version 2.0 of its block: the two branch keys
 * IndexVonAbzweig and AbzweigWinkel, then the three Festgelegt keys. Every call passes null for
 * its last two arguments.
 */
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence.Maps
{
	public static class TstückMerkmaleMap
	{
		public static void AddPropertyMappings(DataBlockMap<TstückMerkmale, DataBlockTstückMerkmale_2_0> map)
		{
			map.CreatePropertyMapping("IndexVonAbzweig", null, null);
			map.CreatePropertyMapping("AbzweigWinkel", null, null);
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
