using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
  /// <summary>
  /// Sonderbauteil DoppelAuslaufventil.
  /// </summary>
  [Serializable]
  [BauteilRegistration]
  public class DoppelAuslaufVentil : MischVerbraucher
  {
    /// <summary>
    /// Standard-Ctor.
    /// </summary>
    public DoppelAuslaufVentil()
    {
    }
  }
}
