using System.Collections.Generic;
using System.Configuration;

namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// A configuration collection of elements of one type, addressed by the key the derived class gives.
    /// </summary>
    public abstract class ConfigurationElementCollection<TElement> : ConfigurationElementCollection, IEnumerable<TElement>
        where TElement : ConfigurationElement, new()
    {
        /// <summary>The element stored under the key, or null.</summary>
        public TElement this[string key] => (TElement)BaseGet(key);

        public void Add(TElement element) => BaseAdd(element);

        public void Remove(TElement element) => BaseRemove(GetElementKey(element));

        public void Clear() => BaseClear();

        public new IEnumerator<TElement> GetEnumerator()
        {
            var enumerator = base.GetEnumerator();
            while (enumerator.MoveNext())
            {
                yield return (TElement)enumerator.Current;
            }
        }

        protected override ConfigurationElement CreateNewElement() => new TElement();
    }
}
