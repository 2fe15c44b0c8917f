/*
 * Narrows another manufacturer repository to the manufacturers for which the license manager
 * returns a license. Filtering happens once, in the constructor, so later license changes are not
 * seen.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Implementation;

namespace Talrovel.Material.Articles.Licensing
{
    public class
        FilteredByLicenseManufacturerRepository : ManufacturerIdRepository
    {
        public FilteredByLicenseManufacturerRepository(
            IManufacturerIdRepository manufacturerRepository, ILicenseManager licenseManager)
            : base(FilterManufacturers(licenseManager, manufacturerRepository.GetManufacturerIds()))
        {
        }

        private static ManufacturerId[] FilterManufacturers(
            ILicenseManager licenseManager, IEnumerable<ManufacturerId> manufacturers)
        {
            // Any non-null license passes, even License.Empty with every feature off; only a null
            // result drops the manufacturer.
            return manufacturers.Where(m => licenseManager.TryGetLicense((string) m) != null).ToArray();
        }
    }
}
