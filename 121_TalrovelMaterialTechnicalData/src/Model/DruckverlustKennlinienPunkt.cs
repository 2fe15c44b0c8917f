/*
 * Holds one point on a pressure loss curve, a volume flow paired with the pressure loss at that
 * flow.
 */
namespace Talrovel.Material.TechnicalData.Model
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;

    public class DruckverlustKennlinienPunkt
    {
        /// <summary>
        /// Both values are non-nullable, so an unset point holds default quantities.
        /// </summary>
        public Volumenstrom Volumenstrom { get; set; }

        public DruckVerlust DruckVerlust { get; set; }
    }
}
