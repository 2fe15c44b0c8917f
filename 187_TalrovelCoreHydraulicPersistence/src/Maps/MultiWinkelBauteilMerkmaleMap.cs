/*
 * Adds a single mapping, for the key FestgelegteAnzahlWinkel, from MultiWinkelBauteilMerkmale to
 * DataBlockMultiWinkelBauteilMerkmale_1_0. It passes null for both further arguments.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence.Maps
{
	public static class MultiWinkelBauteilMerkmaleMap
	{
		public static void AddPropertyMappings(DataBlockMap<MultiWinkelBauteilMerkmale, DataBlockMultiWinkelBauteilMerkmale_1_0> map)
		{
			map.CreatePropertyMapping("FestgelegteAnzahlWinkel", null, null);
		}
	}
}
