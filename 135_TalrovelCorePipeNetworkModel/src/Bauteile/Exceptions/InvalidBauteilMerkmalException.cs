/*
 * Invalid-component error tied to one specific characteristic, held in InvalidBauteilMerkmal.
 * Deleting the component is not offered by default.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions
{
    [Serializable]
    public class InvalidBauteilMerkmalException : InvalidBauteilException
    {
        public InvalidBauteilMerkmal InvalidBauteilMerkmal { get; }
        /// <summary>
        /// The override keeps its own initial value, so the getter returns false even though the
        /// base initializer sets true.
        /// </summary>
        public override bool CanDeleteBauteil { get; set; } = false;
        /// <summary>
        /// Wraps the single component in an array and delegates to the other constructor.
        /// </summary>
        public InvalidBauteilMerkmalException(InvalidBauteilMerkmal invalidBauteilMerkmal, IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : this(invalidBauteilMerkmal, new[] { errorObject }, message, innerException)
        {
        }

        public InvalidBauteilMerkmalException(InvalidBauteilMerkmal invalidBauteilMerkmal, IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
            : base(errorObjects, message, innerException)
        {
            this.InvalidBauteilMerkmal = invalidBauteilMerkmal;
        }
    }
}
