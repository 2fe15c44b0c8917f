/*
 * Added: the index of a fixture's connection in its symbol data (written from its callers): the
 * symbol catalogue lists the cold connection (K) before the warm one (W).
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum SymbolConnectionType
    {
        Pwc,
        Pwh
    }
}
