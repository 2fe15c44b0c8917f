/*
 * Registers the ThermischerVerteilerEndBauteilMerkmale properties for a
 * DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0 block, all by name with null accessor
 * arguments. The first group holds the heating-circuit values, and the second holds the
 * component's own data and product links. HeizungsVerteilerMerkmaleMap registers the same five
 * names as the first five of the second group, for the plain distributor.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizungsVerteilerMerkmaeln und HeizungsVerteilerEndBauteilMerkmaeln , Bi 1 , 7.10.14
	/// </summary>
	public static class HeizungsVerteilerEndBauteilMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der ThermischerVerteilerEndBauteilMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<ThermischerVerteilerEndBauteilMerkmale, DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0> map)
		{
			// -- Merkmale von Wärmenutzer in Heizung haben  -- 
			map.CreatePropertyMapping("LeistungHeizKreise", null, null);
			map.CreatePropertyMapping("DruckVerlustHeizKreise", null, null);
			map.CreatePropertyMapping("InhaltHeizKreise", null, null);
			map.CreatePropertyMapping("FestgelegteVorlaufTemperatur", null, null);
			map.CreatePropertyMapping("FestgelegteRücklaufTemperatur", null, null);
			// -- Eigenschaften und SolverDaten von HeizungsVerteilerEndBauteil-- 
			map.CreatePropertyMapping("KvWert", null, null);
			map.CreatePropertyMapping("HatHeizflaechenzuordnung", null, null);
			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
			// Each flag pairs with a value from the first group: InhaltHeizKreise,
			// LeistungHeizKreise and the fixed flow and return temperatures.
			// DruckVerlustHeizKreise has no flag.
			map.CreatePropertyMapping("InhaltIstExternerWert", null, null);
			map.CreatePropertyMapping("LeistungIstExternerWert", null, null);
			map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert", null, null);
			map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert", null, null);
		}
	}
}
