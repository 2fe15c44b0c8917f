/*
 * Aggregate exception for failures the hydraulic services treat as fatal; each constructor only
 * forwards to TalrovelAggregateException, so several collected errors can be raised together, with
 * or without a shared DitaText message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Talrovel.Common.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Common.Exceptions.DitaText;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class FatalServiceException : TalrovelAggregateException
    {
        public FatalServiceException()
        {
        }

        public FatalServiceException(DitaText message) :
            base(message)
        {
        }

        public FatalServiceException(DitaText message, Exception inner) :
            base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor that lets the [Serializable] exception be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected FatalServiceException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }

        public FatalServiceException(DitaText message, IEnumerable<Exception> innerExceptions) :
            base(message, innerExceptions)
        {
        }

        public FatalServiceException(IEnumerable<Exception> innerExceptions) :
            base(innerExceptions)
        {
        }
    }
}
