/*
 * The order in which room rows are listed: by building, then floor, then room number (002 before
 * 002-a before 003).
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
    public static class RaumViewModelExtensions
    {
        public static IEnumerable<RaumViewModel> GetSortierteRäume(this IEnumerable<RaumViewModel> räume)
        {
            return räume.OrderBy(r => r.GebäudeId).ThenBy(r => r.GeschossId).ThenBy(r => r.Raum.Id);
        }
    }
}
