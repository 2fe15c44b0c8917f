/*
 * Defines the abstract factory contract: from a Datanorm link, a component's base data and its
 * sheet-specific extension data, a subclass builds the matching product adapter.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDIErweiterungen.Model;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters
{
    public abstract class AdapterFactory<TBauteildaten, TErweiterungsDaten>
        where TBauteildaten : Bauteildaten where TErweiterungsDaten : BlattErweiterungsDaten
    {
        public abstract ProduktAdapter<TBauteildaten> CreateAdapter(
            DatanormLink datanormLink,
            TBauteildaten bauteilGrunddaten,
            TErweiterungsDaten erweiterungsDaten);
    }
}
