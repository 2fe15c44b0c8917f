/*
 * Registers the single-pipe thermostat valve's properties on its data block. The first five match
 * the plain single-pipe valve map, namely the product fields, Kv value and bypass value.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Persistence.Data;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	public static class EinrohrThermostatVentilMerkmaleMap
	{
		public static void AddPropertyMappings(IronPersistence.Mapper.DataBlockMap<EinrohrThermostatVentilMerkmale, DataBlockEinrohrThermostatVentilMerkmale_1_0> map)
		{
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegterDatanormLink), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegteProduktfolgeId), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegteBauteilId), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegterKvWert), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegterBypassWert), null, null);
			// Beyond the plain valve's set, this map adds the control deviation and a separate
			// link and product-series id for the thermostat head.
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.RegelDifferenz), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegterDatanormLinkThermostatKopf), null, null);
			map.CreatePropertyMapping(nameof(EinrohrThermostatVentilMerkmale.FestgelegteProduktfolgeIdThermostatKopf), null, null);
		}
	}
}
