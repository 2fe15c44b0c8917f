/*
 * Writes an IDictionary as a pinkObject whose fields hold every key, tagged Key, followed by every
 * value, tagged Value. Its type holds the key and value type names joined by a colon. Reading
 * rebuilds a Dictionary<,> of those types and pairs the i-th Key field with the i-th Value field.
 * Each key and value goes through Serializer.SerializeValue and DeserializeObject, so nested items
 * are written by the owning list serializer.
 */
using Talrovel.Common.PinkPersistence.XML;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.PinkPersistence.ObjectSerializer
{
    #region Using Directives

    #endregion

    internal class DictionarySerializer : ObjectSerializerBase
    {
        public override string SerializerId => "Dictionary";

        public DictionarySerializer(PinkObjectListSerializer serializer) : base(serializer)
        {
        }

        public override bool CanSerialize(object obj)
            => obj is IDictionary;

        public override object Deserialize(pinkObject obj)
        {
            var typeNames = obj.type.Split(':');
            var gdictTyp = typeof(Dictionary<,>);
            // Without exactly two names the result is Dictionary<object,object>. For example, a
            // non-generic dictionary writes an empty type name, which splits into one part.
            var typKey = typeNames.Length == 2 ? Serializer.PinkMap.GetType(typeNames[0]) : typeof(object);
            var typValue = typeNames.Length == 2 ? Serializer.PinkMap.GetType(typeNames[1]) : typeof(object);

            var dictTyp = gdictTyp.MakeGenericType(typKey, typValue);
            var dict = (IDictionary)System.Activator.CreateInstance(dictTyp);
            var fields = obj.field;
            if (fields != null)
            {
                var keyList = fields.Where((i) => i.id == "Key").ToArray();
                var valueList = fields.Where((i) => i.id == "Value").ToArray();

                // Pairing is by position, so there must be at least as many Value fields as Key
                // fields.
                for (var i = 0; i < keyList.Length; i++)
                {
                    try
                    {
                        var key = Serializer.DeserializeObject(keyList[i]);
                        var value = Serializer.DeserializeObject(valueList[i]);
                        dict.Add(key, value);
                    }
                    catch (KeyNotFoundException ex)
                    {
                        // A KeyNotFoundException while reading either side is offered to the
                        // handler together with the value field. If the handler takes it, that
                        // pair is skipped; otherwise the exception is rethrown.
                        if (!Serializer.PinkObjectExceptionHandler.HandlesException(ex, valueList[i]))
                        {
                            throw;
                        }
                    }
                }
            }

            return dict;
        }

        public override pinkObject Serialize(string id, object obj)
        {
            var dict = obj as IDictionary;

            var fields = new List<pinkObject>();

            // The Keys and Values of an IDictionary enumerate in matching order, which lets
            // Deserialize pair them by position.
            fields.AddRange(dict.Keys.Cast<object>().Select(v => Serializer.SerializeValue("Key", v)));

            fields.AddRange(dict.Values.Cast<object>().Select(v => Serializer.SerializeValue("Value", v)));
            return new pinkObject()
            {
                id = id,
                serializer = SerializerId,
                field = fields.ToArray(),
                type = BuildDictionaryTypeName(obj.GetType())
            };
        }

        private string BuildDictionaryTypeName(System.Type dictionaryType)
        {
            var names = new List<string>();
            var genericArgs = dictionaryType.GetGenericArguments();
            foreach (var genericArg in genericArgs)
            {
                // Primitives and string use their CLR name and other types their PinkMap name, so
                // a Dictionary<string, int> becomes String:Int32.
                if (genericArg.IsPrimitive || genericArg == typeof(string))
                    names.Add(genericArg.Name);
                else
                    names.Add(Serializer.PinkMap.GetPinkType(genericArg).name);
            }

            return string.Join(":", names);
        }
    }
}
