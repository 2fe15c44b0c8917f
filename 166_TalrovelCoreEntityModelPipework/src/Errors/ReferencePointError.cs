/*
 * Error for a single entity with a caller-supplied message, fixed at level Error under the key
 * MSG_ReferencePointError.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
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
