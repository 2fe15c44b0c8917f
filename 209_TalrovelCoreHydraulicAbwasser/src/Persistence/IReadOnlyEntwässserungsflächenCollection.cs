using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    /// <summary>
    /// Read-only view of the roof areas and open areas; its roof areas are what the report reads as the roof-area
    /// repository.
    /// </summary>
    public interface IReadOnlyEntwässserungsflächenCollection : IReadableDachflächenRepository
    {
        IReadOnlyCollection<Dachfläche> Dachflächen { get; }
        IReadOnlyCollection<Freifläche> Freiflächen { get; }
        /// <summary>
        /// Both area kinds together, as the common base type.
        /// </summary>
        IEnumerable<Entwässerungsfläche> Entwässerungsflächen { get; }
    }
}
