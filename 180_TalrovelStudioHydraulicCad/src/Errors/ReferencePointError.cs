/*
 * Reports an error with id MSG_ReferencePointError at Error level for one entity, carrying the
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
    public class ReferencePointError : EntityError
    {
        public ReferencePointError(string errorMessage, CadEntity errorEntity)
            : base(errorMessage, errorEntity, "MSG_ReferencePointError", MessageLevel.Error)
        {
        }
    }
}
