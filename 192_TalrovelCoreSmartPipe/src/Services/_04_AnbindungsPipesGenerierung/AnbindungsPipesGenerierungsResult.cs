using System.Collections.Generic;
using Talrovel.Core.SmartPipe.Model;

namespace Talrovel.Core.SmartPipe.Services._04_AnbindungsPipesGenerierung;

public class AnbindungsPipesGenerierungsResult
{
    public AnbindungsPipesGenerierungsResult(IReadOnlyCollection<SpResultPipe> generatedPipes, IReadOnlyCollection<SpAnbindePosition> stockwerksAnbindePositionen, IReadOnlyCollection<SpMessage> messages)
    {
        GeneratedPipes = generatedPipes;
        Messages = messages;
        StockwerksAnbindePositionen = stockwerksAnbindePositionen;
    }

    /// <summary>
    /// Die generierten SpResultPipe Objekte.
    /// </summary>
    public IReadOnlyCollection<SpResultPipe> GeneratedPipes { get; }
    
    /// <summary>
    /// Die Anbindepositionen, die mit Leitungen zu der matching pipe angebunden wurden.
    /// </summary>
    public IReadOnlyCollection<SpAnbindePosition> StockwerksAnbindePositionen { get; }
    
    /// <summary>
    /// Die Meldungen, die während der Generierung der Anbindungsleitungen entstanden sind.
    /// </summary>
    public IReadOnlyCollection<SpMessage> Messages { get; }
}
