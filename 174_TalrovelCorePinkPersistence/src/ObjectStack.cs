/*
 * Holds the objects still waiting to be serialized, each paired with the id the shared
 * ObjectIdFactory gives it on Push. Entries come back last-in-first-out, so the caller drains the
 * stack until IsEmpty and handles the newest pushed object first.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PinkPersistence.ObjectLists;

namespace Talrovel.Core.PinkPersistence
{
	/// <summary>
	/// Stack für Objekte, die noch in die ObjectList zu serialisieren sind.
	/// </summary>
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
			// The id comes from the factory shared with the serializer, so one reset of that
			// factory restarts numbering for every stack built on it.
			var objectId = _objectIdFactory.Add(obj);
			_stack.Push(Tuple.Create(objectId, obj));
			return objectId;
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
