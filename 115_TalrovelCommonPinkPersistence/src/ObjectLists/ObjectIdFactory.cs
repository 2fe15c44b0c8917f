/*
 * Hands out numeric ids for serialized objects, keyed by identity so that each instance gets its
 * own id even when it overrides Equals.
 */
using System.Collections.Generic;

namespace Talrovel.Common.PinkPersistence.ObjectLists
{
    #region Using Directives

    #endregion

    internal class ObjectIdFactory
    {
        private readonly Dictionary<object, int> _serializedObjects =
            new Dictionary<object, int>(new IdentityEqualityComparer<object>());
        /// <summary>
        /// Ids start at 1: the first Add after construction or Reset returns 1.
        /// </summary>
        private int _index = 0;

        public void Reset()
        {
            _serializedObjects.Clear();
            _index = 0;
        }

        public int Add(object obj)
        {
            _index++;
            // Adding the same instance twice throws ArgumentException; ReferenceTypeSerializer
            // looks the instance up first.
            _serializedObjects.Add(obj, _index);
            return _index;
        }

        public bool TryGetObjectIndex(object obj, out int index)
        {
            return _serializedObjects.TryGetValue(obj, out index);
        }
    }
}
