using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel.Pipework.Properties;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    /// <summary>
    /// Error, sobald ein rohrsegment mehr als einer etage zugewiesen war.
    /// </summary>
    [System.Serializable]
    public class EntityEtagenError : EntityError
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public EntityEtagenError(string errorMessage, IEnumerable<CadEntity> errorEntities) : base(errorMessage,
            errorEntities.ToArray(), "MSG_EntityEtagenError",
            MessageLevel.Error)
        {
        }
    }
}
