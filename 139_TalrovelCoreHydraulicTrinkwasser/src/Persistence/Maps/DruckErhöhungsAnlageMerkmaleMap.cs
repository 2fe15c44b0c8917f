/*
 * Registers, for each named field of the version 2.0 data block, a getter and setter that move
 * values between a DruckErhöhungsAnlageMerkmale model and that block. The values live on two
 * nested objects of the model, EinzelVerbraucher (including its ZapfStelle) and StartBauteil.
 * Quantity types such as Volumenstrom, Druck, Länge and Temperatur are stored as nullable doubles
 * through ITypeConverters and converted back when read in. The lambdas capture the passed
 * converters, so those converters are used each time a mapping runs, not only while the mappings
 * are registered.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class DruckErhöhungsAnlageMerkmaleMap
  {
    /// <summary>
    /// The accessors dereference m.EinzelVerbraucher, its ZapfStelle and m.StartBauteil without
    /// checks, so these objects must exist whenever a mapping is executed.
    /// </summary>
    public static void AddPropertyMappings(
      DataBlockMap<DruckErhöhungsAnlageMerkmale, DataBlockDruckErhöhungsAnlageMerkmale_2_0> map,
      ITypeConverters converters)
    {
      // Properties vom EinzelVerbraucherMerkmals-Objekt
      map.CreatePropertyMapping("AnzahlPumpen", null, null);
      map.CreatePropertyMapping("AnzahlReservepumpen", null, null);
      map.CreatePropertyMapping("ZapfstelleVolumenstrom",
        m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.Volumenstrom),
        (m, v) => m.EinzelVerbraucher.ZapfStelle.Volumenstrom = converters.Convert<Volumenstrom?>(v));
      map.CreatePropertyMapping("ZapfstelleMindestFließDruck",
        m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.MindestFließDruck),
        (m, v) => m.EinzelVerbraucher.ZapfStelle.MindestFließDruck = converters.Convert<Druck?>(v));
      map.CreatePropertyMapping("ZapfstelleGeodätischeHöhe",
        m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe),
        (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Länge?>(v));
      // Unlike the quantity fields, this flag converts to a non-nullable bool in both directions.
      map.CreatePropertyMapping("IstSpülrelevant",
        m => converters.Convert<bool>(m.EinzelVerbraucher.IstSpülrelevant),
        (m, v) => m.EinzelVerbraucher.IstSpülrelevant = converters.Convert<bool>(v));
      // The plain string ids use a direct cast instead of a converter: a null value stays null,
      // and any non-string value throws InvalidCastException.
      map.CreatePropertyMapping("NutzungsartId",
        m => m.EinzelVerbraucher.NutzungsartId,
        (m,v) => m.EinzelVerbraucher.NutzungsartId = (string) v);
      map.CreatePropertyMapping("NutzungseinheitId",
        m => m.EinzelVerbraucher.NutzungseinheitId,
        (m, v) => m.EinzelVerbraucher.NutzungseinheitId = (string) v);
      // AusstattungsMusterId is a dedicated type, so it is written as a string and parsed back
      // through the converters rather than cast.
      map.CreatePropertyMapping("AusstattungsMusterId",
        m => converters.Convert<String>(m.EinzelVerbraucher.AusstattungsMusterId),
        (m,v) => m.EinzelVerbraucher.AusstattungsMusterId = converters.Convert<AusstattungsMusterId>(v));
      map.CreatePropertyMapping("VorwandSystemId",
        m => m.EinzelVerbraucher.VorwandSystemId,
        (m,v) => m.EinzelVerbraucher.VorwandSystemId = (string) v);
      // The nullable DurchflussBerechnungsTyp is persisted as its string form and converted back
      // on load.
      map.CreatePropertyMapping("DurchflussBerechnungsTyp",
        m => converters.Convert<String>(m.EinzelVerbraucher.DurchflussBerechnungsTyp),
        (m, v) => m.EinzelVerbraucher.DurchflussBerechnungsTyp = converters.Convert<DurchflussBerechnungsTyp?>(v));
      // Merkmale vom StartBauteil
      map.CreatePropertyMapping("EintrittsTemperaturImSommer",
        m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImSommer),
        (m, v) => m.StartBauteil.EintrittsTemperaturImSommer = converters.Convert<Temperatur?>(v));

      map.CreatePropertyMapping("EintrittsTemperaturImWinter",
        m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImWinter),
        (m, v) => m.StartBauteil.EintrittsTemperaturImWinter = converters.Convert<Temperatur?>(v));

      map.CreatePropertyMapping("MindestVersorgungsdruck",
        m => converters.Convert<double?>(m.StartBauteil.MindestVersorgungsdruck),
        (m, v) => m.StartBauteil.MindestVersorgungsdruck = converters.Convert<Druck?>(v));


      // The (bool?) cast keeps null as null and unboxes a stored bool; a value of any other type
      // throws.
      map.CreatePropertyMapping("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln",
        m => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
        (m, v) => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = (bool?) v);


      map.CreatePropertyMapping("BerechneterMindestVersorgungsdruck",
        m => converters.Convert<double?>(m.StartBauteil.BerechneterMindestVersorgungsdruck),
        (m, v) => m.StartBauteil.BerechneterMindestVersorgungsdruck = converters.Convert<Druck?>(v));


      map.CreatePropertyMapping("GeodätischeHöhe",
        m => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe),
        (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Länge?>(v));

      // The Festgelegte entries, like the pump counts above, are registered without accessors.
      map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
      map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
      map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
    }
  }
}
