/*
 * Groups one named system's dwelling stations into full stations and neutral stations.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt44
{
    using System.Collections.Generic;

    public class WohnungsStationSystemDaten : SystemDaten
    {
        public List<WohnungsStationDaten> WohnungsStationen { get; set; }

        /// <summary>
        /// Typed to the base class, so neutral entries need not carry the extra derived fields. The
        /// list can still hold derived instances. Both lists are null until assigned.
        /// </summary>
        public List<WohnungsStationBaseDaten> NeutraleWohnungsStationen { get; set; }
    }
}
