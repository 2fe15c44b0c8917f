/*
 * Read-only access to the roof surfaces; DachflächenRepository exposes its internal list through
 * it.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    public interface IReadableDachflächenRepository
    {
        IReadOnlyCollection<Dachfläche> Dachflächen { get; }
    }
}
