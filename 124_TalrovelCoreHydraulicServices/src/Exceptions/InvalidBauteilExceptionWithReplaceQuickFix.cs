/*
 * Component error whose quick fix replaces the faulty components with the symbol in IdOfNewSymbol;
 * CanDeleteBauteil is cleared, so replacing is offered and deleting is not.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidBauteilExceptionWithReplaceQuickFix : InvalidBauteilException
    {
        public string IdOfNewSymbol { get; }

        /// <summary>
        /// Single-component form builds a one-element array and chains to the collection
        /// constructor, which does all assignments.
        /// </summary>
        public InvalidBauteilExceptionWithReplaceQuickFix(string idOfNewSymbol, IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null) :
            this(idOfNewSymbol, new[] { errorObject }, message, innerException)
        {
        }

        public InvalidBauteilExceptionWithReplaceQuickFix(string idOfNewSymbol, IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null) :
            base(errorObjects, message, innerException)
        {
            IdOfNewSymbol = idOfNewSymbol;
            // Runs after the base constructor, so this false wins over any value the base set.
            CanDeleteBauteil = false;
        }
    }
}
