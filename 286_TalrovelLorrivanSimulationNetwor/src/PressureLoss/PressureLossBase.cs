/*
 * Defines the pressure-loss contract and a base class that turns reverse flow into forward flow
 * before calling the subclass. Every derived element therefore sees a non-negative flow and gives
 * the same loss for either direction at equal magnitude.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    public interface IPressureLoss
    {
        DruckVerlust GetPressureLoss(Volumenstrom volumeFlow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck);
    }

    [Serializable]
    public abstract class PressureLossBase : IPressureLoss
    {
        protected abstract DruckVerlust CalculatePressureLoss(Volumenstrom vs, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck);

        public DruckVerlust GetPressureLoss(Volumenstrom volumeFlow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
        {
            var vsForCalculation = volumeFlow;

            // For example, -30 l/h is passed on as 30 l/h.
            if (volumeFlow < Volumenstrom.Zero) vsForCalculation = Volumenstrom.FromLtrProH(Math.Abs(volumeFlow.InLtrProH));
            var dp = CalculatePressureLoss(vsForCalculation, temperaturMedium, inputPressure, hinterdruck);
            return dp;
        }
    }
}
