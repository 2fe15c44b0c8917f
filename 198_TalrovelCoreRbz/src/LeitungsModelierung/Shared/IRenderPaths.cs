/*
 * Contract for results that return all their paths as one List of CntPathPoint.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public interface IRenderPaths
    {
        List<CntPathPoint> GetAllPaths();
    }
}
