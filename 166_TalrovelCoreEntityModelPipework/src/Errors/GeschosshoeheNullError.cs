/*
 * EntityError for one entity with the fixed message id MSG_GeschosshoeheNullError and level Error.
 * Only the message text comes from the caller.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [System.Serializable]
    public class GeschosshoeheNullError : EntityError
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public GeschosshoeheNullError(string errorMessage, CadEntity errorEntity) : base(errorMessage, errorEntity,
            "MSG_GeschosshoeheNullError", MessageLevel.Error)
        {
        }
    }
}
