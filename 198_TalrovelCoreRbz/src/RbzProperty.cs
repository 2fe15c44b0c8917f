/*
 * Plain string key/value pair, listed by layers and strategies.
 */
namespace Talrovel.Core.Rbz
{
    public class RbzProperty
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
