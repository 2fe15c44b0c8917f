/*
 * Assigns ascending integer ids to objects by reference identity, so distinct objects that are
 * Equals-equal get separate ids. The first id after Reset is 1, and adding the same object twice
 * throws from Dictionary.Add.
 */
using System.Collections.Generic;

namespace Talrovel.Core.PinkPersistence.ObjectLists
{
    internal class ObjectIdFactory
    {
        private readonly Dictionary<object, int> _serializedObjects =
            new Dictionary<object, int>(new IdentityEqualityComparer<object>());

        private int _index;

        public void Reset()
        {
            _serializedObjects.Clear();
            _index = 0;
        }
        public int Add(object obj)
        {
            _index++;
            _serializedObjects.Add(obj, _index);
            return _index;
        }

        public bool TryGetObjectIndex(object obj, out int index)
        {
            return _serializedObjects.TryGetValue(obj, out index);
        }
    }
}
