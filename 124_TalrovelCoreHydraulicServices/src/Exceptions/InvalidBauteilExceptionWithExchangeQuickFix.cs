/*
 * Component error whose quick fix exchanges the faulty components for the symbol in IdOfNewSymbol;
 * it also clears CanDeleteBauteil, so deletion is not offered alongside the exchange.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidBauteilExceptionWithExchangeQuickFix : InvalidBauteilException
    {
        public string IdOfNewSymbol { get; }

        /// <summary>
        /// Wraps the single component in a one-element array and delegates, so the id and
        /// CanDeleteBauteil are set in one place.
        /// </summary>
        public InvalidBauteilExceptionWithExchangeQuickFix(string idOfNewSymbol, IRohrnetzBauteil errorObject, DitaText message, Exception innerException = null) :
            this(idOfNewSymbol, new[] { errorObject }, message, innerException)
        {
        }

        public InvalidBauteilExceptionWithExchangeQuickFix(string idOfNewSymbol, IEnumerable<IRohrnetzBauteil> errorObjects, DitaText message, Exception innerException = null) :
            base(errorObjects, message, innerException)
        {
            IdOfNewSymbol = idOfNewSymbol;
            // Assigned after the base constructor has run, so it overrides whatever value the base
            // set.
            CanDeleteBauteil = false;
        }
    }
}
