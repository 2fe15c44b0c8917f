/*
 * Base for component errors that must not offer deletion as a fix; both constructors forward to
 * InvalidBauteilException and then set CanDeleteBauteil to false.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidBauteilExceptionWithoutDeleteQuickFix : InvalidBauteilException
    {
        public InvalidBauteilExceptionWithoutDeleteQuickFix(IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null)
            : base(errorObject, message, innerException)
        {
            // Set after the base call returns, so it overrides the base value; subclasses inherit
            // this without repeating it.
            CanDeleteBauteil = false;
        }

        public InvalidBauteilExceptionWithoutDeleteQuickFix(IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null)
            : base(errorObjects, message, innerException)
        {
            CanDeleteBauteil = false;
        }
    }
}
