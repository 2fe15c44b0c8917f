/*
 * Registers on a caller-supplied DataBlockMap how each property of AbwasserAnschlussteilMerkmale
 * is written to and read from a DataBlockAnschlussteilMerkmale_4_0 block. Plain properties map by
 * their own name. The others get two delegates: the first turns the domain value into its stored
 * form, and the second turns the stored object back and assigns it. The ITypeConverters passed in
 * is captured by those delegates, so it is used again each time a block is saved or loaded.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Common.Domaintypes.Hydraulik;
 


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Mapping für AnschlussteilMerkmale.
    /// </summary>
    public static class AbwasserAnschlussteilMap
    {

        public static void AddPropertyMappings(DataBlockMap<AbwasserAnschlussteilMerkmale, DataBlockAnschlussteilMerkmale_4_0> map,
                                                  ITypeConverters converters)
        {
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            // Warning 612 flags use of obsolete members; it is switched off only around these two
            // mappings, so both IDs are still stored and loaded.
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
            map.CreatePropertyMapping(n => n.FestgelegteAbflusskennzahlId);
            // The Volumenstrom is stored as a nullable double and rebuilt as Volumenstrom? on
            // load, so an unset value comes back as null.
            map.CreatePropertyMapping(n => n.FestgelegterAnschlusswert, n=> converters.Convert<double?>(n.FestgelegterAnschlusswert), (n, o)=> n.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(n => n.FestgelegteMindestNennweite);
            // The ID is stored as its string value; a null ID saves as null and loads back
            // as null.
            map.CreatePropertyMapping(n => n.AusstattungsMusterId, n => n.AusstattungsMusterId?.Value, (n, o) => n.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));
            map.CreatePropertyMapping(n => n.VorwandSystemId);
            map.CreatePropertyMapping(n => n.DurchflussBerechnungsTyp);
            map.CreatePropertyMapping(n => n.SummenVolumenstrom);
            map.CreatePropertyMapping(n => n.PumpenVolumenstrom); 
            // Each of these three flags goes through Convert<bool> in both directions, so it is
            // saved as a bool and the stored object is turned back into a bool by the same
            // converter on load.
            map.CreatePropertyMapping(n => n.SummenVolumenstromIstExternerWert, 
                n => converters.Convert<bool>( n.SummenVolumenstromIstExternerWert ),
                ( n, v ) => n.SummenVolumenstromIstExternerWert = converters.Convert<bool>( v ) );
            map.CreatePropertyMapping(n => n.PumpenVolumenstromIstExternerWert, 
                n => converters.Convert<bool>( n.PumpenVolumenstromIstExternerWert ),
                ( n, v ) => n.PumpenVolumenstromIstExternerWert = converters.Convert<bool>( v ) );
            map.CreatePropertyMapping(n => n.AnschlusswertIstExternerWert, 
                n => converters.Convert<bool>( n.AnschlusswertIstExternerWert ),
                ( n, v ) => n.AnschlusswertIstExternerWert = converters.Convert<bool>( v ) );
        }
    }
}
