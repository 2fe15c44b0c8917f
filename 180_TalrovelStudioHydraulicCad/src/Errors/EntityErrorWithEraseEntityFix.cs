/*
 * Error type at Error level by default, with three constructors: one entity, an array of entities,
 * or an array with a level and custom argument chosen by the caller. The two simpler constructors
 * pass quickFixtext to the base as its last argument, and OnInitializingDerivedClass casts any
 * custom argument it receives to string and keeps it.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class EntityErrorWithEraseEntityFix : EntityError
    {
        private string _quickFixtext;

        /// <summary>
        /// Wraps the single entity in a one-element array and chains to the array constructor.
        /// </summary>
        public EntityErrorWithEraseEntityFix(
            string errorMessage, 
            string messageId, 
            CadEntity errorEntity,
            string quickFixtext = null,
            string arrowText = null)
            : this(errorMessage, messageId, new[] { errorEntity }, quickFixtext, arrowText)
        {
        }

        public EntityErrorWithEraseEntityFix(
            string errorMessage, 
            string messageId, 
            CadEntity[] errorEntities,
            string quickFixtext = null,
            string arrowText = null)
            : base(errorMessage, errorEntities, messageId, MessageLevel.Error, arrowText, null, quickFixtext)
        {
        }

        /// <summary>
        /// The hook casts to string, so a derived class that passes a non-string customArgument
        /// here must override it, as NichtVerbundeneRohrnetzAnschluesseError does with its
        /// connection array.
        /// </summary>
        public EntityErrorWithEraseEntityFix(
            string errorMessage, CadEntity[] errorEntities, string messageId, MessageLevel messageLevel, string arrowText, object customArgument)
            : base(errorMessage, errorEntities, messageId, messageLevel, arrowText, null, customArgument)
        {
        }

        protected override void OnInitializingDerivedClass(object customArgument)
        {
            _quickFixtext = (string)customArgument;
        }
    }
}
