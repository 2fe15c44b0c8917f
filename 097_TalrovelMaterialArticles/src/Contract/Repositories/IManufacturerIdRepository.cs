/*
 * Returns manufacturer ids as an array of ManufacturerId values, which are lower-cased by
 * construction.
 */
using System.Diagnostics.CodeAnalysis;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface IManufacturerIdRepository
    {
        ManufacturerId[] GetManufacturerIds();
    }
}
