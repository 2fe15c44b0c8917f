/*
 * Splits a refresh into two steps: computing a snapshot, which can be cancelled through the token,
 * and applying it.
 */
using System.Threading;

namespace Talrovel.Core.Hydraulic.UI.Common.Contracts
{
    public interface ILazyRefreshHost
    {
        object ComputeSnapshot(CancellationToken token);
        void ApplySnapshot(object snapshot);
    }
}
