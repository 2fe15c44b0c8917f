/*
 * Orders DoubleRange values by Start, then by End; because the method returns -1 for any other
 * object, including null, that object sorts after this one.
 */
using System;

using Talrovel.Utils.FacetedSearch.Ranges;


namespace Talrovel.Utils.FacetedSearch.Ranges
{
    public class DoubleRange : Range<double>
    {
        public override int CompareTo(object obj)
        {
            if (!(obj is DoubleRange)) return -1;

            if (Start == (obj as DoubleRange).Start) return End.CompareTo((obj as DoubleRange).End);
            return Start.CompareTo((obj as DoubleRange).Start);
        }
    }
}
