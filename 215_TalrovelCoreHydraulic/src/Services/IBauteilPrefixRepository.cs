/*
 * Writable extension of the prefix lookup that sets a prefix per symbol id.
 */
using Talrovel.Core.BauteilLibrary;


namespace Talrovel.Core.Hydraulic.Services
{
    public interface IBauteilPrefixRepository:IReadonlyBauteilPrefixRepository
    {
        void SetPrefix(string symbolId, string prefix);
    }
}
