/*
 * Computes a fitting's pressure loss from a zeta value. The flow is turned into a velocity through
 * the cross-section of the given diameter and passed, with the water density, to
 * HydraulicCalculator.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using static Talrovel.Common.Physics.Fluids.Wasser;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class ZetaValue : PressureLossBase
    {
        public ZetaValue(
            ZetaWert value,
            Durchmesser diameter,
            Temperatur temperatur = default)
        {
            Value = value;
            Diameter = diameter;
            Temperatur = temperatur;
        }

        public Durchmesser Diameter { get; }

        public Temperatur Temperatur { get; }

        public ZetaWert Value { get; }

        protected override DruckVerlust CalculatePressureLoss(Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            var v = volumeflow.GetStrömungsGeschwindigkeit(Diameter.Querschnitt);
            // A Temperatur left at its default means the caller's medium temperature sets the
            // density. Any other value fixes the density regardless of the medium.
            var rho = Fluid.GetDichte(Equals(Temperatur, default(Temperatur)) ? temperaturMedium : Temperatur);
            return HydraulicCalculator.BerechneDruckverlust(Value, v, rho);
        }
    }
}
