/*
 * Holds one operating point, a flow and a pressure, built either from typed values or from raw SI
 * numbers.
 */
namespace Talrovel.KTS.Kennlinien
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class Betriebspunkt
    {
        public Volumenstrom Volumenstrom { get; set; }
        public Druck Druck { get; set; }

        /// <summary>
        /// Expects SI units, for example 0.002 m³/s and 30000 Pa.
        /// </summary>
        public Betriebspunkt(double volumenstromInM3ProSekunde, double druckInPascal)
        {
            this.Volumenstrom = Volumenstrom.FromM3ProSec(volumenstromInM3ProSekunde);
            this.Druck = new Druck(druckInPascal);
        }

        /// <summary>
        /// Stores the given instances as they are.
        /// </summary>
        public Betriebspunkt(Volumenstrom volumenstrom, Druck druck)
        {
            this.Volumenstrom = volumenstrom;
            this.Druck = druck;
        }
    }
}
