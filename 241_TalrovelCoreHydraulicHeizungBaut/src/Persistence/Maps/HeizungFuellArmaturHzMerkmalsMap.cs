namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizungsFüllArmaturHzMerkmaelen  Bi 1 , 9.10.14
	/// </summary>
	public static class HeizungsFüllArmaturHzMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der HeizungsFüllArmaturHzMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<HeizungsFüllArmaturHzMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0> map)
		{
			// bestehende eigenschaft aus KvTabellenMerkmale
			map.CreatePropertyMapping("TW_FestgelegterDatanormLink", "FestgelegterDatanormLink");
			// The first name is the model property and the second the stored field, so the TW_
			// prefixed properties reuse the existing fields of
			// DataBlockEinzelVerbraucherMerkmale_3_0 instead of adding new ones.
			map.CreatePropertyMapping("TW_FestgelegteProduktfolgeId", "FestgelegteProduktfolgeId");

			// neue Eigentschaft:
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
		}
	}
}
