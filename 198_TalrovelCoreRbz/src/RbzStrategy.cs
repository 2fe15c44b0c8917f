/*
 * Plain data: an enable flag, a strategy id and RbzProperty key/value entries.
 */
namespace Talrovel.Core.Rbz
{
    public class RbzStrategy
    {
        public bool IsEnabled { get; set; }
        public string RbzStrategyId { get; set; }
        public System.Collections.Generic.List<Talrovel.Core.Rbz.RbzProperty> RbzProperties { get; set; }
    }
}
