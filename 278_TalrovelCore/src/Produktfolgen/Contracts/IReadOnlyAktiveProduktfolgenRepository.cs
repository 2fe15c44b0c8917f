/*
 * Read-only lookup that returns the active produktfolge id for a given symbol id.
 */
namespace Talrovel.Core.Produktfolgen.Contracts
{
    public interface IReadOnlyAktiveProduktfolgenRepository
    {
        string GetAktiveProduktFolgeId(string symbolId);
    }
}
