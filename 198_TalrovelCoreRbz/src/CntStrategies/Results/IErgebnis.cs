/*
 * Shared contract of result types: return all their path points and report whether any result
 * exists.
 */
using Talrovel.Core.Rbz.Cnt;
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    /// <summary>
    /// Interfaceklasse der RBZ-Ergebnisse
    /// </summary>
    public interface IErgebnis
    {
        List<CntPathPoint> GetAllPaths();
        bool HasAnyResult();
    }
}
