using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    /// <summary>
    /// A named group of components of one trade, as listed in its groups file.
    /// </summary>
    public interface IBauteilGruppe
    {
        string Name { get; }

        IEnumerable<ComponentId> BauteilIds { get; }
    }
}
