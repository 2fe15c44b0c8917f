/*
 * Navigation parameters made up of a sequence of per-subnetwork parameter sets.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public interface INetzwerkNavigationsParameter
    {
        IEnumerable<ISubNetzwerkNavigationsParameter> SubNetzwerkNavigationsParameter { get; }
    }
}
