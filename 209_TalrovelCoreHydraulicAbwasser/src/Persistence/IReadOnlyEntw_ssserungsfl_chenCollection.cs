using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    /// <summary>
    /// Read-only view of the roof areas and open areas.
    /// </summary>
    public interface IReadOnlyEntwässserungsflächenCollection
    {
        IReadOnlyCollection<Dachfläche> Dachflächen { get; }
        IReadOnlyCollection<Freifläche> Freiflächen { get; }
        /// <summary>
        /// Both area kinds together, as the common base type.
        /// </summary>
        IEnumerable<Entwässerungsfläche> Entwässerungsflächen { get; }
    }
}
