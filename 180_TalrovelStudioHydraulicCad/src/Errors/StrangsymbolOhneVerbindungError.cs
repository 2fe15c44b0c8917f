/*
 * Error at Error level for a riser entity without a connection, id
 * MSG_NichtVerbundenesStrangSymbol; the message defaults to null and is passed on as given.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class StrangsymbolOhneVerbindungError : EntityError
    {
        public StrangsymbolOhneVerbindungError(StrangEntity errorEntity, string message = null)
            : base(message, errorEntity, "MSG_NichtVerbundenesStrangSymbol", MessageLevel.Error)
        {
        }
    }
}
