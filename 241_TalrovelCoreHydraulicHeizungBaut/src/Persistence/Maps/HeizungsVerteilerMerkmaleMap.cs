namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizungsVerteilerMerkmaeln und HeizungsVerteilerEndBauteilMerkmaeln , Bi 1 , 7.10.14
	/// </summary>
	public static class HeizungsVerteilerMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der ThermischerVerteilerMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<ThermischerVerteilerMerkmale, DataBlockHeizungsVerteilerMerkmale_1_0> map)
		{
			// -- Merkmale von HeizungsVerteiler haben  -- 
			map.CreatePropertyMapping("KvWert", null, null);
			// Manifolds keep only the Kv value, the surface-assignment flag and the three
			// catalogue identifiers; heat and temperature values live on the end part map.
			map.CreatePropertyMapping("HatHeizflaechenzuordnung", null, null);
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			// Bound to DataBlockHeizungsVerteilerMerkmale_1_0, so the names must match that
			// block's fields exactly.
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
