/*
 * Computes the pressure loss from a fixed Kv value and the volume flow through
 * HydraulicCalculator. Temperature and both pressures are ignored.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class KvValue : PressureLossBase
    {
        public KvValue(KvWert value)
        {
            Value = value;
        }

        public KvWert Value { get; }

        protected override DruckVerlust CalculatePressureLoss(Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            return HydraulicCalculator.BerechneDruckverlust(Value, volumeflow);
        }
    }
}
