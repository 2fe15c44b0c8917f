/*
 * A pressure reducer with a Kv value. Its loss is the larger of the Kv loss for the flow and the
 * drop needed to bring the input pressure down to OutputPressure, and it blocks like a Lock when
 * the downstream pressure exceeds that set pressure.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class PressureReducer : PressureLossBase, IPressureReducer
    {
        public PressureReducer(KvWert kvValue, Druck outputPressure, Länge geodätischeHöhe)
        {
            KvValue = kvValue;
            OutputPressure = outputPressure;
            GeodätischeHöhe = geodätischeHöhe;
        }

        public Länge GeodätischeHöhe { get; }

        public KvWert KvValue { get; }

        public Druck OutputPressure { get; }

        protected override DruckVerlust CalculatePressureLoss(Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            // With no flow, only the set-point drop counts, and it is negative if the input is
            // below OutputPressure.
            if (volumeflow == Volumenstrom.Zero) return DruckVerlust.FromHPa(inputPressure.InHPa - OutputPressure.InHPa);
            var dpWider = HydraulicCalculator.BerechneDruckverlust(KvValue, volumeflow);
            var dpDrive = DruckVerlust.Zero;
            if (inputPressure >= OutputPressure) dpDrive = DruckVerlust.FromHPa(inputPressure.InHPa - OutputPressure.InHPa);
            // For example, 8 bar in, 4 bar set and a 0.5 bar Kv loss give a 4 bar drop. If the
            // input is at or below the set pressure, only the Kv loss remains.
            var dp = dpWider > dpDrive ? dpWider : dpDrive;

            if (hinterdruck > OutputPressure) dp = Lock.ConstantPressureLoss;
            return dp;
        }
    }
}
