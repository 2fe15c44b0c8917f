/*
 * Stack of objects waiting to be serialized, each paired with the id the shared ObjectIdFactory
 * assigned when it was pushed; popping returns the most recently pushed pair first.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.PinkPersistence.ObjectLists;

namespace Talrovel.Common.PinkPersistence
{
    internal class ObjectStack
    {
        private readonly ObjectIdFactory _objectIdFactory;
        private Stack<Tuple<int, object>> _stack = new Stack<Tuple<int, object>>();

        internal ObjectStack(ObjectIdFactory objectIdFactory)
        {
            _objectIdFactory = objectIdFactory;
        }

        public int Push(object obj)
        {
            // The object is registered with the factory before it is stacked, so the caller gets
            // its id before the object is processed.
            var nextObjectId = _objectIdFactory.Add(obj);
            _stack.Push(Tuple.Create(nextObjectId, obj));
            return nextObjectId;
        }

        public Tuple<int, object> Pop()
        { 
            return _stack.Pop();
        }

        public bool IsEmpty()
        {
            return _stack.Count == 0;
        }
    }
}
