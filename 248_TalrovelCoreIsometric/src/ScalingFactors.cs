/*
 * Provides string-keyed maps of scaling values. ScalingFactors holds plain doubles.
 * ScalingFactorsChoice holds a Choice per key and can snapshot the current selections, compare
 * them with another instance, or clone them.
 */
using System.Linq;
using System.Collections.Generic;

namespace Talrovel.Core.Isometric
{
    public class ScalingFactors<TValue> : Dictionary<string, TValue>
    {
        public ScalingFactors(Dictionary<string, TValue> dictionary) : base(dictionary)
        {
        }
    }

    public sealed class ScalingFactors : ScalingFactors<double>
    {
        public ScalingFactors(Dictionary<string, double> dictionary) : base(dictionary)
        {
        }

        public override string ToString() => string.Join(";", this.Values);
    }

    public sealed class ScalingFactorsChoice : ScalingFactors<Choice>
    {
        public ScalingFactorsChoice(Dictionary<string, Choice> dictionary) : base(dictionary)
        {
        }

        /// <summary>
        /// Builds a new dictionary from each Choice's current value, so later index changes do not
        /// alter the returned snapshot.
        /// </summary>
        public ScalingFactors CurrentFactors => new ScalingFactors(this.ToDictionary(x => x.Key, y => y.Value.CurrentValue));

        public override string ToString() => string.Join(";", this.Values);

        /// <summary>
        /// Only keys present in both are compared, computed as other minus this. Differences of
        /// 0.01 or less in magnitude are dropped: 1.0 to 1.5 gives 0.5, while 1.0 to 1.005 is
        /// omitted.
        /// </summary>
        public Dictionary<string, double> Diff(ScalingFactorsChoice other) => this.Keys.Intersect(other.Keys).ToDictionary(k => k, k => other[k].CurrentValue - this[k].CurrentValue)
                .Where(kvp => System.Math.Abs(kvp.Value) > 0.01)
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

        /// <summary>
        /// Each Choice is cloned, so changing an index in the copy leaves the original's selection
        /// untouched.
        /// </summary>
        public ScalingFactorsChoice Clone() => new ScalingFactorsChoice(this.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Clone()));
    }
}
