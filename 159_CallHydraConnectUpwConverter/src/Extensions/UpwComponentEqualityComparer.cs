using System.Collections.Generic;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter.Extensions
{
    /// <summary>
    /// Components are the same when their ids are, e.g. a family that lies in two piping systems.
    /// </summary>
    public class UpwComponentEqualityComparer : IEqualityComparer<UpwComponent>
    {
        public bool Equals(UpwComponent x, UpwComponent y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;

            return x.Id == y.Id;
        }

        public int GetHashCode(UpwComponent obj)
        {
            return obj.Id?.GetHashCode() ?? 0;
        }
    }
}
