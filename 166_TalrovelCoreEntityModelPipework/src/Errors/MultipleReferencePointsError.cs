using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    /// <summary>
    /// Error, sobald ein GA-Kreis mehr als einer etage zugewiesen war.
    /// </summary>
    [System.Serializable]
    public class MultipleReferencePointsError : EntityError
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public MultipleReferencePointsError(string errorMessage, CadEntity errorEntity)
            : base(errorMessage, errorEntity, "MSG_MultipleReferencePointsError", MessageLevel.Error)
        {
        }
    }
}
