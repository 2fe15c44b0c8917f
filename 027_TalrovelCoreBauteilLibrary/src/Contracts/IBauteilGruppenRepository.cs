using System.Collections.Generic;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    /// <summary>
    /// The component groups of each trade (key: the trade), from the library's "&lt;trade&gt;-Bauteile.groups" files.
    /// </summary>
    public interface IBauteilGruppenRepository
    {
        IDictionary<string, IBauteilGruppe[]> GewerksBauteilGruppen { get; }
    }
}
