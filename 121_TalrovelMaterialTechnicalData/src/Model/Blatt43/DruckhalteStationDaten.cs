/*
 * Adds a minimum and a maximum heat generator output to the shared pressure maintenance data for a
 * pressure station.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    using Talrovel.Common.Domaintypes;

    public class DruckhalteStationDaten : DruckhalteEinrichtungDaten
    {
        /// <summary>
        /// Neither bound is nullable, and the code does not check their order.
        /// </summary>
        public Leistung MinimalAbzusicherndeWärmeerzeugerLeistung { get; set; }

        public Leistung MaximalAbzusicherndeWärmeerzeugerLeistung { get; set; }
    }
}
