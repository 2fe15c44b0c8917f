/*
 * Immutable condition of an accessory rule, holding a field name and its list of values as passed.
 */
namespace Talrovel.Material.Articles.Model.Accessories
{
    public class AccessoryCondition
    {
        public string FieldName { get; }
        public string[] Values { get; }


        public AccessoryCondition(string fieldName, string[] values)
        {
            FieldName = fieldName;
            Values = values;
        }
    }
}
