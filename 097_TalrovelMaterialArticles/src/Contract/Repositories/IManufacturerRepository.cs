/*
 * Source of the complete manufacturer list, returned as an array.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface IManufacturerRepository
    {
        Manufacturer[] GetManufacturers();
    }
}
