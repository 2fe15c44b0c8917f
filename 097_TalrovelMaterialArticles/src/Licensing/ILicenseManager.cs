/*
 * Returns a License for a manufacturer id given as a plain string.
 */
namespace Talrovel.Material.Articles.Licensing
{
    public interface ILicenseManager
    {
        License TryGetLicense(string manufacturerId);
    }
}
