using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using Talrovel.Utils.FacetedSearch.Interfaces;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// A facet whose items are the distinct values of type <typeparamref name="T"/>.
    /// </summary>
    public class Facet<T> : FacetBase
    {
        protected Dictionary<T, FacetItem<T>> Items { get; } = new Dictionary<T, FacetItem<T>>();

        public override IEnumerable<IFacetItem> Values => (OrderByHitList ? Items.Values.OrderByDescending(i => i.Count) : (IEnumerable<FacetItem<T>>)Items.Values).Cast<IFacetItem>();

        internal override void Initialize(IEnumerable objects)
        {
            Items.Clear();
            foreach (object o in objects)
            {
                object value = DataBinder.Eval(o, Expression);
                if (value == null)
                {
                    continue;
                }
                T key = ConvertValue(value);
                if (!Items.TryGetValue(key, out FacetItem<T> item))
                {
                    Items.Add(key, item = new FacetItem<T>(this, key));
                }
                item.AddObject(o);
            }
        }

        /// <summary>The key of a read value; the value itself unless a facet converts it.</summary>
        protected virtual T ConvertValue(object value)
        {
            return (T)value;
        }
    }
}
