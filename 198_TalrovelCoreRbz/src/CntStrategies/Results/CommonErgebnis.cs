/*
 * Holds a caller-supplied list of path points by reference, so later changes the caller makes to
 * that list show up in GetAllPaths and HasAnyResult.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Results
{
    public class CommonErgebnis : IErgebnis
    {
        private readonly List<CntPathPoint> _allCntPathPoints;

        public CommonErgebnis(List<CntPathPoint> allCntPathPoints)
        {
            _allCntPathPoints = allCntPathPoints;
        }

        public List<CntPathPoint> GetAllPaths() => _allCntPathPoints;

        public bool HasAnyResult() => GetAllPaths().Any();
    }
}
