/*
 * Holds a quantity, a Datanorm link and free-form string properties. SetProperty inserts a new key
 * or overwrites an existing one, and DynamicProperties exposes that same dictionary read-only.
 */
using Talrovel.Common.Domaintypes;
using System.Collections.Generic;

namespace Talrovel.KTS.Exports
{
    public class ProductId
    {
        private readonly Dictionary<string, string> _dynamicProperties = new Dictionary<string, string>();
        public double Anzahl { get; set; }
        public DatanormLink DatanormLink { get; set; }
        public IReadOnlyDictionary<string, string> DynamicProperties => _dynamicProperties;

        public void SetProperty(string key, string value)
        {
            if (DynamicProperties.ContainsKey(key))
            {
                _dynamicProperties[key] = value;
            }
            else
            {
                _dynamicProperties.Add(key, value);
            }
        }
    }
}
