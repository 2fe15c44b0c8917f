/*
 * Registers on the given DataBlockMap how EntwässerungsObjektMerkmale properties are saved to and
 * loaded from a DataBlockApparatMitSwAnschlussMerkmale_1_0 block. Most properties map by name. The
 * Anschlusswert goes through the captured ITypeConverters, and the AusstattungsMusterId is stored
 * as its string. The nine mappings are the same as the first nine in AbwasserAnschlussteilMap,
 * which adds the Volumenstrom values and the external-value flags on top.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Common.Domaintypes.Hydraulik;
 


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Mapping für EntwässerungsObjektMerkmale.
    /// </summary>
    public static class ApparatMitSwAnschlussMerkmaleMap
    {

        public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0> map,
                                                    ITypeConverters converters)
        {
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            // Warning 612 is suppressed only around these two obsolete IDs, which are still stored
            // and loaded.
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
            map.CreatePropertyMapping(n => n.FestgelegteAbflusskennzahlId);
            // Saved as double? and read back as Volumenstrom?, so a missing value stays null in
            // both directions.
            map.CreatePropertyMapping(n => n.FestgelegterAnschlusswert, n=> converters.Convert<double?>(n.FestgelegterAnschlusswert), (n, o)=> n.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(n => n.FestgelegteMindestNennweite);
            // Loading builds a new AusstattungsMusterId from the stored string; a null string
            // loads as no id.
            map.CreatePropertyMapping(n => n.AusstattungsMusterId, n => n.AusstattungsMusterId?.Value, (n, o) => n.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));
            map.CreatePropertyMapping(n => n.VorwandSystemId);
            map.CreatePropertyMapping(n => n.DurchflussBerechnungsTyp);
        }
    }
}
