/*
 * Registers mappings for the WärmeErzeugerMerkmale and DataBlockWärmeErzeugerMerkmale_1_0 pair,
 * and every one of the eleven names gets a null getter and setter. The first six names come from
 * nameof, so renaming those properties changes the registered name. The last five are literal
 * strings that match those in the other map.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps {
  public static class WärmeErzeugerMerkmaleMap {
    public static void AddPropertyMappings(
      DataBlockMap<WärmeErzeugerMerkmale, DataBlockWärmeErzeugerMerkmale_1_0> map) {
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.AbgabeLeistung), null, null);
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.FestgelegteVorlaufTemperatur), null, null);
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.FestgelegteRücklaufTemperatur), null, null);
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.ZetaWert), null, null);
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.KvWert), null, null);
      map.CreatePropertyMapping(nameof(WärmeErzeugerMerkmale.FestgelegterInhalt), null, null);
      map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
      map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
      map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
      map.CreatePropertyMapping("FestgelegtesMaximumTemperaturregler", null, null);
      map.CreatePropertyMapping("FestgelegteSicherheitsTemperaturBegrenzung", null, null);
    }
  }
}
