/*
 * A closed element. Whatever the flow, it returns one shared loss of 100000 bar, the same value
 * Dea and PressureReducer return when they block.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class Lock : PressureLossBase
    {
        protected override DruckVerlust CalculatePressureLoss(Volumenstrom vs, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            return ConstantPressureLoss;
        }

        public static DruckVerlust ConstantPressureLoss = DruckVerlust.FromBar(100000);
    }
}
