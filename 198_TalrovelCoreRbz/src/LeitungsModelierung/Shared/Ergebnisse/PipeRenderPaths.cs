/*
 * Pipe render result that keeps the path point list it is given and returns that same list
 * instance from GetAllPaths, so later changes to the list show through.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Ergebnisse
{
    public class PipeRenderPaths : IRenderPaths
    {
        private readonly List<CntPathPoint> _allCntPathPoints;

        public PipeRenderPaths(List<CntPathPoint> allCntPathPoints)
        {
            _allCntPathPoints = allCntPathPoints;
        }

        public List<CntPathPoint> GetAllPaths()
        {
            return _allCntPathPoints;
        }
    }
}
