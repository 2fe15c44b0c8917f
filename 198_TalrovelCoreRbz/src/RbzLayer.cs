/*
 * Plain data: a layer id, its RbzStrategy list and RbzProperty key/value entries.
 */
namespace Talrovel.Core.Rbz
{
    public class RbzLayer
    {
        public string RbzLayerId { get; set; }
        public System.Collections.Generic.List<Talrovel.Core.Rbz.RbzStrategy> RbzEinzelanschlussStrategies { get; set; }
        public System.Collections.Generic.List<Talrovel.Core.Rbz.RbzProperty> RbzProperties { get; set; }
    }
}
