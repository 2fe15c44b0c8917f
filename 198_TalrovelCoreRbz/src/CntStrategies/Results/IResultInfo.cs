/*
 * Same contract for single result entries: all their path points and whether any exist.
 */
using Talrovel.Core.Rbz.Cnt;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    /// <summary>
    /// Interfaceklasse der RBZ-Ergebnisinformationen
    /// </summary>
    public interface IResultInfo
    {
        List<CntPathPoint> GetAllPaths();
        bool HasAnyResult();
    }
}
