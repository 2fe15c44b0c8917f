using System;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// A facet whose items are texts: the value read, or what <see cref="Converter"/> makes of it
    /// (e.g. "Ja"/"Nein" for a bool).
    /// </summary>
    public class StringFacet : Facet<string>
    {
        public Func<object, string> Converter { get; set; }

        protected override string ConvertValue(object value)
        {
            return Converter != null ? Converter(value) : value.ToString();
        }
    }
}
