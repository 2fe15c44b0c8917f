/*
 * Registers, for each listed property of EinrohrVolumenstromReglerMerkmale, a mapping onto the
 * DataBlockEinrohrVolumenstromReglerMerkmale block through a DataBlockMap supplied by the caller.
 * The class holds no state, and its one static method only adds entries to the map it is given.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    public static class EinrohrVolumenstromReglerMerkmaleMap
    {
        #region Public methods

        /// <summary>
        /// Each call names a property with nameof and passes two nulls, so renaming a model
        /// property updates the registered name at compile time.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<EinrohrVolumenstromReglerMerkmale, DataBlockEinrohrVolumenstromReglerMerkmale> map)
        {
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.KvSollWert), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.KvWert), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.Einstellwert), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.Differenzdruck), null, null);

            // The same four property names are mapped for the two heating-surface types in the
            // maps below.
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.FestgelegterDatanormLink), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.FestgelegteProduktfolgeId), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.FestgelegteBauteilId), null, null);
            map.CreatePropertyMapping(nameof(EinrohrVolumenstromReglerMerkmale.FestgelegteRücklaufTemperatur), null, null);
        }
        #endregion        
    }
}
