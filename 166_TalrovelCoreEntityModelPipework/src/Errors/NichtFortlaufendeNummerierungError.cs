using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel.Pipework.Properties;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    /// <summary>
    ///     Error falls Etagennummerierungen nicht fortlaufend sind z.B. 1 3 4 5 wenn die 2 ein rohrsegment ist.
    /// </summary>
    [System.Serializable]
    public class NichtFortlaufendeNummerierungError : EntityError
    {
        /// <summary>
        ///     Ctor.
        /// </summary>
        public NichtFortlaufendeNummerierungError(string errorMessage, IEnumerable<CadEntity> errorEntities) :
            base(errorMessage, errorEntities.ToArray(), "MSG_NichtFortlaufendeNummerierungError",
                MessageLevel.Error)
        {
        }
    }
}
