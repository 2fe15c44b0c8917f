/*
 * Network element identified by a PartId that carries one pressure-loss model for forward flow and
 * one for backward flow, and passes each pressure-loss request to the model matching the flow
 * direction.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.Lorrivan.Simulation.Network
{
  [DebuggerDisplay("{" + nameof(Description) + "}")]
  [Serializable]
  public class NetworkPart
  {
    /// <summary>
    /// With a single model, the same instance serves both directions, so the loss is
    /// direction-independent.
    /// </summary>
    public NetworkPart(PartId id, IPressureLoss pressureLoss, PressureLossType pressureLossType, string description = null) : this(id, pressureLoss, pressureLoss, pressureLossType, description)
    {
    }

    public NetworkPart(PartId id, IPressureLoss forwardPressureLoss, IPressureLoss backwardPressureLoss, PressureLossType pressureLossType, string description = null)
    {
      Id = id;
      ForwardPressureLoss = forwardPressureLoss;
      BackwardPressureLoss = backwardPressureLoss;
      PressureLossType = pressureLossType;
      Description = description;
    }

    public IPressureLoss BackwardPressureLoss { get; }

    public string Description { get; }

    public IPressureLoss ForwardPressureLoss { get; }

    public PartId Id { get; }

    public PressureLossType PressureLossType { get; }

    public DruckVerlust GetPressureLoss(FlowDirection direction, Volumenstrom volumeflow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
    {
      // Any direction other than Forward uses the backward model.
      var pressureLoss = direction == FlowDirection.Forward ? ForwardPressureLoss : BackwardPressureLoss;

      return pressureLoss.GetPressureLoss(volumeflow, temperaturMedium, inputPressure, hinterdruck);
    }
  }
}
