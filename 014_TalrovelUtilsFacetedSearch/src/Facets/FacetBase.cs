using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Utils.FacetedSearch.Interfaces;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// A facet: groups the searched objects by the value its <see cref="Expression"/> reads from them.
    /// </summary>
    public abstract class FacetBase : IFacet
    {
        private object activeItem;

        public IFacetedSearch Parent { get; internal set; }

        public string DisplayName { get; set; }

        /// <summary>The property path read from each object (nested paths such as "A.B" allowed).</summary>
        public string Expression { get; set; }

        public bool FilterActive => activeItem != null;

        public abstract IEnumerable<IFacetItem> Values { get; }

        public int Count => Values.Count();

        /// <summary>The selected item of <see cref="Values"/>; setting it filters the parent search.</summary>
        public object ActiveItem
        {
            get => activeItem;
            set
            {
                activeItem = value;
                (Parent as FacetedSearch)?.OnFilterChanged();
            }
        }

        public int CollapsedCount { get; set; }

        /// <summary>Lists the values by their number of hits, most first; unset, in the order they were read.</summary>
        public bool OrderByHitList { get; set; }

        internal void ClearActiveItem()
        {
            activeItem = null;
        }

        internal abstract void Initialize(IEnumerable objects);
    }
}
