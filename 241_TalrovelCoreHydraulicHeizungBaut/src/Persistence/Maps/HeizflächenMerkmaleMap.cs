/*
 * Maps HeizflächenMerkmale onto the DataBlockHeizflächenMerkmale_2_0 block, pairing each property
 * with a fixed string key through the DataBlockMap handed in by the caller. The two maps above
 * pass nameof plus two nulls. Every call here instead takes a string literal first and the nameof
 * property name second. The class keeps no state and only adds 25 entries to the given map.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    public static class HeizflächenMerkmaleMap
    {
        /// <summary>
        /// The literal keys are written by hand and are not tied to the model by the compiler.
        /// Editing one changes what the map receives, while only the nameof side follows renames of
        /// the property.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<HeizflächenMerkmale, DataBlockHeizflächenMerkmale_2_0> map)
        {
            // Most keys are upper case with underscores and are not the property names. For
            // example, HeizflächenDokumentId is paired with DOC_ID and HeizflächenTyp with TYPE.
            map.CreatePropertyMapping("DOC_ID",           nameof(HeizflächenMerkmale.HeizflächenDokumentId));
            map.CreatePropertyMapping("DOC_NAME",         nameof(HeizflächenMerkmale.HeizflächenDokumentName));
            map.CreatePropertyMapping("NR",               nameof(HeizflächenMerkmale.HeizflächenNummer));
            map.CreatePropertyMapping("RAUM_BEZEICHNUNG", nameof(HeizflächenMerkmale.Raumbezeichnung));
            map.CreatePropertyMapping("WOHNEINHEIT",      nameof(HeizflächenMerkmale.Wohneinheit));
            map.CreatePropertyMapping("ETAGE",            nameof(HeizflächenMerkmale.Etage));
            map.CreatePropertyMapping("RAUM_NR",          nameof(HeizflächenMerkmale.RaumNummer));
            map.CreatePropertyMapping("INDEX",            nameof(HeizflächenMerkmale.HeizflächenIndex));
            map.CreatePropertyMapping("BESCHREIBUNG",     nameof(HeizflächenMerkmale.HeizflächenBeschreibung));
            map.CreatePropertyMapping("TYPE",             nameof(HeizflächenMerkmale.HeizflächenTyp));
            map.CreatePropertyMapping("HERSTELLER",       nameof(HeizflächenMerkmale.HeizflächenHersteller));
            map.CreatePropertyMapping("ARTIKEL",          nameof(HeizflächenMerkmale.HeizflächenArtikelNummer));
            map.CreatePropertyMapping("KURZTEXT1",        nameof(HeizflächenMerkmale.KurzText1));
            map.CreatePropertyMapping("KURZTEXT2",        nameof(HeizflächenMerkmale.KurzText2));
            // The fixed temperatures use the short keys VL_TEMP and RL_TEMP. Their suffixed forms
            // below are the keys for the matching flags.
            map.CreatePropertyMapping("VL_TEMP",          nameof(HeizflächenMerkmale.FestgelegteVorlaufTemperatur));
            map.CreatePropertyMapping("RL_TEMP",          nameof(HeizflächenMerkmale.FestgelegteRücklaufTemperatur));
            map.CreatePropertyMapping("LEISTUNG",         nameof(HeizflächenMerkmale.Leistung));
            map.CreatePropertyMapping("INHALT",           nameof(HeizflächenMerkmale.FestgelegterInhalt));
            // Each _EXT key is the key of its value with an _EXT suffix: VL_TEMP becomes
            // VL_TEMP_EXT, and LEISTUNG becomes LEISTUNG_EXT. This pairs each ...IstExternerWert
            // flag with the value it belongs to.
            map.CreatePropertyMapping("VL_TEMP_EXT",      nameof(HeizflächenMerkmale.VorlaufTemperaturIstExternerWert));
            map.CreatePropertyMapping("RL_TEMP_EXT",      nameof(HeizflächenMerkmale.RücklaufTemperaturIstExternerWert));
            map.CreatePropertyMapping("LEISTUNG_EXT",     nameof(HeizflächenMerkmale.LeistungIstExternerWert));
            map.CreatePropertyMapping("INHALT_EXT",       nameof(HeizflächenMerkmale.InhaltIstExternerWert));

            // The last three keys break the upper-case pattern and are written in mixed case.
            // Produktfolge is paired with FestgelegteProduktfolgeId, so even here the key is not
            // simply the property name.
            map.CreatePropertyMapping("DatanormLink", nameof(HeizflächenMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping("Produktfolge", nameof(HeizflächenMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping("BauteilId", nameof(HeizflächenMerkmale.FestgelegteBauteilId));            
        }
    }
}
