/*
 * Holds a fixed set of manufacturer ids, either taken as given or derived from manufacturer data.
 */
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Implementation
{
    public class ManufacturerIdRepository : IManufacturerIdRepository
    {
        private readonly ManufacturerId[] _manufacturerIds;

        public ManufacturerIdRepository(ManufacturerId[] manufacturerIds)
        {
            _manufacturerIds = manufacturerIds;
        }

        public ManufacturerIdRepository(ManufacturerData[] manufacturersAssortments)
        {
            // Removes duplicate ids before wrapping: data for A, A and B yields two ids, A and B.
            _manufacturerIds = manufacturersAssortments.Select(m => m.ManufacturerId).Distinct().Select(id => new ManufacturerId(id)).ToArray();
        }
        /// <inheritdoc />
        public ManufacturerId[] GetManufacturerIds()
        {
            // Returns the stored array itself, not a copy.
            return _manufacturerIds;
        }
    }
}
