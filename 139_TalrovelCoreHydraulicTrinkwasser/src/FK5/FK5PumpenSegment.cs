/*
 * Pump segment of the FK5 station that only forwards its connection collection to the Pumpe base.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  public class FK5PumpenSegment : Pumpe
  {
    public FK5PumpenSegment(AnschlussCollection anschlüsse)
      : base(anschlüsse)
    {
    }
  }
}
