/*
 * Registers the properties of HeizKörperMerkmale that a DataBlockMap links to a
 * DataBlockHeizKörperMerkmale_6_0 block, adding one named mapping per call. The static method only
 * adds to a map that is created and used elsewhere, and it keeps no state of its own. Every call
 * passes the property name and leaves both accessor arguments null, so no custom conversion is
 * supplied here. The names are plain strings, so the compiler does not check them when a property
 * on HeizKörperMerkmale is renamed.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
	using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
	using Talrovel.Core.Hydraulic.Persistence.Data;
	using Talrovel.Core.IronPersistence.Mapper;

	/// <summary>
	/// Map zum Laden und Speichern von HeizKörperMerkmalen in Bi1 , 9.10.14
	/// </summary>
	public static class HeizKörperMerkmaleMap
	{
		/// <summary>
		/// Fügt der Map die Property-Mappings der HeizKörperMerkmale hinzu.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<HeizKörperMerkmale, DataBlockHeizKörperMerkmale_6_0> map)
		{
			// --- Einbaubare Bauteile ---
			map.CreatePropertyMapping("ZetaWert", null, null);
			// ZetaWert and KvWert are registered as two separate values, and nothing in this
			// method derives one from the other.
			map.CreatePropertyMapping("KvWert", null, null);
			map.CreatePropertyMapping("IsAutomatischPositioniert", null, null);
			// --- Ende Einbaubare Bauteile ---

			// --- Heizung ---
			map.CreatePropertyMapping("HeizkörperLänge", null, null);
			map.CreatePropertyMapping("HeizkörperTiefe", null, null);
			map.CreatePropertyMapping("HeizkörperHöhe", null, null);
			map.CreatePropertyMapping("HeizflächenDokumentId", null, null);
			map.CreatePropertyMapping("HeizflächenDokumentName", null, null);
			map.CreatePropertyMapping("HeizflächenNummer", null, null);
			map.CreatePropertyMapping("Raumbezeichnung", null, null);
			map.CreatePropertyMapping("Wohneinheit", null, null);
			map.CreatePropertyMapping("Etage", null, null);
			map.CreatePropertyMapping("RaumNummer", null, null);
			map.CreatePropertyMapping("HeizflächenIndex", null, null);
			map.CreatePropertyMapping("HeizflächenBeschreibung", null, null);
			map.CreatePropertyMapping("HeizflächenTyp", null, null);
			map.CreatePropertyMapping("HeizflächenHersteller", null, null);
			map.CreatePropertyMapping("HeizflächenArtikelNummer", null, null);
			map.CreatePropertyMapping("KurzText1", null, null);
			map.CreatePropertyMapping("KurzText2", null, null);
			// Four of the values below have a matching IstExternerWert flag further down:
			// VorlaufTemperatur, RücklaufTemperatur, Leistung and Inhalt. MassenstromAnteil has no
			// such flag.
			map.CreatePropertyMapping("FestgelegteVorlaufTemperatur", null, null);
			map.CreatePropertyMapping("FestgelegteRücklaufTemperatur", null, null);
			map.CreatePropertyMapping("Leistung", null, null);
			map.CreatePropertyMapping("MassenstromAnteil", null, null);
			map.CreatePropertyMapping("FestgelegterInhalt", null, null);
			map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert", null, null);
			map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert", null, null);
			map.CreatePropertyMapping("LeistungIstExternerWert", null, null);
			map.CreatePropertyMapping("InhaltIstExternerWert", null, null);
			// --- Ende Heizung ---

			map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
			// These three product-link names recur in the other heating maps, where the
			// FüllArmatur map stores the first two under TW_ names.
			map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
			map.CreatePropertyMapping("FestgelegteBauteilId", null, null);

			// Neu in Ver 6_0
			map.CreatePropertyMapping("IsVentilEinsatzZuordnungOk", null, null);
			// The valve insert and the thermostat head each get only a Datanorm link and a product
			// line ID, without the separate BauteilId that the radiator itself has.
			map.CreatePropertyMapping("FestgelegterDatanormLinkVentilEinsatz", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeIdVentilEinsatz", null, null);
			map.CreatePropertyMapping("RegelDifferenz", null, null);
			map.CreatePropertyMapping("FestgelegterDatanormLinkThermostatKopf", null, null);
			map.CreatePropertyMapping("FestgelegteProduktfolgeIdThermostatKopf", null, null);
		}
	}
}
