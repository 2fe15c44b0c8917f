/*
 * Looks up licenses by manufacturer id in a given dictionary and returns null for unknown ids,
 * which the license filter treats as unlicensed.
 */
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Licensing
{
    public class InMemoryLicenseManager : ILicenseManager
    {
        private readonly IReadOnlyDictionary<string, License> _licenseDictionary;

        public InMemoryLicenseManager(IReadOnlyDictionary<string, License> licenseDictionary)
        {
            _licenseDictionary = licenseDictionary;
        }

        public License TryGetLicense(string manufacturerId)
        {
            return _licenseDictionary.TryGetValue(manufacturerId, out var license) ? license : null;
        }
    }
}
