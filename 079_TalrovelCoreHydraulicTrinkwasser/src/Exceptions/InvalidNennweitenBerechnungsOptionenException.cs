using System;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions {
  /// <summary>
  /// Wird verwendet, wenn in getrennten Bereichen unterschiedliche Komponententypen verwendet werden.
  /// Dies kommt bei Stil.Anbindung vor.
  /// </summary>
  [Serializable]
  public class InvalidNennweitenBerechnungsOptionenException : InvalidFließwegException {
    /// <summary>
    /// The flow path and message go unchanged to the base class; the inner exception is optional
    /// and stays null when the error is raised directly.
    /// </summary>
    public InvalidNennweitenBerechnungsOptionenException(IFließweg fließweg, DitaText message, Exception innerException = null)
      : base(fließweg, message, innerException) { }
  }
}
