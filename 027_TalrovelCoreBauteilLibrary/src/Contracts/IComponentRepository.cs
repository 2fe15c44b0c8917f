using System.Collections.Generic;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface IComponentRepository
    {
        IEnumerable<IComponent> Components { get; }

        /// <summary>
        /// The component with this id; throws if there is none.
        /// </summary>
        IComponent GetComponent(Model.ComponentId componentId);

        /// <summary>
        /// The component with this id, or null if there is none.
        /// </summary>
        IComponent TryGetComponent(Model.ComponentId componentId);
    }
}
