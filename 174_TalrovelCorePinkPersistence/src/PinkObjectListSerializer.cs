/*
 * Converts an object graph to and from a flat pinkObjectList, using the PinkMap schema to turn CLR
 * types and member names into stored names. Serialize resets the shared id factory, object set and
 * error list, then drains an ObjectStack: each popped object becomes one pinkObject, and its
 * fields are encoded by the first registered value serializer that accepts them. Anything pushed
 * through PushObject in the meantime is drained by the same loop. Deserialize works in two passes:
 * it first allocates an uninitialized instance for each stored object, keyed by id, then fills
 * their fields in reverse order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.ObjectLists;
using Talrovel.Core.PinkPersistence.ObjectSerializer;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.Utils;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence
{
	public class PinkObjectListSerializer
	{
		public PinkMap PinkMap { get; }

		public PinkObjectExceptionHandler PinkObjectExceptionHandler { get; } = new PinkObjectExceptionHandler();

		/// <summary>
		/// Shared with every ObjectStack created by Serialize, so the ids written into
		/// pinkObject.id restart from the factory's reset state on each Serialize call.
		/// </summary>
		internal readonly ObjectIdFactory ObjectIdFactory = new ObjectIdFactory();

		/// <summary>
		/// Maps stored object ids to the instances allocated in the first pass of Deserialize, so
		/// that references can be resolved before any fields are filled.
		/// </summary>
		internal readonly Dictionary<int, object> DeserializedObjects = new Dictionary<int, object>();

		internal readonly HashSet<pinkObject> ObjectList = new HashSet<pinkObject>();

		private readonly Dictionary<string, ObjectSerializerBase> _valueSerializer = new Dictionary<string, ObjectSerializerBase>();

		/// <summary>
		/// Problems collected during one Serialize run; they are reported together in a single
		/// exception once the whole graph has been walked.
		/// </summary>
		internal readonly List<string> ErrorList = new List<string>();

		/// <summary>
		/// Created fresh in each Serialize call; PushObject and SerializeObject fail if Serialize
		/// has not run first.
		/// </summary>
		private ObjectStack _objectStack;

		/// <summary>
		/// Caches the chosen value serializer per runtime type, including a null result when none
		/// fits.
		/// </summary>
		private readonly Dictionary<Type, ObjectSerializerBase> _serializers = new Dictionary<Type, ObjectSerializerBase>();

		/// <summary>
		/// Registers the built-in value serializers under their SerializerId, and Add throws if two
		/// of them share an id. That id is written into each field and later used by
		/// DeserializeObject to pick the matching decoder.
		/// </summary>
		public PinkObjectListSerializer(PinkMap pinkMap)
		{
			PinkMap = pinkMap;
			this.RegisterSerializer(new DictionarySerializer(this));
			this.RegisterSerializer(new GenericListSerializer(this));
			this.RegisterSerializer(new StringSerializer(this));
			this.RegisterSerializer(new ArraySerializer(this));
			this.RegisterSerializer(new IntPtrSerializer(this));
			this.RegisterSerializer(new UIntPtrSerializer(this));
			this.RegisterSerializer(new PrimitiveSerializer(this));
			this.RegisterSerializer(new ValueTypeSerializer(this));
			this.RegisterSerializer(new ReferenceTypeSerializer(this));
		}

		private void RegisterSerializer(ObjectSerializerBase serializer)
		{
			_valueSerializer.Add(serializer.SerializerId, serializer);
		}

		public pinkObjectList Serialize(
			object obj,
			string formatName)
		{
			// Each run starts from empty state, so ids, objects and errors from an earlier call
			// never leak into this result.
			ObjectIdFactory.Reset();
			ObjectList.Clear();
			ErrorList.Clear();

			_objectStack = new ObjectStack(ObjectIdFactory);

			SerializeObject(obj);

			// Wenn es Fehler in der Anordnung der Objekte gibt werde diese jetzt als Exception ausgegeben.
			// Es können also alle Fehler auf einmal behoben werden, ohne 50 Mal der Export neu durchlaufen zu müssen.
			if (ErrorList.Any())
			{
				throw new PinkPersistanceException(string.Join("\n", ErrorList));
			}

			return new pinkObjectList
			{
				@object = this.ObjectList.ToArray(),
				formatName = formatName,
				version = this.PinkMap.version
			};
		}

		/// <summary>
		/// Queues another object to be written as its own top-level pinkObject and returns its id,
		/// which the caller can store in place of the object.
		/// </summary>
		public int PushObject(
			object o)
		{
			return _objectStack.Push(o);
		}

		internal void SerializeObject(object o)
		{
			_objectStack.Push(o);

			// The stack can grow inside this loop, because serializing a field may push further
			// objects through PushObject. The loop ends only once every reachable pushed object
			// has been written.
			while (!_objectStack.IsEmpty())
			{
				var tuple = _objectStack.Pop();

				var poppedObject = tuple.Item2;
				var objectId = tuple.Item1;

				var type = poppedObject.GetType();
				// Type instances are rejected because a stored Type name would tie the file to a
				// CLR type instead of a schema name.
				if (poppedObject is Type)
				{
					throw new InvalidOperationException(
						"Ein Objekt vom Typ 'Type' darf nicht serialisiert werden, da dies eine spätere Migration verhindern würde.");
				}

				pinkType pinkTypeElement;
				try
				{
					pinkTypeElement = PinkMap.GetPinkType(type);
				}
				catch (PinkPersistanceException)
				{
					throw new PinkPersistanceException(
						"Der Typ '" + type.AssemblyQualifiedName + "' befindet sich nicht im ausgewählten Schema.");
				}

				if (!PinkMap.PinkTypeExists(type))
				{
					throw new PinkPersistanceException($"Der Typ '{type}' ist nicht Bestandteil des verwendeten Schemas.");
				}

				var pinkObject = new pinkObject
				{
					id = objectId.ToString(),
					type = PinkMap.GetPinkType(type).name
				};
				ObjectList.Add(pinkObject);

				// Starts with every data name the schema declares for this type and crosses each
				// one off as a member maps to it. For example, with schema names a, b and c but
				// only a and b mapped, the loop below throws and reports 'c'.
				var fields = new List<pinkObject>();
				var notFoundFields = new List<string>();
				if (pinkTypeElement.pinkData != null)
				{
					notFoundFields.AddRange(pinkTypeElement.pinkData.Select(d => d.name));
				}

				// GetSerializableMembers and GetObjectData return matching arrays, so
				// objectData[i] holds the value of members[i].
				var members = FormatterServices.GetSerializableMembers(type);
				var objectData = FormatterServices.GetObjectData(poppedObject, members);

				for (int i = 0; i < members.Length; i++)
				{
					var element = objectData[i];

					var pinkFieldName = PinkMap.GetPinkFieldName(type, members[i].Name);
					// Members without a schema field name are not written at all.
					if (!string.IsNullOrEmpty(pinkFieldName))
					{
						fields.Add(this.SerializeValue(pinkFieldName, element));
						notFoundFields.Remove(pinkFieldName);
					}
				}

				if (notFoundFields.Any())
				{
					throw new PinkPersistanceException(
						"Nicht alle Felder wurden serialisiert, es fehlen: '" + string.Join(", ", notFoundFields) + "'");
				}

				pinkObject.field = fields.ToArray();
			}
		}

		internal pinkObject SerializeValue(
			string id,
			object obj)
		{
			// A null value still gets an entry carrying the field id, flagged with isNull, so that
			// readers can restore the null.
			if (obj == null)
			{
				// Workaround, da ein Parameter name immer gesetzt sein muss.
				return new pinkObject
				{
					id = id,
					isNull = true
				};
			}

			if (!_serializers.TryGetValue(obj.GetType(), out var serializer))
			{
				// Chooses the first entry of _valueSerializer whose CanSerialize accepts the
				// value; the result is cached per runtime type, so later values of that type skip
				// this search. A cached null sends later values of that type straight to the
				// exception below.
				serializer = _valueSerializer.FirstOrDefault(s => s.Value.CanSerialize(obj)).Value;
				_serializers.Add(obj.GetType(), serializer);
			}

			if (serializer != null)
			{
				return serializer.Serialize(id, obj);
			}

			throw new PinkPersistanceException("Es wurde kein passender Serializer für den Typ '" + obj.GetType().Name + "' gefunden.");
		}

		/// <summary>
		/// Reads only the header of a stored list; an unparsable version comes back as null, not as
		/// an exception.
		/// </summary>
		public static Envelope ReadEnvelope(
			pinkObjectList pinkObjectList)
		{
			return new Envelope(
				pinkObjectList.formatName,
				SemanticVersion.TryParse(pinkObjectList.version));
		}

		public T Deserialize<T>(
			pinkObjectList objectList)
		{
			this.DeserializedObjects.Clear();

			// The first object in list order is the one returned as the root.
			int? firstId = null;
			foreach (var item in objectList.@object)
			{
				// Allocates every instance without running constructors before any field is set,
				// so a field that points to an object listed later can still find it in
				// DeserializedObjects.
				var newObject = FormatterServices.GetUninitializedObject(this.PinkMap.GetType(item.type));
				var objectId = int.Parse(item.id);
				if (firstId == null)
				{
					firstId = objectId;
				}

				this.DeserializedObjects.Add(objectId, newObject);
			}

			// Fills objects in reverse list order, so entries listed later are populated before
			// the ones listed before them.
			foreach (var obj in objectList.@object.Reverse().ToArray())
			{
				var objectId = int.Parse(obj.id);
				this.InitializeObject(obj, this.DeserializedObjects[objectId]);
			}

			// Also reached when the list holds no objects at all.
			if (firstId == null)
			{
				throw new PinkPersistanceException("Es wurde nichts deserialisiert.");
			}

			// Hooks run only after every object has been allocated and filled, so an OnDeserialize
			// implementation sees a complete graph.
			foreach (var value in this.DeserializedObjects.Values.OfType<IDeserializable>())
			{
				value.OnDeserialize();
			}

			return (T)this.DeserializedObjects[firstId.Value];
		}

		internal object InitializeObject(
			pinkObject pinkObject,
			object newObject)
		{
			var type = newObject.GetType();
			var serializableMembers = FormatterServices.GetSerializableMembers(type);
			var members = new List<MemberInfo>();
			var objects = new List<object>();

			if (pinkObject.field != null)
			{
				foreach (var fieldElement in pinkObject.field)
				{
					// Translates the stored field name back to a current member name; an empty
					// result means the current type has no such member, and the value is dropped.
					var fieldId = this.PinkMap.GetFieldId(type, fieldElement.id);
					if (fieldId == string.Empty)
					{
						continue;
					}

					// Single throws if no serializable member, or more than one, has that name.
					var fieldInfo =
						serializableMembers.Single(m => m.Name == fieldId) as FieldInfo;

					members.Add(fieldInfo);

					var obj = this.DeserializeObject(fieldElement);

					if (obj == null)
					{
						objects.Add(null);
					}
					else if (obj is IConvertible)
					{
						// Converts stored primitives to the exact field type; for example, a
						// stored int bound for a long? field is converted to long first.
						Type targetType = Nullable.GetUnderlyingType(fieldInfo.FieldType) ?? fieldInfo.FieldType;

						objects.Add(Convert.ChangeType(obj, targetType));
					}
					else if (IsGenericList(obj))
					{
						// A decoded List<T> is copied element by element into a new instance of
						// the field's declared type, which therefore needs a parameterless
						// constructor and must implement IList.
						var newList = (IList)Activator.CreateInstance(fieldInfo.FieldType);
						foreach (var element in (IList)obj)
						{
							newList.Add(element);
						}

						objects.Add(newList);
					}
					else
					{
						objects.Add(obj);
					}
				}
			}

			FormatterServices.PopulateObjectMembers(newObject, members.ToArray(), objects.ToArray());

			// Defaults are applied after the stored values, so a default for a member overwrites
			// any value just read for that member.
			SetDefaultValues(newObject, serializableMembers, type);

			return newObject;
		}

		private static bool IsGenericList(
			object value)
		{
			return value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>);
		}

		private void SetDefaultValues(
			object @object,
			MemberInfo[] members,
			Type objectType)
		{
			var defaultValues = this.PinkMap.GetDefaults(objectType);

			var foundDefaultValues = new List<MemberInfo>();
			var defaultValuesToPopulate = new List<object>();

			foreach (var memberInfo in members)
			{
				// Every default entry whose name equals the member name is applied; if there are
				// duplicates, the last one wins.
				foreach (var defaultValue in defaultValues.Where(defaultValue => defaultValue.Item1 == memberInfo.Name))
				{
					foundDefaultValues.Add(memberInfo);
					defaultValuesToPopulate.Add(defaultValue.Item2);
				}
			}

			FormatterServices.PopulateObjectMembers(
				@object,
				foundDefaultValues.ToArray(),
				defaultValuesToPopulate.ToArray());
		}

		internal object DeserializeObject(
			pinkObject obj)
		{
			if (obj.isNull)
			{
				return null;
			}

			// The serializer id stored in the field chooses the decoder; the ids are the
			// SerializerId values registered in the constructor.
			if (!this._valueSerializer.ContainsKey(obj.serializer))
			{
				throw new PinkPersistanceException("Ein Deserializer mit der Id '" + obj.serializer + "' wurde nicht gefunden.");
			}

			return this._valueSerializer[obj.serializer].Deserialize(obj);
		}
	}
}
