/*
 * Orders quick fixes ascending by SortId; OrderBy is stable, so equal keys keep their input order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.QuickFixes.Implementation
{
    internal static class QuickfixExtensions
    {
        public static IEnumerable<IQuickFix> Sort(this IEnumerable<IQuickFix> quickFixes) => quickFixes.OrderBy(q => q.SortId);
    }
}
