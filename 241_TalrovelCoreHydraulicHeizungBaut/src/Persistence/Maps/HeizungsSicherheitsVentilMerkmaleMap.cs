/*
 * Registers the HeizungsSicherheitsVentilMerkmale properties for a
 * DataBlockSicherheitsVentilMerkmale_1_0 block. Unlike the plain mappings, the response pressure
 * needs converters that the caller passes in.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using System;
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizungsSicherheitsVentilMerkmalen , Bi 1 , 15.10.14
	/// </summary>
	public static class HeizungsSicherheitsVentilMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der HeizungsSicherheitsVentilMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<HeizungsSicherheitsVentilMerkmale, DataBlockSicherheitsVentilMerkmale_1_0> map, ITypeConverters converters)
		{
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
			// The getter turns the Druck? value into a double? for the block. The setter converts
			// the stored object back into Druck?, and both use the same converters instance.
			map.CreatePropertyMapping("FestgelegterAnsprechDruck", m => converters.Convert<double?>(m.FestgelegterAnsprechDruck), (m, o) => m.FestgelegterAnsprechDruck = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Druck?>(o));
		}
	}
}
