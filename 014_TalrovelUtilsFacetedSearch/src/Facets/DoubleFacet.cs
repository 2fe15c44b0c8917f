using System;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// A facet whose items are numbers (a volume, an output).
    /// </summary>
    public class DoubleFacet : Facet<double>
    {
        protected override double ConvertValue(object value)
        {
            return Convert.ToDouble(value);
        }
    }
}
