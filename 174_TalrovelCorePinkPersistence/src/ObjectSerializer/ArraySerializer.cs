/*
 * Converts arrays to and from pinkObject nodes. Serialize stores the pink name of the element type
 * in the node's type and turns every element into a child field through the shared list
 * serializer. Deserialize resolves that name back to a Type, collects the elements in a typed list
 * and turns the list into an array of that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PinkPersistence.XML;
using Talrovel.Core.PinkPersistence.Helper;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
	/// <summary>
	/// Serialisiert Arrays.
	/// </summary>
	internal class ArraySerializer : ObjectSerializerBase
	{
		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override string SerializerId => "Array";

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public ArraySerializer(PinkObjectListSerializer serializer) : base(serializer)
		{ }

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override bool CanSerialize(object obj)
		{
			return obj.GetType().IsArray;
		}

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override object Deserialize(pinkObject obj)
		{
			pinkObject[] arrayValues = obj.field;

			// obj.type names the element type, not the array type. Example: an int[] is written
			// with type "Int32", which resolves to System.Int32.
			var type = Serializer.PinkMap.GetType(obj.type);

			System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
			// A node without child fields yields an empty array.
			if (arrayValues != null)
			{
				foreach (var arrayValue in arrayValues)
				{
					// A reference is a decimal index into the objects already deserialized, so an
					// element that was seen before gets the same instance again.
					if (!string.IsNullOrEmpty(arrayValue.reference))
					{
						list.Add(Serializer.DeserializedObjects[int.Parse(arrayValue.reference)]);
						continue;
					}
					var typeName = Serializer.PinkMap.GetType(arrayValue.type).AssemblyQualifiedName;
					list.Add(Serializer.DeserializeObject(arrayValue));
				}
			}

			return list.ConvertToArray(type);
		}

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override pinkObject Serialize(string id, object obj)
		{
			var array = (Array)obj;
			// Elements are serialized with a null id, so their order in field is the only thing
			// that keeps their positions.
			var pinkType = Serializer.PinkMap.GetPinkType(obj.GetType().GetElementType());
			return new pinkObject
			{
				id = id,
				serializer = SerializerId,
				type = pinkType.name,
				field = array.Cast<object>().Select(arrayValue => Serializer.SerializeValue(null, arrayValue)).ToArray()
			};
		}
	}
}
