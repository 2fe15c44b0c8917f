/*
 * Scores a license by how many of its feature flags are on; a higher score means more flags are
 * set.
 */
using System.Linq;

namespace Talrovel.Material.Articles.Licensing
{
    public static class Ranking
    {
        public static int GetLicenseRank(License license)
        {
            // Each true entry adds one, so a license showing only product images and accessories
            // ranks 2.
            var rank = new[]
                {
                    license.ProductImagesVisible,
                    license.AccessoriesVisible,
                    license.DocumentLinksVisible,
                    license.SparePartsVisible,
                    license.SparePartsVisible,
                    license.StandardsCertification,
                    license.SuccessorsVisible,
                    license.TechnicalDataVisible,
                }
                .Count(b => b);

            return rank;
        }
    }
}
