using System;

namespace Talrovel.Common.Utilities.Collections
{
    /// <summary>
    /// A value that is computed by the given function when it is first read, and kept after that.
    /// </summary>
    public class ValueOnDemand<T>
    {
        private readonly Lazy<T> _value;

        public ValueOnDemand(Func<T> computeValue)
        {
            _value = new Lazy<T>(computeValue);
        }

        public T Value => _value.Value;
    }
}
