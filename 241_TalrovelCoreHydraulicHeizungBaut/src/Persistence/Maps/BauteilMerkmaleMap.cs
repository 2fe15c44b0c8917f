/*
 * Registers the three product-identification properties shared by components on the generic
 * component block.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	public static class BauteilMerkmaleMap
	{
		public static void AddPropertyMappings(IronPersistence.Mapper.DataBlockMap<BauteilMerkmale, DataBlockBauteilMerkmale_1_0> map)
		{
			// Like every map shown, it passes null for both further arguments of
			// CreatePropertyMapping.
			map.CreatePropertyMapping(nameof(BauteilMerkmale.FestgelegterDatanormLink), null, null);
			map.CreatePropertyMapping(nameof(BauteilMerkmale.FestgelegteProduktfolgeId), null, null);
			map.CreatePropertyMapping(nameof(BauteilMerkmale.FestgelegteBauteilId), null, null);
		}
	}
}
