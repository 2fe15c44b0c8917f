/*
 * Source of components: returns those of one ComponentType that match the given DatanormLinks.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts.Components;

namespace Talrovel.Material.ComponentData.Contracts
{
    public interface IComponentData
    {
        ComponentBase[] GetComponents(ComponentType componentType, DatanormLink[] datanormLinks);
    }
}
