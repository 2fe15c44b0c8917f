/*
 * Looks up manufacturers: all of them as an array, one by ManufacturerId, or the path of a logo
 * file.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Material.Model
{
    public interface IManufacturerRepository
    {
        ManufacturerData[] GetManufacturers();

        string TryGetLogoFilePath(ManufacturerId manufacturerId, string logoPath);

        ManufacturerData TryGetManufacturer(ManufacturerId manufacturerId);
    }
}
