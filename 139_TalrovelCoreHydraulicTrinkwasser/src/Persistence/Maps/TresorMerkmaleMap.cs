/*
 * Registers how TresorMerkmale is stored in the DataBlockTresorMerkmale_1_0 data block. The three
 * tap-point values sit inside the nested ZapfStelle object, so each has an explicit key, a getter
 * that converts the domain value to double?, and a setter that converts back into Volumenstrom?,
 * Druck? or Länge? through the supplied converters. All other properties are mapped by name, and
 * two of them are stored under keys with a TW_ prefix.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class TresorMerkmaleMap
  {
    public static void AddPropertyMappings(DataBlockMap<TresorMerkmale, DataBlockTresorMerkmale_1_0> map, ITypeConverters converters)
    {
      // Both the getter and the setter go through m.ZapfStelle, so that object must be non-null
      // whenever this mapping reads or writes.
      map.CreatePropertyMapping("ZapfstelleVolumenstrom",
                                m => converters.Convert<double?>(m.ZapfStelle.Volumenstrom),
                                (m, v) => m.ZapfStelle.Volumenstrom = converters.Convert<Volumenstrom?>(v));

      map.CreatePropertyMapping("ZapfstelleMindestFließDruck",
                                m => converters.Convert<double?>(m.ZapfStelle.MindestFließDruck),
                                (m, v) => m.ZapfStelle.MindestFließDruck = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Druck?>(v));

      map.CreatePropertyMapping("ZapfstelleGeodätischeHöhe",
                                m => converters.Convert<double?>(m.ZapfStelle.GeodätischeHöhe),
                                (m, v) => m.ZapfStelle.GeodätischeHöhe = converters.Convert<Talrovel.Common.Domaintypes.Geometrie.Länge?>(v));

      // Mapping by nameof ties the data block key to the property name, so renaming a property
      // here also changes the key it binds to.
      map.CreatePropertyMapping(nameof(TresorMerkmale.IstSpülrelevant));
      map.CreatePropertyMapping(nameof(TresorMerkmale.DurchflussBerechnungsTyp));

      map.CreatePropertyMapping(nameof(TresorMerkmale.NutzungsartId));
      map.CreatePropertyMapping(nameof(TresorMerkmale.NutzungseinheitId));

      map.CreatePropertyMapping(nameof(TresorMerkmale.AusstattungsMusterId));
      map.CreatePropertyMapping(nameof(TresorMerkmale.VorwandSystemId));

      // Here the key differs from the property: the first argument is the stored key, and the
      // second is the TresorMerkmale property it binds to.
      map.CreatePropertyMapping("TW_FestgelegterDatanormLink", nameof(TresorMerkmale.FestgelegterDatanormLink));
      map.CreatePropertyMapping("TW_FestgelegteProduktfolgeId", nameof(TresorMerkmale.FestgelegteProduktfolgeId));

      map.CreatePropertyMapping(nameof(TresorMerkmale.FestgelegteBauteilId));

      map.CreatePropertyMapping(nameof(TresorMerkmale.Einbausituation));
      map.CreatePropertyMapping(nameof(TresorMerkmale.Gehäuse));
      map.CreatePropertyMapping(nameof(TresorMerkmale.Elektro));
      map.CreatePropertyMapping(nameof(TresorMerkmale.EntnahmeArmaturLink));
    }
  }
}
