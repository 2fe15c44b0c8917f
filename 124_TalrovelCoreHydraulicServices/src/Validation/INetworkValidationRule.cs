/*
 * A service rule that validates an IPipeNetwork and returns its findings as IMessage items.
 */
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    public interface INetworkValidationRule : IServiceRule
    {
        IEnumerable<IMessage> Execute(IPipeNetwork network);
    }
}
