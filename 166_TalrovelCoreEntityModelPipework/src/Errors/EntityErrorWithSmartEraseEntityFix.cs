/*
 * An EntityError subtype with no state of its own. Both constructors end in the base with level
 * Error and forward the message, id, entities and arrow text.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Messages.Contracts;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class EntityErrorWithSmartEraseEntityFix : EntityError
    {
        /// <summary>
        /// Wraps the single entity in a one-element array and chains to the array form.
        /// </summary>
        public EntityErrorWithSmartEraseEntityFix(string errorMessage, string messageId, CadEntity errorEntity,
            string quickFixtext = null, string arrowText = null) :
            this(errorMessage, messageId, new[] {errorEntity}, quickFixtext, arrowText)
        {
        }

        public EntityErrorWithSmartEraseEntityFix(string errorMessage, string messageId, CadEntity[] errorEntities,
            string quickFixtext = null, string arrowText = null) :
            base(errorMessage, errorEntities, messageId, MessageLevel.Error, arrowText)
        {
        }
    }
}
