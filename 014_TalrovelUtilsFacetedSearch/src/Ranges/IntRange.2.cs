using System;
using System.Windows;
using System.Windows.Markup;
using System.ComponentModel.Design.Serialization;

namespace Talrovel.Utils.FacetedSearch.Ranges
{
    public class IntRange : Range<int>
    {
        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether 
        /// the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance </param>
        /// <returns> A value that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the obj parameter</returns>
        public override int CompareTo(object obj)
        {
            var result = base.CompareTo(obj);

            var other = obj as IntRange;
            if (result == 0 && other != null)
                result = Rank(this).CompareTo(Rank(other));

            return result;
        }

        private static int Rank(IntRange range)
        {
            if (range.Start == range.End)
                return 1;
            else if (range.IncludesStart && !range.IncludesEnd)
                return 2;
            else if (!range.IncludesStart && !range.IncludesEnd)
                return 3;
            return 0;
        }
    }
}
