/*
 * Pipe pressure-loss model built from its geometry, wall roughness and conductivities. It derives
 * the inner diameter from the outer diameter and wall thickness. From that it gets the flow
 * velocity and passes it to the water fluid functions for the friction resistance and the Reynolds
 * number.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;

namespace Talrovel.Lorrivan.Simulation.Network
{
  [Serializable]
  public class NetworkPipe : IPressureLoss
  {
    public NetworkPipe(
      Länge length,
      Durchmesser da,
      Länge s,
      int dn,
      Länge insulationWidth,
      Wärmeleitfähigkeit lambdaInsulation,
      Wärmeleitfähigkeit lambda,
      Länge k)
    {
      Length = length;
      Da = da;
      S = s;
      Dn = dn;
      InsulationWidth = insulationWidth;
      LambdaInsulation = lambdaInsulation;
      Lambda = lambda;
      K = k;
    }

    public Durchmesser Da { get; }

    /// <summary>
    /// Inner diameter is outer diameter minus twice the wall thickness, e.g. 60.3 mm with S of 2.9
    /// mm gives 54.5 mm.
    /// </summary>
    public Durchmesser Di => Durchmesser.FromMilliMeter(Da.InMilliMeter - (2 * S.InMilliMeter));

    public int Dn { get; }

    public Länge InsulationWidth { get; }

    public Länge K { get; }

    public Wärmeleitfähigkeit Lambda { get; }

    public Wärmeleitfähigkeit LambdaInsulation { get; }

    public Länge Length { get; }

    public Länge S { get; }

    /// <summary>
    /// Fill volume of the pipe from its length and inner cross-section.
    /// </summary>
    public Volumen Volume => Length * Di.Querschnitt;

    public bool GetIsTurbulent(Volumenstrom volumeFlow, Temperatur temperaturMedium)
    {
      // Flow counts as turbulent from a Reynolds number of 2320 upwards.
      return GetReynoldszahl(volumeFlow, temperaturMedium) >= 2320;
    }

    public DruckVerlust GetPressureLoss(Volumenstrom volumeFlow, Temperatur temperaturMedium, Druck inputPressure, Druck hinterdruck)
    {
      // The sign of the flow is dropped, so the loss has the same size for both directions.
      var volumenstrom = Volumenstrom.FromLtrProH(Math.Abs(volumeFlow.InLtrProH));
      var v = volumenstrom.GetStrömungsGeschwindigkeit(Di.Querschnitt);
      var r = Wasser.Fluid.GetRwertRohr(Di, v, K.InMilliMeter, temperaturMedium); //Rohrreibungswiderstand
      // Resistance per metre times pipe length in metres gives the total loss; the pressure
      // arguments and insulation values are not used here.
      var dp = DruckVerlust.FromHPa(r.InHPaProM * Length.InMeter);

      return dp;
    }

    public double GetReynoldszahl(Volumenstrom volumeFlow, Temperatur temperaturMedium)
    {
      // Uses the absolute flow for the same reason as GetPressureLoss.
      var volumenstrom = Volumenstrom.FromLtrProH(Math.Abs(volumeFlow.InLtrProH));
      var v = volumenstrom.GetStrömungsGeschwindigkeit(Di.Querschnitt);
      return Wasser.Fluid.GetReynoldszahl(Di, v, temperaturMedium);
    }
  }
}
