/*
 * Interfaces for faceted search. A search holds the items and facets and exposes the filtered
 * items. Each facet exposes values as items that carry objects and a count, and each item links
 * back to its facet.
 */
using System.Collections.Generic;
using System.Collections;

namespace Talrovel.Utils.FacetedSearch.Interfaces
{
	public interface IFacet
	{
		IFacetedSearch Parent {
			get;
		}
		
		string DisplayName {
			get;
		}
		
		string Expression {
			get;
		}
		
		bool FilterActive {
			get;
		}
		
		System.Collections.Generic.IEnumerable<IFacetItem> Values {
			get;
		}
		
		int Count {
			get;
		}
		
		object ActiveItem {
			get;
		}
		
		/// <summary>
		/// This is the only member of a facet that callers can set.
		/// </summary>
		int CollapsedCount {
			get; set;
		}
	}
	
	public interface IFacetItem
	{
		IFacet Parent {
			get;
		}
		
		int Count {
			get;
		}
		
		System.Collections.IEnumerable Objects {
			get;
		}
	}
	
	public interface IFacetedSearch
	{
		System.Collections.IEnumerable Items {
			get; set;
		}
		
		System.Collections.IEnumerable FilteredItems {
			get;
		}
		
		System.Collections.Generic.IEnumerable<IFacet> Facets {
			get;
		}
		
		void Reset ();
		
		event System.EventHandler FilterChanged;
	}
}
