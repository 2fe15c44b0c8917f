/*
 * Read-only lookup of the prefix registered for a component symbol id.
 */
using Talrovel.Core.BauteilLibrary;


namespace Talrovel.Core.Hydraulic.Services
{
    public interface IReadonlyBauteilPrefixRepository
    {
        string TryGetPrefix(string symbolId);
    }
}
