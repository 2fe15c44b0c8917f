/*
 * Registers the single-pipe valve's product-identification fields plus its fixed Kv and bypass
 * values on the 1.0 data block.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Persistence.Data;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	public static class EinrohrVentilMerkmaleMap
	{
		public static void AddPropertyMappings(IronPersistence.Mapper.DataBlockMap<EinrohrVentilMerkmale, DataBlockEinrohrVentilMerkmale_1_0> map)
		{
			map.CreatePropertyMapping(nameof(EinrohrVentilMerkmale.FestgelegterDatanormLink), null, null);
			map.CreatePropertyMapping(nameof(EinrohrVentilMerkmale.FestgelegteProduktfolgeId), null, null);
			map.CreatePropertyMapping(nameof(EinrohrVentilMerkmale.FestgelegteBauteilId), null, null);
			// These two hydraulic values follow the three identification fields that the
			// thermostat variant also starts with.
			map.CreatePropertyMapping(nameof(EinrohrVentilMerkmale.FestgelegterKvWert), null, null);
			map.CreatePropertyMapping(nameof(EinrohrVentilMerkmale.FestgelegterBypassWert), null, null);
		}
	}
}
