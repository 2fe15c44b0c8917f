/*
 * Filters a set of items through facets. Each facet is initialized from the items, and an item
 * passes when it lies in the objects of the active item of every facet whose filter is active.
 * Facets are added one by one through AddFacet, or taken from a named configuration that
 * LoadFromFile reads and SelectConfiguration picks. SelectConfiguration finds nothing unless
 * LoadFromFile ran first. Setting Items, Clear, SelectConfiguration and Reset raise FilterChanged;
 * AddFacet on its own does not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Utils.FacetedSearch.Facets;
using Talrovel.Utils.FacetedSearch.Interfaces;
using Talrovel.Utils.FacetedSearch.Persistance;

namespace Talrovel.Utils.FacetedSearch
{
    /// <summary>
    /// Searches <see cref="Items"/> through its facets: <see cref="FilteredItems"/> are the items
    /// that lie in the active item of every facet with an active filter.
    /// </summary>
    public class FacetedSearch : IFacetedSearch
    {
        private readonly ObservableCollection<FacetBase> facets = new ObservableCollection<FacetBase>();
        /// <summary>
        /// Never null, because the setter replaces null with an empty array, so filtering and facet
        /// initialization can always enumerate it.
        /// </summary>
        private IEnumerable items = new object[0];
        private facetedSearch configurations;

        public IEnumerable Items
        {
            get => items;
            set
            {
                // Each facet loses its selection before it is rebuilt from the new items, since an
                // old active item could refer to objects that are no longer present.
                items = value ?? new object[0];
                foreach (FacetBase facet in facets)
                {
                    facet.ClearActiveItem();
                    facet.Initialize(items);
                }
                OnFilterChanged();
            }
        }

        /// <summary>
        /// Recomputed on every read; with no active filter it returns all items. For example, with
        /// items a, b and c, one active facet whose item holds a and b, and one inactive facet, the
        /// result is a and b.
        /// </summary>
        public IEnumerable FilteredItems =>
            items.Cast<object>().Where(o => facets.All(f => !f.FilterActive || ((IFacetItem)f.ActiveItem).Objects.Cast<object>().Contains(o))).ToList();

        public IEnumerable<IFacet> Facets => facets;

        public void AddFacetRange(IEnumerable<FacetBase> range)
        {
            foreach (FacetBase facet in range)
            {
                AddFacet(facet);
            }
        }

        public void AddFacet(FacetBase facet)
        {
            // Parent is set before Initialize, and the facet is built from the current items;
            // FilterChanged is not raised here.
            facet.Parent = this;
            facet.Initialize(items);
            facets.Add(facet);
        }

        /// <summary>Removes all facets, and with them every filter.</summary>
        public void Clear()
        {
            facets.Clear();
            OnFilterChanged();
        }

        /// <summary>Reads the named facet configurations of a file (see <see cref="facetedSearch"/>).</summary>
        public void LoadFromFile(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
            {
                configurations = (facetedSearch)new XmlSerializer(typeof(facetedSearch)).Deserialize(stream);
            }
        }

        /// <summary>Replaces the facets by those of the named configuration; an unknown name leaves none.</summary>
        public void SelectConfiguration(string name)
        {
            facets.Clear();
            // Before LoadFromFile, configurations is null, and the null-conditional chain then
            // leaves no facets.
            configuration configuration = configurations?.configuration?.FirstOrDefault(c => c.name == name);
            if (configuration?.facet != null)
            {
                AddFacetRange(configuration.facet.Select(f => f.CreateFacet()).ToList());
            }
            OnFilterChanged();
        }

        public void Reset()
        {
            foreach (FacetBase facet in facets)
            {
                facet.ClearActiveItem();
            }
            OnFilterChanged();
        }

        public event EventHandler FilterChanged;

        internal void OnFilterChanged()
        {
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
