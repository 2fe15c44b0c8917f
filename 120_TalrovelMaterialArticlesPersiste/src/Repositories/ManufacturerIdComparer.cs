/*
 * Sorts manufacturer ids case-insensitively, with "neutral" in any case after every other id and
 * null last; e.g. ["b", "Neutral", "A", null] sorts to ["A", "b", "Neutral", null].
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class ManufacturerIdComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // A null x sorts last, after "neutral" too; two nulls compare as 0.
            if (x == null)
            {
                return y == null ? 0 : 1;
            }

            // An exact, case-sensitive match short-circuits to equal before the neutral rules
            // apply.
            if (x.Equals(y))
            {
                return 0;
            }

            if (x.Equals("neutral", StringComparison.InvariantCultureIgnoreCase))
            {
                return y == null ? -1 : 1;
            }

            if (y == null)
            {
                return -1;
            }

            if (y.Equals("neutral", StringComparison.InvariantCultureIgnoreCase))
            {
                return -1;
            }

            return string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
