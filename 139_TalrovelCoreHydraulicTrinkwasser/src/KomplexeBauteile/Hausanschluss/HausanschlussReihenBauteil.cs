/*
 * Series component type that holds the group's line and water meter.
 */
using System;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.ReihenBauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  public class HausanschlussReihenBauteil : FluidReihenBauteil
  {
  }
}
