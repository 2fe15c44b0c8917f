using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel.Pipework.Properties;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    /// <summary>
    /// Error, sobald der Bezugsetage in GA das falsche Zeichen enthält z.B wenn EG als GA wird.
    /// </summary>
    [System.Serializable]
    public class BezugsEtageError : EntityError
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public BezugsEtageError(string errorMessage) : base(errorMessage, "MSG_BezugsEtageError",
            MessageLevel.Error)
        {
        }
    }
}
