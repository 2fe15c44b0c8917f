/*
 * Serializes List<T>, HashSet<T> and ObservableCollection<T> as a pinkObject. Its type string is
 * the collection id plus the element type, such as "List:Int32", and its fields are the serialized
 * elements. Deserialize reads the id and element type back from that string and deserializes each
 * field into a temporary List<T>. It then passes that list to the constructor of the target
 * collection type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Core.PinkPersistence.ObjectLists;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.ObjectSerializer
{
    internal class GenericListSerializer : ObjectSerializerBase
    {
        public override string SerializerId => "GenericListSerializer";

        private class ListDefinition
        {
            public string Id { get; set; }
            public Type BaseType { get; set; }
        }

        /// <summary>
        /// Id is the prefix written into the type string; BaseType is the open generic type that
        /// the prefix stands for.
        /// </summary>
        private readonly ListDefinition[] _listDefinitions = new []
        {
            new ListDefinition
            {
                Id = "List",
                BaseType = typeof (List<>)
            },
            new ListDefinition
            {
                Id = "HashSet",
                BaseType = typeof (HashSet<>)
            },
            new ListDefinition
            {
                Id = "ObservableCollection",
                BaseType = typeof (ObservableCollection<>)
            }
        };

        public GenericListSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }
        public override bool CanSerialize(object obj)
        {
            var type = obj.GetType();
            // Only these three open generic types qualify; a non-generic class derived from
            // List<T> fails IsGenericType and is rejected.
            return
                    type.IsGenericType &&
                    _listDefinitions.Any(d => type.GetGenericTypeDefinition() == d.BaseType);
        }
        public override object Deserialize(pinkObject obj)
        {
            var typeNames = obj.type.Split(':');
            var baseType = _listDefinitions.Single(d => d.Id == typeNames[0]).BaseType;
            // typeNames[1] is the element type name written by BuildListTypeName.
            var listItemType = Serializer.PinkMap.GetType(typeNames[1]);
            var listType = baseType.MakeGenericType(listItemType);
            var items = obj.field;
            // Elements are gathered in a List<T> first; each of the three collection types has a
            // constructor that accepts that list, and Activator.CreateInstance calls it below.
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(listItemType));
            if (items != null)
            {
                foreach (var item in items)
                {
                    list.Add(Serializer.DeserializeObject(item));
                }
            }
            return Activator.CreateInstance(listType, list);
        }
        public override pinkObject Serialize(string id, object obj)
        {
            var list = obj as IEnumerable;
            return new pinkObject
            {
                id = id,
                serializer = SerializerId,
                field = list.Cast<object>().Select(v => Serializer.SerializeValue(null, v)).ToArray(),
                type = BuildListTypeName(obj.GetType())
            };
        }

        private string BuildListTypeName(Type listType)
        {
            // Example: List<string> gives "List:String", while an element type that is neither
            // primitive nor string uses its pink type name from the PinkMap.
            var list = _listDefinitions.Single(d => d.BaseType == listType.GetGenericTypeDefinition()).Id;
            foreach (var genericType in listType.GetGenericArguments())
            {
                if (genericType.IsPrimitive || genericType==typeof(string))
                    list += ":" + genericType.Name;
                else
                    list += ":" + Serializer.PinkMap.GetPinkType(genericType).name;
            }
            return list;
        }
    }
}
