/*
 * One point of a valve curve, pairing a volume flow with its pressure loss. CharacteristicLine
 * sorts these points by flow and interpolates between them.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Network.PressureLoss
{
    [Serializable]
    public class ValveCurvePoint
    {
        public ValveCurvePoint(Volumenstrom volumeFlow, DruckVerlust pressureLoss)
        {
            VolumeFlow = volumeFlow;
            PressureLoss = pressureLoss;
        }

        public DruckVerlust PressureLoss { get; }

        public Volumenstrom VolumeFlow { get; }
    }
}
