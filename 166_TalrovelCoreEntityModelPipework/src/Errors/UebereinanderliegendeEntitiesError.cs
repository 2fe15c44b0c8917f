/*
 * Error for entities lying on top of each other. The caller supplies the message, entities, arrow
 * text and level, and the message key is fixed.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class UebereinanderliegendeEntitiesError : EntityError
    {
        public UebereinanderliegendeEntitiesError(string errorMessage, CadEntity[] errorEntities, string arrowText, MessageLevel messageLevel) 
            : base(errorMessage, errorEntities, "MSG_UebereinanderliegendeEntitiesError", messageLevel, arrowText)
        {
        }
    }
}
