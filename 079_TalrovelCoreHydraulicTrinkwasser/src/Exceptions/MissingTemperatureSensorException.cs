using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions {
  /// <summary>
  /// Wird verwendet, wenn kein passender Fühler in einem Wohnungsbereich vorhanden ist.
  /// </summary>
  [Serializable]
  public class MissingTemperatureSensorException : InvalidFließwegException {
    /// <summary>
    /// Only the flow path is recorded, not the apartment section; the message must carry any
    /// further detail.
    /// </summary>
    public MissingTemperatureSensorException(IFließweg fließweg, DitaText message, Exception innerException = null)
      : base(fließweg, message, innerException) { }
  }
}
