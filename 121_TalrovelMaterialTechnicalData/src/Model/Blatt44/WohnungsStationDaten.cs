/*
 * Defines two levels of dwelling station data. The base level builds on the domestic water heater
 * model from the Blatt20 namespace and adds a Datanorm link for a pump. The full station adds a
 * flow coefficient, a plate count and a maximum heating mass flow, each of which is optional.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt44
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Material.TechnicalData.Model.Blatt20;

    public class WohnungsStationBaseDaten : TrinkwasserErwärmerDaten
    {
        /// <summary>
        /// No initializer, so the link is null unless set.
        /// </summary>
        public DatanormLink DatanormLinkPwhcPumpe { get; set; }
    }

    public class WohnungsStationDaten : WohnungsStationBaseDaten
    {
        public KvWert? KvWert { get; set; }

        public int? AnzahlPlatten { get; set; }

        public Massenstrom? MaximalerHeizungsMassenstrom { get; set; }
    }
}
