using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Utils.FacetedSearch.Facets;
using Talrovel.Utils.FacetedSearch.Interfaces;

namespace Talrovel.Utils.FacetedSearch
{
    /// <summary>
    /// Searches <see cref="Items"/> through its facets: <see cref="FilteredItems"/> are the items
    /// that lie in the active item of every facet with an active filter.
    /// </summary>
    public class FacetedSearch : IFacetedSearch
    {
        private readonly List<FacetBase> facets = new List<FacetBase>();
        private IEnumerable items = new object[0];

        public IEnumerable Items
        {
            get => items;
            set
            {
                items = value ?? new object[0];
                foreach (FacetBase facet in facets)
                {
                    facet.ClearActiveItem();
                    facet.Initialize(items);
                }
                OnFilterChanged();
            }
        }

        public IEnumerable FilteredItems =>
            items.Cast<object>().Where(o => facets.All(f => !f.FilterActive || ((IFacetItem)f.ActiveItem).Objects.Cast<object>().Contains(o))).ToList();

        public IEnumerable<IFacet> Facets => facets;

        public void AddFacetRange(IEnumerable<FacetBase> range)
        {
            foreach (FacetBase facet in range)
            {
                facet.Parent = this;
                facet.Initialize(items);
                facets.Add(facet);
            }
        }

        public void Reset()
        {
            facets.ForEach(f => f.ClearActiveItem());
            OnFilterChanged();
        }

        public event EventHandler FilterChanged;

        internal void OnFilterChanged()
        {
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
