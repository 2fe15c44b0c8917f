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

            if (Start == End)
                result = 1;
            else if (IncludesStart && !IncludesEnd)
                result = 2;
            else if (!IncludesStart && !IncludesEnd)
                result = 3;

            return result;
        }
    }
}
