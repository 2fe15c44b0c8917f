/*
 * Adds a setter to the read-only lookup that assigns an active produktfolge id to a symbol id.
 */
namespace Talrovel.Core.Produktfolgen.Contracts
{
    public interface IAktiveProduktfolgenRepository : IReadOnlyAktiveProduktfolgenRepository
    {
        void SetAktiveProduktFolge(string symbolId, string produktfolgeId);
    }
}
