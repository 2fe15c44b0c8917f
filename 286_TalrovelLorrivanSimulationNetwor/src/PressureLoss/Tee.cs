/*
 * A tee fitting that stores one zeta value for each TeeFlowSituation: three ...Stromtrennung cases
 * and three ...Stromvereinigung cases. GetPressureLoss picks the zeta for the given situation,
 * turns the flow into a velocity through the tee's cross-section, and passes it with the water
 * density at the tee's own temperature to HydraulicCalculator. It does not derive from
 * PressureLossBase, so the sign of the flow is not changed here before the calculation.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using static Talrovel.Common.Physics.Fluids.Wasser;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class Tee : ITee
    {
        public string Id { get; }

        public Durchmesser Diameter { get; }

        public bool IsBranch { get; }

        public ZetaWert AbgangStromtrennung { get; }

        public ZetaWert DurchgangStromtrennung { get; }

        public ZetaWert GegenlaufStromtrennung { get; }

        public ZetaWert AbgangStromvereinigung { get; }

        public ZetaWert DurchgangStromvereinigung { get; }

        public ZetaWert GegenlaufStromvereinigung { get; }

        public Temperatur Temperatur { get; }

        public Tee(
            string id,
            Durchmesser diameter,
            bool isBranch,
            ZetaWert abgangStromtrennung,
            ZetaWert durchgangStromtrennung,
            ZetaWert gegenlaufStromtrennung,
            ZetaWert abgangStromvereinigung,
            ZetaWert durchgangStromvereinigung,
            ZetaWert gegenlaufStromvereinigung,
            Temperatur temperatur = default
        )
        {
            Id = id;
            Diameter = diameter;
            IsBranch = isBranch;
            AbgangStromtrennung = abgangStromtrennung;
            DurchgangStromtrennung = durchgangStromtrennung;
            GegenlaufStromtrennung = gegenlaufStromtrennung;
            AbgangStromvereinigung = abgangStromvereinigung;
            DurchgangStromvereinigung = durchgangStromvereinigung;
            GegenlaufStromvereinigung = gegenlaufStromvereinigung;
            Temperatur = temperatur;
        }

        public DruckVerlust GetPressureLoss(Volumenstrom volumeflow, TeeFlowSituation teeFlowSituation)
        {
            // Any TeeFlowSituation value not listed falls back to the DurchgangStromtrennung zeta.
            var zeta = teeFlowSituation switch
            {
                TeeFlowSituation.AbgangStromtrennung => AbgangStromtrennung,
                TeeFlowSituation.DurchgangStromtrennung => DurchgangStromtrennung,
                TeeFlowSituation.GegenlaufStromtrennung => GegenlaufStromtrennung,
                TeeFlowSituation.AbgangStromvereinigung => AbgangStromvereinigung,
                TeeFlowSituation.DurchgangStromvereinigung => DurchgangStromvereinigung,
                TeeFlowSituation.GegenlaufStromvereinigung => GegenlaufStromvereinigung,
                _ => DurchgangStromtrennung
            };
            var v = volumeflow.GetStrömungsGeschwindigkeit(Diameter.Querschnitt);
            // Temperatur is the constructor value, which defaults when omitted. Unlike ZetaValue,
            // there is no fallback to a medium temperature, because this method receives none.
            var rho = Fluid.GetDichte(Temperatur);
            return HydraulicCalculator.BerechneDruckverlust(zeta, v, rho);
        }
    }
}
