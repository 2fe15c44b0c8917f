/*
 * Extension check that every adjacent pair in an object array is equal, so empty and one-element
 * arrays yield true.
 */
using System;

namespace Talrovel.Common.Collections
{
    public static class ArrayExtensions
    {
        public static bool AreAllValuesEqual(this Object[] objects)
        {
            for (int i = 1; i < objects.Length; i++)
            {
                // Two nulls match; null then non-null fails.
                if(objects[(i-1)] == null)
                {
                    if (!(objects[i] == null))
                            return false;
                }
                else if (!objects[(i - 1)].Equals(objects[i]))
                    return false;
            }
            return true; 
        }
    }
}
