/*
 * Base class for each rule's option set, implementing IServiceRuleOptions with a general enable
 * flag.
 */
using Talrovel.Common.Services.Contracts;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    public abstract class ZeichnungsOptimierungsRegelOptionen : IServiceRuleOptions
    {
        public bool IsEnabled { get; set; }
    }
}
