/*
 * Writes List<T>, HashSet<T> and ObservableCollection<T> as a pinkObject whose fields are the
 * elements, serialized without ids. Its type is the collection's short name and the element type
 * name joined by a colon. Reading resolves both names, collects the elements into a List<T> and
 * passes that list to the constructor of the recorded collection type. The definition table drives
 * both directions, so a new collection kind needs an entry there and a constructor that accepts a
 * List<T>.
 */
using Talrovel.Common.PinkPersistence.XML;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class GenericListSerializer : ObjectSerializerBase
    {
        private class ListDefinition
        {
            public string Id { get; set; }
            public Type BaseType { get; set; }
        }

        public override string SerializerId => "GenericListSerializer";

        /// <summary>
        /// Id is the text written before the colon, and BaseType is the open generic it stands for.
        /// </summary>
        private readonly ListDefinition[] _listDefinitions = new ListDefinition[]
        {
            new ListDefinition(){Id="List",BaseType=typeof(List<>)},
            new ListDefinition(){Id="HashSet",BaseType=typeof(HashSet<>)},
            new ListDefinition(){Id="ObservableCollection",BaseType=typeof(System.Collections.ObjectModel.ObservableCollection<>)}
        };

        public GenericListSerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
        {
            var type = obj.GetType();
            // Only constructed generics whose definition is in the table qualify, so a non-generic
            // subclass of List<T> does not.
            var ret = type.IsGenericType && _listDefinitions.Any((d) => type.GetGenericTypeDefinition() == d.BaseType);
            return ret;
        }

        public override object Deserialize(pinkObject obj)
        {
            var typeNames = obj.type.Split(':');
            // Single throws when the first name is not in the table, and the type text needs at
            // least two colon-separated parts.
            var typ = _listDefinitions.Single((d) => d.Id == typeNames[0]).BaseType;
            var subTyp = Serializer.PinkMap.GetType(typeNames[1]);
            var listTyp = typ.MakeGenericType(subTyp);

            var fields = obj.field;
            var listGeneric = typeof(List<>);
            var listTypInst = listGeneric.MakeGenericType(subTyp);
            // Elements are gathered in a plain List<T> first because HashSet<T> does not implement
            // IList; each target type then takes the filled list in its constructor.
            var list = (IList)System.Activator.CreateInstance(listTypInst);
            if (fields != null)
            {
                foreach (var pObj in fields)
                {
                    var e = Serializer.DeserializeObject(pObj);
                    list.Add(e);
                }
            }

            return System.Activator.CreateInstance(listTyp, list);
        }

        public override pinkObject Serialize(string id, object obj)
        {
            IEnumerable enumerable = obj as IEnumerable;
            // Elements are written in enumeration order with a null id; for a HashSet that is
            // whatever order the set yields.
            var fields = enumerable.Cast<object>().Select(v => Serializer.SerializeValue(null, v)).ToArray();
            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                field = fields,
                type = BuildListTypeName(obj.GetType())
            };
        }

        private string BuildListTypeName(System.Type listType)
        {
            // A HashSet<string> gives HashSet:String, and a List<Foo> gives List: followed by
            // Foo's PinkMap name.
            var baseTypeName = _listDefinitions.Single((d) => d.BaseType == listType.GetGenericTypeDefinition()).Id;
            var genericArgs = listType.GetGenericArguments();
            foreach (var genericArg in genericArgs)
            {
                if (genericArg.IsPrimitive || genericArg == typeof(string))
                    baseTypeName += ':' + genericArg.Name;
                else
                    baseTypeName += ':' + Serializer.PinkMap.GetPinkType(genericArg).name;
            }

            return baseTypeName;
        }
    }
}
