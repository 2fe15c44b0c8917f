/*
 * Plain data holder pairing a GewerkId string with RbzLayer entries.
 */
namespace Talrovel.Core.Rbz
{
    public class RbzGewerk
    {
        public string GewerkId { get; set; }
        public System.Collections.Generic.List<Talrovel.Core.Rbz.RbzLayer> RbzLayers { get; set; }
    }
}
