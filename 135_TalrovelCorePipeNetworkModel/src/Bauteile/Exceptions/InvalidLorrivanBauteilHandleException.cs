/*
 * Error report that identifies faulty components only by handle strings instead of component
 * objects, together with sequence ids. The same user-interface flags as in InvalidBauteilException
 * apply.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions
{
    [Serializable]
    public class InvalidLorrivanBauteilHandleException : TalrovelException, IHasCadHandles
    {
        /// <summary>
        /// Copies of the passed handles, with a single entry when the single-object constructor is
        /// used.
        /// </summary>
        public string[] BauteileHandles { get; private set; }
        public string[] SequenceIds { get; private set; }
        public virtual bool ShowTeilstreckenBauteileToolView { get; set; }
        public virtual bool CanDeleteBauteil { get; set; } = true;
        public InvalidLorrivanBauteilHandleException(string errorObject, IEnumerable<string> sequenceIds, DitaText message, Exception innerException = null)
            : base(message, innerException)
        {
            this.BauteileHandles = new[] { errorObject };
            // A null list of sequence ids becomes an empty array, so SequenceIds is never null.
            this.SequenceIds = sequenceIds != null ? sequenceIds.ToArray() : Array.Empty<string>();
        }

        public InvalidLorrivanBauteilHandleException(IEnumerable<string> errorObjects, IEnumerable<string> sequenceIds, DitaText message, Exception innerException = null)
            : base(message, innerException)
        {
            this.BauteileHandles = errorObjects.ToArray();
            this.SequenceIds = sequenceIds != null ? sequenceIds.ToArray() : Array.Empty<string>();
        }
        public virtual IEnumerable<string> GetHandles()
        {
            return BauteileHandles;
        }

        /// <summary>
        /// Plain handles have no hierarchy to expand, so both handle queries return the same array.
        /// </summary>
        public virtual IEnumerable<string> GetAllHandles()
        {
            return BauteileHandles;
        }
    }
}
