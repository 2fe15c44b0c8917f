/*
 * Holds one immutable point of an outlet characteristic line, a pressure paired with a volume
 * flow, set once at construction and only read afterwards.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Network
{
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;

    [Serializable]
    public class OutletCharacteristicLineCurvePoint
    {
        /// <summary>
        /// Pressure comes first here, unlike the input curve point constructor used by the start
        /// point, which takes volume flow first.
        /// </summary>
        public OutletCharacteristicLineCurvePoint(Druck pressure, Volumenstrom volumeFlow)
        {
            Pressure = pressure;
            VolumeFlow = volumeFlow;
        }

        public Druck Pressure { get; }

        public Volumenstrom VolumeFlow { get; }
    }
}
