/*
 * Reports pipe network components that are not arranged as laid out, given one component or a
 * collection; both constructors pass their arguments to the base and then set CanDeleteBauteil to
 * false.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions {
  /// <summary>
  /// Wird verwendet, wenn die Bauteile nicht dispositionsgemäß angeordnet sind.
  /// </summary>
  [Serializable]
  public class TrinkwasserBauteileHygieneException : InvalidBauteilException {
    public TrinkwasserBauteileHygieneException(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
      : base(errorObject, message, innerException) {

      // This runs after the base constructor, so it replaces any value the base assigned there.
      CanDeleteBauteil = false;
    }

    public TrinkwasserBauteileHygieneException(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
      : base(errorObjects, message, innerException) {

      CanDeleteBauteil = false;
    }
  }
}
