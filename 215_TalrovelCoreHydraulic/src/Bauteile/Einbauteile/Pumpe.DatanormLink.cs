using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// A pump carries its product as a Datanorm link like the other components with a product, so
    /// the pump selection can set it through SetProduktMitProduktErmittlungsAttribut.
    /// </summary>
    public abstract partial class Pumpe : IBauteilMitDatanormLink
    {
        public DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
    }
}
