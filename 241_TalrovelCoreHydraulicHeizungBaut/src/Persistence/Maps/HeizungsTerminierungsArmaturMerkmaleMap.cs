namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizungsTerminierungsArmturMerkmaelen , Bi 1 , 15.10.14
	/// </summary>
	public static class HeizungsTerminierungsArmaturMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der HeizungsTerminierungsArmaturMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<HeizungsTerminierungsArmaturMerkmale, DataBlockStopfenMerkmale_1_0> map)
		{
			// bestehende eigenschaft aus KvTabellenMerkmale
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			// Stored in DataBlockStopfenMerkmale_1_0, so these names must match that block's
			// fields rather than a terminating-fitting block.
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);

			// neue Eigentschaft:
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
