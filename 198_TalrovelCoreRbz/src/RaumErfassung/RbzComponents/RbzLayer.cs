/*
 * Plain data holder for a layer id, its list of strategies and its key/value property list.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzLayer
    {
        public string RbzLayerId { get; set; }
        public List<RbzStrategy> RbzEinzelanschlussStrategies { get; set; }
        public List<RbzProperty> RbzProperties { get; set; }
    }
}
