using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Produktfolgen.Contracts
{
    public interface IProduktfolgeProvider
    {
        /// <summary>
        /// Wenn null, dann Fehler -> Modell sollte nicht geöffnet werden
        /// </summary>
        Produktfolge TryGetProduktfolge(DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId, string bauteilSymbolId);
    }
}
