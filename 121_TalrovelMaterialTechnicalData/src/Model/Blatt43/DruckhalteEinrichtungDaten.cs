/*
 * Provides the abstract base shared by the three pressure maintenance product kinds. It holds
 * their maximum operating pressure, nominal volume, nominal size and connection form and method.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt43
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public abstract class DruckhalteEinrichtungDaten : ProduktDaten
    {
        /// <summary>
        /// Non-nullable, so an unset value reads as the quantity type's default.
        /// </summary>
        public Druck MaximalZulässigerBetriebsdruck { get; set; }

        public Volumen NennInhalt { get; set; }

        public int Dn { get; set; }

        public string FormKennung { get; set; }

        public string Verbindungsart { get; set; }
    }
}
