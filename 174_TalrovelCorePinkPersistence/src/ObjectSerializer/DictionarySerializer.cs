/*
 * Converts IDictionary instances to and from pinkObject nodes. Serialize writes every key as a
 * child with id "Key", then every value as a child with id "Value", and stores the key and value
 * type names joined by ':' in the node's type. Deserialize rebuilds a Dictionary of those types by
 * pairing the i-th Key with the i-th Value.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
	/// <summary>
	/// Implementiert die Serialisierung für <see cref="IDictionary"/>.
	/// </summary>
	internal class DictionarySerializer : ObjectSerializerBase
	{
		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override string SerializerId => "Dictionary";

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public DictionarySerializer(PinkObjectListSerializer serializer) : base(serializer)
		{ }

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override bool CanSerialize(object obj)
		{
			return obj is IDictionary;
		}

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override object Deserialize(pinkObject obj)
		{
			var types = obj.type.Split(':');
			var dictionaryType = typeof(Dictionary<,>);
			// Example: "String:Int32" splits into two parts and gives Dictionary<string,int>. Any
			// other number of parts, such as the empty name of a non-generic dictionary, falls
			// back to Dictionary<object,object>.
			var keyType = types.Length == 2 ? Serializer.PinkMap.GetType(types[0]) : typeof(object);
			var valueType = types.Length == 2 ? Serializer.PinkMap.GetType(types[1]) : typeof(object);
			IDictionary data = (IDictionary)Activator.CreateInstance(dictionaryType.MakeGenericType(keyType, valueType));

			var values = obj.field;
			if (values != null)
			{
				// Pairing by position relies on Keys and Values being enumerated in matching order
				// in Serialize.
				pinkObject[] keys = values.Where(i => i.id == "Key").ToArray();
				pinkObject[] dictValues = values.Where(i => i.id == "Value").ToArray();
				for (int i = 0; i < keys.Length; i++)
				{
					try
					{
						// A KeyNotFoundException from either entry is passed to the exception
						// handler together with the value node. If the handler accepts it, the
						// pair is skipped; if not, the exception is rethrown.
						var key = Serializer.DeserializeObject(keys[i]);
						var value = Serializer.DeserializeObject(dictValues[i]);
						data.Add(key, value);
					}
					catch (System.Collections.Generic.KeyNotFoundException ex)
					{
						if (!Serializer.PinkObjectExceptionHandler.HandlesException(ex, dictValues[i]))
							throw;
					}
				}
			}
			return data;
		}

		/// <inheritdoc cref="IPinkObjectSerializer"/>
		public override pinkObject Serialize(string id, object obj)
		{
			var dictionary = obj as IDictionary;
			var fields = new List<pinkObject>();
			fields.AddRange(dictionary.Keys.Cast<object>().Select(v => Serializer.SerializeValue("Key", v)));
			fields.AddRange(dictionary.Values.Cast<object>().Select(v => Serializer.SerializeValue("Value", v)));

			return new pinkObject
			{
				id = id,
				serializer = SerializerId,
				field = fields.ToArray(),
				type = BuildDictionaryTypeName(obj.GetType()),
			};
		}

		/// <summary>
		/// Erzeugt ein Type-Attribut-Wert welcher auch die Keys und Values des Dictionaries enthält.
		/// </summary>
		/// <param name="dictionaryType">Der <see cref="Type"/> welcher von diesem Serializer serialisiert wird.</param>
		/// <returns>Der fertigen String für das Type-Attribut.</returns>
		private string BuildDictionaryTypeName(Type dictionaryType)
		{
			var types = new List<string>();
			foreach (var type in dictionaryType.GetGenericArguments())
			{
				// Primitives and strings keep their plain CLR name, such as Int32, which
				// PinkMap.GetType resolves by prefixing "System.".
				if (type.IsPrimitive || type == typeof(string))
				{
					types.Add(type.Name);
				}
				else
				{
					types.Add(Serializer.PinkMap.GetPinkType(type).name);
				}
			}
			// A non-generic dictionary has no generic arguments, so this returns an empty string.
			return string.Join(":", types);
		}
	}
}
