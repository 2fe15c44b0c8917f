/*
 * Plain data holder that pairs a GewerkId string with its list of RbzLayer entries.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzGewerk
    {
        public string GewerkId { get; set; }
        public List<RbzLayer> RbzLayers { get; set; }
    }
}
