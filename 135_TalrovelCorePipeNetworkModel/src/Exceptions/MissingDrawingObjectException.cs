/*
 * Error for a component symbol that has no drawing object, exposing the missing symbol id as its
 * single CAD handle.
 */
namespace Talrovel.Core.PipeNetwork.Model.Exceptions
{
    using System;
    using System.Collections.Generic;

    using Talrovel.Common.Exceptions;
    using Talrovel.Messages.Contracts;
    using DitaText = Talrovel.Messages.Contracts.DitaText;
    using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;

    [Serializable]
    public class MissingDrawingObjectException : TalrovelException, IHasCadHandles
    {
        public string BauteilSymbolId { get; set; }

        public MissingDrawingObjectException(DitaText message, string missingBauteilSymbolId, Exception inner = null) : base(message, inner)
        {
            BauteilSymbolId = missingBauteilSymbolId;
        }

        public IEnumerable<string> GetHandles()
        {
            // Returns a one-element sequence even when the id is null.
            return new[]{this.BauteilSymbolId};
        }
    }
}
