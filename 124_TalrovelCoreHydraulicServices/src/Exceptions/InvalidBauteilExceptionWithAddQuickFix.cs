/*
 * Component error where deleting the component is not offered as a fix; it also carries the symbol
 * id of a missing component, so a quick fix can offer to add it.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidBauteilExceptionWithAddQuickFix : InvalidBauteilExceptionWithoutDeleteQuickFix
    {
        /// <summary>
        /// Symbol id of the component to add, stored exactly as passed with no check for null or
        /// empty.
        /// </summary>
        public string BauteilSymbolId { get; private set; }

        public InvalidBauteilExceptionWithAddQuickFix(string missingBauteilSymbolId, IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : base(errorObject, message, innerException)
        {
            BauteilSymbolId = missingBauteilSymbolId;
        }

        /// <summary>
        /// Collection form for errors spanning several components; it shares the single missing
        /// symbol id.
        /// </summary>
        public InvalidBauteilExceptionWithAddQuickFix(string missingBauteilSymbolId, IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
            : base(errorObjects, message, innerException)
        {
            BauteilSymbolId = missingBauteilSymbolId;
        }
    }
}
