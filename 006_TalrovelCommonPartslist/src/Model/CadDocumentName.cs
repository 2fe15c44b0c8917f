/*
 * Wraps a document name so that equality and hash code follow the wrapped string. Equals also
 * accepts a bare string and compares it with Value.
 */
namespace Talrovel.Common.Partslist.Model
{
    public class CadDocumentName
    {
        public CadDocumentName(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override bool Equals(object obj)
        {
            return obj is CadDocumentName other ? Value.Equals(other.Value) : Value.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
