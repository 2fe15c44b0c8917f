/*
 * Abstract base for section errors caused by one specific section feature; alongside the affected
 * sections it records which feature, InvalidTeilstreckenMerkmal, is at fault, so handlers can
 * react to that feature.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public abstract class InvalidTeilstreckenMerkmalException : InvalidTeilstreckenException
    {
        public InvalidTeilstreckenMerkmal InvalidTeilstreckenMerkmal { get; }

        /// <summary>
        /// Single-section form wraps the section in a one-element array, so both constructors reach
        /// the same base call and assignment.
        /// </summary>
        protected InvalidTeilstreckenMerkmalException(InvalidTeilstreckenMerkmal invalidTeilstreckenMerkmal, Teilstrecke teilstrecke, DitaText message, Exception innerException = null) :
            this(invalidTeilstreckenMerkmal, new[] { teilstrecke }, message, innerException)
        {
        }

        protected InvalidTeilstreckenMerkmalException(InvalidTeilstreckenMerkmal invalidTeilstreckenMerkmal, Teilstrecke[] teilstrecken, DitaText message, Exception innerException = null) :
            base(teilstrecken, message, innerException)
        {
            // Stored after the base constructor, which receives only sections, message and cause.
            InvalidTeilstreckenMerkmal = invalidTeilstreckenMerkmal;
        }
    }
}
