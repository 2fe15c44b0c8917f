#region

using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Exceptions {
    /// <summary>
    ///     <para language="de">

    ///         Ausnahme zum Signalisieren von Bauteilen mit ungültigen Kreuzungspunkten.

    ///     </para>
    ///     <para language="en">

    ///         Exception for signalling a BauteilCrossover with invalid DeltaBpCrossoverPoints.

    ///     </para>
    /// </summary>
    [Serializable]
    public class UngültigeKreuzungsPunkteException : InvalidBauteilExceptionWithoutDeleteQuickFix {
        /// <summary>Initializes a new instance of the <see cref="T:System.Exception"></see> class.</summary>
        public UngültigeKreuzungsPunkteException(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : base(errorObject, message, innerException) { }

        /// <summary>Initializes a new instance of the <see cref="T:System.Exception"></see> class.</summary>
        public UngültigeKreuzungsPunkteException(
            IEnumerable<IRohrnetzBauteil> errorObjects,
            DitaText message,
            Exception innerException = null)
            : base(errorObjects, message, innerException) { }
    }
}
