/*
 * Turns floors into selection entries: a fixed first entry built from a resource text, then the
 * floors ordered from highest to lowest.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Document.Properties;

namespace Talrovel.Core.Calculation.Document.ExtensionMethods
{
    public static class PlaneExtensions
    {
        public static List<PlaneInfo> ToPlaneInfos(this IEnumerable<IPlane> planes)
        {
            var pinfos = new List<PlaneInfo>
            {
                new PlaneInfo(Resources.PlaneInfo_Alle)
            };
            
            // Sorting is descending, so heights 6, 0 and 3 come out as 6, 3, 0.
            pinfos.AddRange(planes.OrderByDescending(p => p.Height).Select(plane => new PlaneInfo(plane.Name, plane.Height)));

            return pinfos;
        }

    }
}
