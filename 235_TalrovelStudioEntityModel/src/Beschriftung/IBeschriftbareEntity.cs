/*
 * Marks an entity that exposes a BeschriftungsProvider for its labels.
 */
namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public interface IBeschriftbareEntity
    {
        BeschriftungsProvider Beschriftung { get;
        }
    }
}
