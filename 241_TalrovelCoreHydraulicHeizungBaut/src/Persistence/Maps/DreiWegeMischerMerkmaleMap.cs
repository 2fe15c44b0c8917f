/*
 * Registers the three-way mixer's properties on its 2.0 data block: the fixed flow and return
 * temperatures, the product-identification fields and the drive type.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Persistence.Data;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	public static class DreiWegeMischerMerkmaleMap
	{
		public static void AddPropertyMappings(IronPersistence.Mapper.DataBlockMap<DreiWegeMischerMerkmale, DataBlockDreiWegeMischerMerkmale_2_0> map)
		{
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.FestgelegteVorlaufTemperatur), null, null);
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.FestgelegteRücklaufTemperatur), null, null);
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.FestgelegterDatanormLink), null, null);
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.FestgelegteProduktfolgeId), null, null);
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.FestgelegteBauteilId), null, null);
			// HeizungBauteilMapper registers a text converter for this enum in its shared
			// Converters registry, but this helper receives no converter argument.
			map.CreatePropertyMapping(nameof(DreiWegeMischerMerkmale.AntriebsArt), null, null);
		}
	}
}
