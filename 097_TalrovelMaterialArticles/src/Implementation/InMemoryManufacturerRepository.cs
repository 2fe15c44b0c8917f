/*
 * Serves the array given at construction, returning that same instance on every call, so changes
 * to its elements are seen by later calls.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Implementation
{
    public class InMemoryManufacturerRepository : IManufacturerRepository
    {
        private readonly Manufacturer[] _manufacturers;

        public InMemoryManufacturerRepository(Manufacturer[] manufacturers)
        {
            _manufacturers = manufacturers;
        }

        public Manufacturer[] GetManufacturers()
        {
            return _manufacturers;
        }
    }
}
