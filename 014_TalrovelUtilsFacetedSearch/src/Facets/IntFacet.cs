using System;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// A facet whose items are whole numbers (a nominal width, a number of flaps).
    /// </summary>
    public class IntFacet : Facet<int>
    {
        protected override int ConvertValue(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
