/*
 * Plain data holders: a strategy has an id, an enabled flag and a list of RbzProperty key/value
 * string pairs, which RbzLayer also uses.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzStrategy 
    {
        public bool IsEnabled { get; set; }
        public string RbzStrategyId { get; set; }
        public List<RbzProperty> RbzProperties { get; set; }
    }

    public class RbzProperty
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
