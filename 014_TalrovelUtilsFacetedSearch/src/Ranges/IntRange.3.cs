using System;

namespace Talrovel.Utils.FacetedSearch.Ranges
{
    public class IntRange : Range<int>
    {
    }
}
