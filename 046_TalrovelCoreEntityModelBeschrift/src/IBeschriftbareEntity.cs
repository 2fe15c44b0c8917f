/*
 * Marks entities that expose a label provider with their labelling state.
 */
namespace Talrovel.Core.EntityModel.Beschriftung
{
    public interface IBeschriftbareEntity
    {
        BeschriftungsProvider Beschriftung { get; }
    }
}
