#region

using System;
using System.Collections.Generic;
using Talrovel.Common.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Common.Exceptions.DitaText;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Exceptions {
    /// <summary>
    ///     An exception indicating non fatal service/calculation errors. If this exception is thrown, the user is still able to
    ///     access the exception messages and use the model. This allows the user to see what went wrong and still access the
    ///     parts of the model that are valid for calculation.
    /// </summary>
    [Serializable]
    public class NonFatalServiceException : TalrovelAggregateException {
        /// <summary>
        /// Wraps several collected failures so the caller still gets every message while the valid
        /// parts of the model stay usable.
        /// </summary>
        public NonFatalServiceException(DitaText message, IEnumerable<Exception> innerExceptions)
            : base(message, innerExceptions) { }

        /// <summary>
        /// Use when there is only a message and no inner exceptions to aggregate.
        /// </summary>
        public NonFatalServiceException(DitaText message) : base(message) { }
    }
}
