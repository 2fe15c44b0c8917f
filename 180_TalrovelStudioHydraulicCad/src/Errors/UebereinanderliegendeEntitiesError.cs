/*
 * Error for entities lying on top of each other. The caller chooses the message, arrow text and
 * level, and the entity array is passed on as given.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class UebereinanderliegendeEntitiesError : EntityError
    {
        public UebereinanderliegendeEntitiesError(string errorMessage, CadEntity[] errorEntities, string arrowText, MessageLevel messageLevel)
            : base(errorMessage, errorEntities, "MSG_UebereinanderliegendeEntitiesError", messageLevel, arrowText, null)
        {
        }
    }
}
