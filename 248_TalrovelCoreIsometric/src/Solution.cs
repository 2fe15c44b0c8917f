/*
 * Pairs a candidate isometric tree with its weight, where a lower weight is better.
 */
using Talrovel.Core.Isometric.Model;

namespace Talrovel.Core.Isometric
{
    public class Solution
    {
        public IsoTree Tree { get;}
        public double Weight { get; }

        public Solution(IsoTree tree, double weight)
        {
            this.Tree = tree;
            this.Weight = weight;
        }
        

        /// <summary>
        /// Either null argument returns the other, two nulls give null, and on equal weights s1 is
        /// kept.
        /// </summary>
        public static Solution ChooseBest(Solution s1, Solution s2)
        {
            if (s1 == null) return s2;
            if (s2 == null) return s1;

            if (s1.Weight > s2.Weight) return s2;
            return s1;
        }
    }
}
