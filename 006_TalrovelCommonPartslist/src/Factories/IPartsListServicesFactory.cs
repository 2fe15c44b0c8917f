/*
 * Factory that creates a project parts-list generator around a given article lookup handler.
 */
using Talrovel.Common.Partslist.Services;

namespace Talrovel.Common.Partslist.Factories
{
    public interface IPartsListServicesFactory
    {
        IProjektStücklistenGenerator CreateProjektStücklistenGenerator(TryGetArticleHandler tryGetArticleHandler);
    }
}
