/*
 * Reports a thermbox design problem for one or more pipe network components, handing them and the
 * message to the base exception without an inner exception.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions {
  /// <summary>
  /// Die Auslesung einer Thermbox hat zu viele Anschlüsse.
  /// </summary>
  [Serializable]
  public class ThermBoxAuslegungsException : InvalidBauteilExceptionWithoutDeleteQuickFix {
    /// <summary>
    /// There is no parameter for an inner exception, so an underlying cause can never be attached.
    /// </summary>
    public ThermBoxAuslegungsException(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message) : base(errorObjects, message, null) { }
  }
}
