/*
 * Orders IntRange values by Start, then by End; because the method returns -1 for any other
 * object, including null, that object sorts after this one.
 */
using System;

using Talrovel.Utils.FacetedSearch.Ranges;


namespace Talrovel.Utils.FacetedSearch.Ranges
{
    public class IntRange : Range<int>
    {
        public override int CompareTo(object obj)
        {
            if (!(obj is IntRange)) return -1;

            if (Start == (obj as IntRange).Start) return End.CompareTo((obj as IntRange).End);
            return Start.CompareTo((obj as IntRange).Start);
        }
    }
}
