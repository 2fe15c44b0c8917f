/*
 * Converts an object graph into a flat list of pinkObject records and back, driven by the PinkMap
 * schema. Serialize walks the graph with an explicit stack: each popped object becomes one record,
 * and its mapped members become field records made by the registered value serializers.
 * Deserialize first creates an uninitialized instance for every record, then fills their fields,
 * retrying records that failed in a second pass, and finally calls OnDeserialize. The id factory,
 * stack, object list and error list are state shared by every call on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.PinkPersistence.ObjectLists;
using Talrovel.Common.PinkPersistence.ObjectSerializer;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Common.PinkPersistence.XML;

namespace Talrovel.Common.PinkPersistence
{
    public class PinkObjectListSerializer
    {
        public PinkMap PinkMap { get; }
        public PinkObjectExceptionHandler PinkObjectExceptionHandler { get; } = new PinkObjectExceptionHandler();
        private ObjectStack _objectStack;
        internal readonly ObjectIdFactory ObjectIdFactory = new ObjectIdFactory();
        /// <summary>
        /// Filled with every instance before any fields are set, so a lookup by id during field
        /// population finds objects regardless of record order.
        /// </summary>
        internal readonly Dictionary<int, object> DeserializedObjects = new Dictionary<int, object>();
        /// <summary>
        /// Records produced by Serialize; its enumeration order becomes the order of the output
        /// array.
        /// </summary>
        internal readonly HashSet<pinkObject> ObjectList = new HashSet<pinkObject>();
        /// <summary>
        /// If any messages are present after traversal, Serialize throws one exception with all of
        /// them joined by newlines.
        /// </summary>
        internal readonly List<string> ErrorList = new List<string>();
        /// <summary>
        /// Cache from runtime type to the chosen serializer; a null result is cached as well, so a
        /// type with no match is not searched again.
        /// </summary>
        private readonly Dictionary<Type, ObjectSerializerBase> _serializers = new Dictionary<Type, ObjectSerializerBase>();
        /// <summary>
        /// Registered serializers keyed by SerializerId, the same id DeserializeObject uses to pick
        /// a deserializer.
        /// </summary>
        private readonly Dictionary<string, ObjectSerializerBase> _valueSerializer = new Dictionary<string, ObjectSerializerBase>();

        public PinkObjectListSerializer(PinkMap pinkMap)
        {
            PinkMap = pinkMap;

            // Registration goes through Dictionary.Add, so two serializers with the same
            // SerializerId make the constructor throw.
            RegisterSerializer(new DictionarySerializer(this));
            RegisterSerializer(new GenericListSerializer(this));
            RegisterSerializer(new StringSerializer(this));
            RegisterSerializer(new ArraySerializer(this));
            RegisterSerializer(new IntPtrSerializer(this));
            RegisterSerializer(new UIntPtrSerializer(this));
            RegisterSerializer(new PrimitiveSerializer(this));
            RegisterSerializer(new ValueTypeSerializer(this));
            RegisterSerializer(new ReferenceTypeSerializer(this));
        }

        private void RegisterSerializer(ObjectSerializerBase serializer)
        {
            _valueSerializer.Add(serializer.SerializerId, serializer);
        }

        public pinkObjectList Serialize(object obj, string formatName)
        {
            // Clears the state left by a previous call before traversal begins.
            ObjectIdFactory.Reset();
            ObjectList.Clear();
            ErrorList.Clear();
            _objectStack = new ObjectStack(ObjectIdFactory);

            SerializeObject(obj);

            if (ErrorList.Any())
            {
                throw new PinkPersistanceException(string.Join("\n", ErrorList));
            }

            // The version written is the map's version, not one supplied by the caller.
            var ser = new pinkObjectList
            {
                @object = ObjectList.ToArray(),
                formatName = formatName,
                version = PinkMap.version
            };

            return ser;
        }

        /// <summary>
        /// Queues a further object for the current traversal and returns its assigned id; the stack
        /// exists only once Serialize has started, so calling this earlier fails.
        /// </summary>
        public int PushObject(object o)
        {
            return _objectStack.Push(o);
        }

        /// <summary>
        /// Processes objects until the stack is empty; objects pushed through PushObject while
        /// fields are serialized are picked up by this same loop instead of by recursion.
        /// </summary>
        internal void SerializeObject(object o)
        {
            _objectStack.Push(o);

            while (!_objectStack.IsEmpty())
            {
                var obj = _objectStack.Pop();
                var storedObject = obj.Item2;
                var objectId = obj.Item1;
                var type = storedObject.GetType();

                if (storedObject is Type)
                {
                    // Type instances are rejected outright, because storing a Type would block
                    // later migration.
                    throw new InvalidOperationException("Ein Objekt vom Typ 'Type' darf nicht serialisiert werden, da dies eine spätere Migration verhindern würde.");
                }

                pinkType pinkType;
                try
                {
                    // A lookup failure from the map is rethrown with a message naming the
                    // assembly-qualified type.
                    pinkType = PinkMap.GetPinkType(type);
                }
                catch (PinkPersistanceException)
                {
                    var errorMessage = "Der Typ '" + type.AssemblyQualifiedName + "' befindet sich nicht im ausgewählten Schema.";
                    throw new PinkPersistanceException(errorMessage);
                }

                if (!PinkMap.PinkTypeExists(type))
                {
                    var message = $"Der Typ '{type}' ist nicht Bestandteil des verwendeten Schemas.";
                    throw new PinkPersistanceException(message);
                }

                var valueObject = new pinkObject
                {
                    id = objectId.ToString(),
                    type = PinkMap.GetPinkType(type).name
                };

                // The record joins the list now, and its field array is assigned only at the end
                // of this iteration.
                ObjectList.Add(valueObject);

                var valueFields = new List<pinkObject>();
                var fieldsToSerialize = new List<string>();
                // Starts with every field name the schema lists for the type; each serialized
                // member removes its name, so whatever remains was expected but not present.
                if (pinkType.pinkData != null)
                {
                    fieldsToSerialize.AddRange(pinkType.pinkData.Select(d => d.name));
                }

                // Members and values come back as parallel arrays, so index i pairs each member
                // with its value.
                var members = FormatterServices.GetSerializableMembers(type);
                var values = FormatterServices.GetObjectData(storedObject, members);
                for (int i = 0; i < members.Length; i++)
                {
                    object value = values[i];
                    // Members for which the map has no field name are not stored.
                    string id = PinkMap.GetPinkFieldName(type, members[i].Name);
                    // überspringe unbekannte Objekte
                    if (string.IsNullOrEmpty(id))
                    {
                        continue;
                    }

                    valueFields.Add(SerializeValue(id, value));
                    fieldsToSerialize.Remove(id);
                }

                if (fieldsToSerialize.Any())
                {
                    throw new PinkPersistanceException("Nicht alle Felder wurden serialisiert, es fehlen: '" + string.Join(", ", fieldsToSerialize) + "'");
                }

                valueObject.field = valueFields.ToArray();
            }
        }

        /// <summary>
        /// Null values become a record with isNull set and no serializer; other values are
        /// dispatched by runtime type, the choice being cached per type. The search takes the first
        /// entry of _valueSerializer, in its enumeration order, whose CanSerialize accepts the
        /// value.
        /// </summary>
        internal pinkObject SerializeValue(string id, object obj)
        {
            if (obj != null)
            {
                var type = obj.GetType();
                ObjectSerializerBase serializer;
                if (!_serializers.TryGetValue(type, out serializer))
                {
                    serializer = _valueSerializer.FirstOrDefault(s => s.Value.CanSerialize(obj)).Value;
                    _serializers.Add(type, serializer);
                }

                if (serializer != null)
                {
                    return serializer.Serialize(id, obj);
                }

                throw new PinkPersistanceException("Es wurde kein passender Serializer für den Typ '" + obj.GetType().Name + "' gefunden.");
            }

            return new pinkObject
            {
                id = id,
                isNull = true
            };
        }

        /// <summary>
        /// Reads only the header attributes without touching the schema; Version is null when the
        /// version text does not parse.
        /// </summary>
        public static Envelope ReadEnvelope(pinkObjectList pinkObjectList)
        {
            return new Envelope(pinkObjectList.formatName, SemanticVersion.TryParse(pinkObjectList.version));
        }

        /// <summary>
        /// The first record in the list is taken as the main object and is the one returned.
        /// </summary>
        public T Deserialize<T>(pinkObjectList objectList)
        {
            DeserializedObjects.Clear();
            int? mainObjectId = null;
            // First pass: one uninitialized instance per record, keyed by its numeric id; a
            // non-numeric id or a repeated id throws here.
            foreach (pinkObject pinkObject in objectList.@object)
            {
                var obj = PinkMap.GetType(pinkObject.type);
                // Achtung: Alternativ könnte der Konstruktor aufgerufen und gewünschte Werte neu gesetzt werden
                // Dafür spricht: Bei Record-Objekten ist sonst auch evtl. ein non-public Konstruktor aufzurufen.
                // Dagegen spricht negativ: der Konstruktor kann Probleme beim Ausführen machen.
                // Part of the documentation: "This method does not invoke any constructors."
                var newObject = FormatterServices.GetUninitializedObject(obj);
                var id = int.Parse(pinkObject.id);
                if (!mainObjectId.HasValue)
                {
                    mainObjectId = id;
                }

                DeserializedObjects.Add(id, newObject);
            }

            var childs = new List<pinkObject>();
            // Second pass in reverse list order: a record whose population throws is kept for a
            // retry instead of aborting the call.
            foreach (pinkObject pinkObject in objectList.@object.Reverse().ToArray())
            {
                try
                {
                    var objId = int.Parse(pinkObject.id);
                    InitializeObject(pinkObject, DeserializedObjects[objId]);
                }
                catch
                {
                    childs.Add(pinkObject);
                }
            }

            // The retry has no catch, so a record that fails again ends the whole call with its
            // exception.
            foreach (pinkObject child in childs.ToArray())
            {
                var objId = int.Parse(child.id);
                InitializeObject(child, DeserializedObjects[objId]);
            }

            // No id is set only when the list had no records.
            if (!mainObjectId.HasValue)
            {
                throw new PinkPersistanceException("Es wurde nichts deserialisiert.");
            }

            // Runs only after every instance has its fields, so OnDeserialize sees a fully
            // populated graph.
            foreach (var o in DeserializedObjects.Values.OfType<IDeserializable>())
            {
                o.OnDeserialize();
            }

            // Throws InvalidCastException if the main record's instance is not a T.
            return (T)DeserializedObjects[mainObjectId.Value];
        }

        /// <summary>
        /// Stored fields are matched to members through the map, values are converted to the member
        /// type where needed, all are set in one PopulateObjectMembers call, and then map defaults
        /// are applied.
        /// </summary>
        internal object InitializeObject(pinkObject pinkObject, object newObject)
        {
            var newObjectType = newObject.GetType();
            var allMembers = FormatterServices.GetSerializableMembers(newObjectType);
            var memberInfos = new List<MemberInfo>();
            var populatedValues = new List<object>();
            if (pinkObject.field != null)
            {
                foreach (pinkObject cell in pinkObject.field)
                {
                    string fieldId = PinkMap.GetFieldId(newObjectType, cell.id);
                    // Skip unknown fields
                    if (fieldId == string.Empty)
                    {
                        continue;
                    }

                    // Single throws when the mapped name matches no serializable member or more
                    // than one.
                    var fieldInfo = allMembers.Single(m => m.Name == fieldId) as FieldInfo;
                    memberInfos.Add(fieldInfo);

                    var deserializedValue = DeserializeObject(cell);
                    if (deserializedValue == null)
                    {
                        populatedValues.Add(null);
                    }
                    else if (deserializedValue is IConvertible)
                    {
                        // IConvertible values are converted to the field type with Nullable
                        // unwrapped: a value deserialized as long 5 for an int? field becomes int
                        // 5 before it is stored.
                        Type convertType = Nullable.GetUnderlyingType(fieldInfo.FieldType) ?? fieldInfo.FieldType;
                        var convertedValue = Convert.ChangeType(deserializedValue, convertType);
                        populatedValues.Add(convertedValue);
                    }
                    else if (IsGenericList(deserializedValue))
                    {
                        // Only exact List<T> values reach here; the field type needs a public
                        // parameterless constructor and must implement IList, because the items
                        // are copied into a fresh instance of it.
                        var newGenericList = (System.Collections.IList)Activator.CreateInstance(fieldInfo.FieldType);
                        // [generic-list-workaround]
                        // Statt die deserialisierte Liste direkt zu setzen, wird eine neue Liste des Feldtyps
                        // angelegt und deren Inhalt übernommen.

                        foreach (var item in (System.Collections.IList)deserializedValue)
                        {
                            newGenericList.Add(item);
                        }

                        populatedValues.Add(newGenericList);
                    }
                    else
                    {
                        populatedValues.Add(deserializedValue);
                    }
                }
            }

            // Both lists grow in step, one value per accepted field, so the member and value
            // arrays stay aligned.
            FormatterServices.PopulateObjectMembers(newObject, memberInfos.ToArray(), populatedValues.ToArray());

            // Runs after the stored values are set, so a map default overwrites a stored value for
            // the same member.
            SetDefaultValues(newObject, allMembers, newObjectType);

            return newObject;
        }

        /// <summary>
        /// Subclasses of List&lt;T&gt; and other collection types return false.
        /// </summary>
        static bool IsGenericList(object value)
        {
            return value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>);
        }

        /// <summary>
        /// Every default whose name equals a serializable member's name is applied; defaults naming
        /// no such member are ignored.
        /// </summary>
        private void SetDefaultValues(object @object, MemberInfo[] members, Type objectType)
        {
            var defaultValues = PinkMap.GetDefaults(objectType);
            var memberList = new List<MemberInfo>();
            var defaultValuesList = new List<object>();
            foreach (var memberInfo in members)
            {
                foreach (var defaultValue in defaultValues.Where(defaultValue => defaultValue.Item1 == memberInfo.Name))
                {
                    memberList.Add(memberInfo);
                    defaultValuesList.Add(defaultValue.Item2);
                }
            }

            FormatterServices.PopulateObjectMembers(@object, memberList.ToArray(), defaultValuesList.ToArray());
        }

        /// <summary>
        /// Null records return at once; any other record's serializer attribute must name a
        /// registered serializer.
        /// </summary>
        internal object DeserializeObject(pinkObject obj)
        {
            if (obj.isNull)
            {
                return null;
            }

            if (!_valueSerializer.ContainsKey(obj.serializer))
            {
                throw new PinkPersistanceException("Ein Deserializer mit der Id '" + obj.serializer + "' wurde nicht gefunden.");
            }

            return _valueSerializer[obj.serializer].Deserialize(obj);
        }
    }
}
