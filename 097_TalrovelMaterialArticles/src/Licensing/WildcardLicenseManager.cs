/*
 * Grants every manufacturer a fresh license with all features on, so license filtering keeps every
 * manufacturer.
 */
namespace Talrovel.Material.Articles.Licensing
{
    public class WildcardLicenseManager : ILicenseManager
    {
        public License TryGetLicense(string manufacturerId)
        {
            return new License(true, true, true, true, true, true, true);
        }
    }
}
