/*
 * Error raised against one pipe-network entity that has no connections. The message and the short
 * marker label both come from resources, and the key is MSG_RohrnetzEntityWithoutConnectionsError.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class RohrnetzEntityWithoutConnectionsError : EntityErrorWithEraseEntityFix
    {
        public RohrnetzEntityWithoutConnectionsError(RohrnetzEntity errorEntity) : base(Resources.RohrnetzEntityWithoutConnectionsError_Dem_Objekt_fehlen_Anschlüsse, "MSG_RohrnetzEntityWithoutConnectionsError", errorEntity, Resources.RohrnetzEntityWithoutConnectionsError_Kein_Anschluss)
        {
        }
    }
}
