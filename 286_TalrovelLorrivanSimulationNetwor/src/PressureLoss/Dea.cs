/*
 * A reducer with no Kv value whose loss is the input pressure minus OutputPressure, so that the
 * output sits at the set pressure. The loss is negative when the input is below that pressure.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class Dea : PressureLossBase, IPressureReducer
    {
        public Dea(Druck outputPressure, Länge geodätischeHöhe)
        {
            OutputPressure = outputPressure;
            GeodätischeHöhe = geodätischeHöhe;
        }

        public Länge GeodätischeHöhe { get; }

        public Druck OutputPressure { get; }

        protected override DruckVerlust CalculatePressureLoss(Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            // If the downstream pressure is above the set output pressure, the element returns the
            // Lock loss and so blocks like a closed element.
            if (hinterdruck > OutputPressure) return Lock.ConstantPressureLoss;
            return DruckVerlust.FromHPa(inputPressure.InHPa - OutputPressure.InHPa);
        }
    }
}
