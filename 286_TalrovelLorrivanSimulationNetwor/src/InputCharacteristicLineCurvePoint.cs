/*
 * Immutable curve point that pairs a volume flow with a pressure; both values are set once in the
 * constructor and read through get-only properties.
 */
using System;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Network
{
  [Serializable]
  public class InputCharacteristicLineCurvePoint
  {
    public InputCharacteristicLineCurvePoint(Volumenstrom volumeFlow, Druck pressure)
    {
      Pressure = pressure;
      VolumeFlow = volumeFlow;
    }

    public Druck Pressure { get; }

    public Volumenstrom VolumeFlow { get; }
  }
}
