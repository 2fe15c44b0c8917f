/*
 * An EntityError subtype with no state of its own. Its four constructors forward the message,
 * message id, affected entities, level, arrow text and, optionally, arrow positions to
 * EntityError.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Messages.Contracts;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class EntityErrorWithEraseEntityFix : EntityError
    {
        /// <summary>
        /// Wraps the single entity in a one-element array and chains to the array constructor
        /// below.
        /// </summary>
        public EntityErrorWithEraseEntityFix(string errorMessage, string messageId, CadEntity errorEntity,
            string arrowText = null) :
            this(errorMessage, messageId, new[] {errorEntity}, arrowText)
        {
        }

        /// <summary>
        /// Here the level is always MessageLevel.Error, and arrowText defaults to null.
        /// </summary>
        public EntityErrorWithEraseEntityFix(string errorMessage, string messageId, CadEntity[] errorEntities,
            string arrowText = null) :
            base(errorMessage, errorEntities, messageId, MessageLevel.Error, arrowText)
        {
        }

        /// <summary>
        /// The parameter order differs from the forms above: entities come before messageId, and
        /// the caller chooses the level.
        /// </summary>
        public EntityErrorWithEraseEntityFix(string errorMessage, CadEntity[] errorEntities, string messageId,
            MessageLevel messageLevel, string arrowText) : base(errorMessage, errorEntities, messageId, messageLevel,
            arrowText)
        {
        }

        /// <summary>
        /// Same as the previous form, plus explicit arrow positions.
        /// </summary>
        public EntityErrorWithEraseEntityFix(string errorMessage, CadEntity[] errorEntities, string messageId,
            MessageLevel messageLevel, string arrowText, Point3d[] arrowPositions) : base(errorMessage, errorEntities,
            messageId, messageLevel, arrowText, arrowPositions)
        {
        }
    }
}
