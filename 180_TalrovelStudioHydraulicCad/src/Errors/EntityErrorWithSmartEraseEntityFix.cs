/*
 * Error type at Error level with the same two constructors as the erase variant: a single entity
 * is wrapped in a one-element array, and quickFixtext goes to the base as the last argument.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class EntityErrorWithSmartEraseEntityFix : EntityError
    {
        private string _quickFixtext;

        public EntityErrorWithSmartEraseEntityFix(
            string errorMessage, 
            string messageId, 
            CadEntity errorEntity,
            string quickFixtext = null,
            string arrowText = null)
            : this(errorMessage, messageId, new[] { errorEntity }, quickFixtext, arrowText)
        {
        }

        public EntityErrorWithSmartEraseEntityFix(
            string errorMessage, 
            string messageId, 
            CadEntity[] errorEntities,
            string quickFixtext = null, 
            string arrowText = null)
            : base(errorMessage, errorEntities, messageId, MessageLevel.Error, arrowText, null, quickFixtext)
        {
        }

        /// <summary>
        /// The string cast throws InvalidCastException for any non-string argument, while null
        /// passes through as null.
        /// </summary>
        protected override void OnInitializingDerivedClass(object customArgument)
        {
            _quickFixtext = (string)customArgument;
        }
    }
}
