/*
 * Untyped view of a named value that also reports whether it was ever written.
 */
namespace Talrovel.Core.IronPersistence.Data
{
    public interface INamedProperty
    {
        string Name { get; }
        object Value { get; set; }
        bool IsSet { get; }
    }
}
