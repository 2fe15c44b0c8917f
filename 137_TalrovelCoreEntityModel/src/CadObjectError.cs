/*
 * Defines a serializable message that points at one or more CAD graphic objects by their handles.
 * The text and id come either straight from the caller or from a DITA text. The handles are turned
 * into strings when the message is built. GetHandles exposes them through IHasCadHandles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using DitaText = Talrovel.Common.Exceptions.DitaText;
using TalrovelException = Talrovel.Common.Exceptions.TalrovelException;

namespace Talrovel.Core.EntityModel
{
    [Serializable]
    public class CadObjectError : Message, IHasCadHandles
    {
        public CadObjectError(string errorMessage, CadGraphicObject[] cadObjects, string messageId,
            MessageLevel messageLevel)
            : base(errorMessage, messageId, messageLevel)
        {
            // Handles are copied to strings in the order of the passed objects, so the message
            // holds no reference to the objects themselves.
            ErrorHandels = cadObjects.Select(co => co.Handle.ToString()).ToArray();
        }

        public CadObjectError(string errorMessage, CadGraphicObject cadObject, string messageId,
            MessageLevel messageLevel)
            : base(errorMessage, messageId, messageLevel)
        {
            ErrorHandels = new[] {cadObject.Handle.ToString()};
        }

        /// <summary>
        /// The message text is taken from the DITA text through a TalrovelException; the message id
        /// comes from the same text.
        /// </summary>
        public CadObjectError(DitaText ditaText, CadGraphicObject[] cadObjects, MessageLevel messageLevel)
            : base(new TalrovelException(ditaText), ditaText.MessageId, messageLevel)
        {
            ErrorHandels = cadObjects.Select(co => co.Handle.ToString()).ToArray();
        }

        public CadObjectError(DitaText ditaText, CadGraphicObject cadObject, MessageLevel messageLevel)
            : base(new TalrovelException(ditaText), ditaText.MessageId, messageLevel)
        {
            ErrorHandels = new[] {cadObject.Handle.ToString()};
        }

        public string[] ErrorHandels
        {
            get;
        }


        public virtual IEnumerable<String> GetHandles()
		{
			// Callers get an empty sequence instead of null.
			return ErrorHandels ?? Array.Empty<string>();
		}

    }
}
