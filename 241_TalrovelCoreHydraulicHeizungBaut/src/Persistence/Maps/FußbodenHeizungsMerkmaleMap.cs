/*
 * Builds the mappings between FußbodenHeizungsMerkmale and the
 * DataBlockFußbodenHeizungsMerkmale_3_0 block by adding one entry per property to a DataBlockMap
 * passed in by the caller. Like the other maps here, it keeps no state and only changes the given
 * map. Every property mapped for HeizflächenMerkmale against the _2_0 block is also mapped here,
 * plus seven more. Here, though, each call passes nameof and two nulls instead of a fixed string
 * key.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    public static class FußbodenHeizungsMerkmaleMap
    {
        #region Public methods

        /// <summary>
        /// Adds 32 mappings, and every one names its property with nameof. A property renamed or
        /// removed in FußbodenHeizungsMerkmale therefore shows up as a compile error or a matching
        /// name change rather than a stale string.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<FußbodenHeizungsMerkmale, DataBlockFußbodenHeizungsMerkmale_3_0> map)
        {
            // The first seven entries, up to FlächeRandzone, are the only ones without a
            // counterpart in HeizflächenMerkmaleMap. From HeizflächenDokumentId on, this list
            // repeats that map's properties in the same order.
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.InnenDurchmesser), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.RWert), null, null);

            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.Länge), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.TeilungAufenthaltszone), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.TeilungRandzone), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FlächeAufenthaltszone), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FlächeRandzone), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenDokumentId), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenDokumentName), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenNummer), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.Raumbezeichnung), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.Wohneinheit), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.Etage), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.RaumNummer), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenIndex), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenBeschreibung), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenTyp), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenHersteller), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.HeizflächenArtikelNummer), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.KurzText1), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.KurzText2), null, null);
            // Four values follow, from FestgelegteVorlaufTemperatur through FestgelegterInhalt, in
            // the same order as the four flags after them.
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegteVorlaufTemperatur), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegteRücklaufTemperatur), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.Leistung), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegterInhalt), null, null);
            // The four ...IstExternerWert flags line up one-to-one with the four values just above
            // them. VorlaufTemperaturIstExternerWert goes with FestgelegteVorlaufTemperatur and
            // InhaltIstExternerWert with FestgelegterInhalt.
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.VorlaufTemperaturIstExternerWert), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.RücklaufTemperaturIstExternerWert), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.LeistungIstExternerWert), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.InhaltIstExternerWert), null, null);

            // These three closing entries are the same ones that
            // EinrohrVolumenstromReglerMerkmaleMap and HeizflächenMerkmaleMap also end with.
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegterDatanormLink), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegteProduktfolgeId), null, null);
            map.CreatePropertyMapping(nameof(FußbodenHeizungsMerkmale.FestgelegteBauteilId), null, null);
        }
        #endregion        
    }
}
