/*
 * Data source returning the components of one kind for the given DatanormLink keys.
 */
namespace Talrovel.Api.ComponentData;

public interface IComponentData
{
    Components.ComponentBase[] GetComponents(ComponentType componentType, Common.Domaintypes.DatanormLink[] datanormLinks);
}
