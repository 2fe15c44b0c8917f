using System.Collections.Generic;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface IComponentRepository
    {
        IEnumerable<IComponent> Components { get; }
    }
}
