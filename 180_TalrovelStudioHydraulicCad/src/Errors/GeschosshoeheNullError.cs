/*
 * Reports an error with id MSG_GeschosshoeheNullError at Error level for one entity, carrying the
 * caller's message text unchanged.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class GeschosshoeheNullError : EntityError
    {
        public GeschosshoeheNullError(string errorMessage, CadEntity errorEntity)
            : base(errorMessage, errorEntity, "MSG_GeschosshoeheNullError", MessageLevel.Error)
        {
        }
    }
}
