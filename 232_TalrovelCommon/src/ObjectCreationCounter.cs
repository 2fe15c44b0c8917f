/*
 * Counts how many objects of a type were created in this process. An instance is held as a field
 * by the counted class (PipeNetworkBase), so each new object of it adds one to its type's count.
 */
namespace Talrovel.Common
{
    using System;
    using System.Threading;

    [Serializable]
    public class ObjectCreationCounter<T>
    {
        private static int _created;

        public ObjectCreationCounter()
        {
            Number = Interlocked.Increment(ref _created);
        }

        /// <summary>Number of objects of T created so far.</summary>
        public static int Created => _created;

        /// <summary>Running number of the object that holds this counter.</summary>
        public int Number { get; private set; }
    }
}
