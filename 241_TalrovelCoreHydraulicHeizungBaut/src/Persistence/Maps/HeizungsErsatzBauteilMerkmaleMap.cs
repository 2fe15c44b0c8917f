namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von Heizungs-Ersatz-Bauteil Merkmalen
	/// </summary>
	public static class HeizungsErsatzBauteilMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der HeizungsErsatzBauteilMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<HeizungsErsatzBauteilMerkmale, DataBlockHeizungsErsatzBauteilMerkmale_1_0> map)
		{
			// Only the fixed Kv value and the three catalogue identifiers are persisted for a
			// replacement part; everything else is not mapped here.
			map.CreatePropertyMapping("FestgelegterKvWert", null, null);
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			// Keep these names in step with DataBlockHeizungsErsatzBauteilMerkmale_1_0, since the
			// block version fixes its field set.
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
