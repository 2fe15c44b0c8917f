/*
 * Treats two product series as equal when their Id values are equal, so hash-based collections
 * deduplicate them by Id alone.
 */
using Talrovel.Material.ProductSeries.Contracts;
using System.Collections.Generic;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    internal class RohrfolgenEqualityComparer : IEqualityComparer<IProduktfolge>
    {
        public bool Equals( IProduktfolge x, IProduktfolge y )
        {
            return x.Id.Equals( y.Id );
        }

        public int GetHashCode( IProduktfolge obj )
        {
            return obj.Id.GetHashCode();
        }
    }
}
