/*
 * Declares a lookup of manufacturer data keyed by both a manufacturer id and an assortment id.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface IMultipleAssortmentsManufacturerRepository
    {
        ManufacturerData TryGetManufacturerData(ManufacturerId manufacturerId, AssortmentId assortmentId);
    }

}
