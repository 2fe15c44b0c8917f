/*
 * Reports an error with message id MSG_BezugsEtageError at Error level; the constructor passes
 * only the message text and no entity.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class BezugsEtageError : EntityError
    {
        public BezugsEtageError(string errorMessage)
            : base(errorMessage, "MSG_BezugsEtageError", MessageLevel.Error)
        {
        }
    }
}
