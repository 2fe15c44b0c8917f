using System;

namespace Talrovel.Utils.FacetedSearch.Ranges
{
    public class DoubleRange : Range<double>
    {
    }
}
