/*
 * Converts arrays to pink objects and back: Serialize stores the element type's pink name and one
 * unnamed field per element, and Deserialize maps that name back to a type through the PinkMap and
 * rebuilds the elements in field order. Both rely on the owning PinkObjectListSerializer.
 */
namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    using System;
    using System.Collections;
    using System.Linq;
    using Talrovel.Common.PinkPersistence.Helper;
    using Talrovel.Common.PinkPersistence.XML;

    internal class ArraySerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Array";

        public ArraySerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }
        
        public override bool CanSerialize(object obj)
        {
            // Calls GetType on obj, so a null obj throws instead of returning false.
            return obj.GetType().IsArray;
        }

        public override object Deserialize(pinkObject obj)
        {
            var fields = obj.field;
            var elementType = this.Serializer.PinkMap.GetType(obj.type);
            var listType = typeof(System.Collections.Generic.List<>).MakeGenericType(elementType);
            IList result = (IList)Activator.CreateInstance(listType);
            
            if (fields != null)
            {
                foreach (var field in fields)
                {
                    if (!string.IsNullOrEmpty(field.reference))
                    {
                        // A referenced element is taken from DeserializedObjects by its parsed
                        // index instead of being read again; a non-numeric reference makes
                        // int.Parse throw.
                        result.Add(this.Serializer.DeserializedObjects[int.Parse(field.reference)]);
                    }
                    else
                    {
                        var newType = this.Serializer.PinkMap.GetType(field.type).AssemblyQualifiedName;
                        result.Add(this.Serializer.DeserializeObject(field));
                    }
                }
            }

            return result.ConvertToArray(elementType);
        }

        public override pinkObject Serialize(string id, object obj)
        {
            var array = (Array)obj;
            // Example: for int[] with Int32 absent from the map, GetPinkType yields the name
            // Int32, which GetType resolves on reading as System.Int32.
            var pinkType = this.Serializer.PinkMap.GetPinkType(obj.GetType().GetElementType());
            var result = new pinkObject
            {
                id = id,
                serializer = this.SerializerId,
                type = pinkType.name,
                field = array.Cast<object>().Select(arrayValue => this.Serializer.SerializeValue(null, arrayValue)).ToArray()
            };

            return result;
        }
    }
}
