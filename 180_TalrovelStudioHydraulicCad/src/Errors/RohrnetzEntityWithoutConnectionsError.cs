/*
 * Error for a pipe-network entity that has no connections, built on the erase error for one
 * entity, with arrow text Kein Anschluss, no quickFixtext and Error level.
 */
using System;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class RohrnetzEntityWithoutConnectionsError : EntityErrorWithEraseEntityFix
    {
        public RohrnetzEntityWithoutConnectionsError(RohrnetzEntity errorEntity)
            : base(
                errorMessage: "Dem Objekt fehlen Anschlüsse.",
                messageId: "MSG_RohrnetzEntityWithoutConnectionsError",
                errorEntity: errorEntity,
                arrowText: "Kein Anschluss")
        {

        }

    }
}
