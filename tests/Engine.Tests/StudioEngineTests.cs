using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Licensing;
using Talrovel.Studio.Engine.Services.Licensing;
using Xunit;

namespace Engine.Tests
{
    public class StudioEngineTests
    {
        [Fact]
        public void Ohne_Lizenz_verweigert_der_Lizenzdienst_Studio_und_Sperre()
        {
            // No licence file and no installations on this machine: nothing is licensed.
            var licenseService = new LicenseService();

            Assert.Null(licenseService.CurrentLicense);
            Assert.Equal(LicenseType.Unbestimmt, licenseService.GetStudioLicenseType());
            Assert.Empty(licenseService.AvailableAssortmentIds);
            Assert.Throws<LicenseException>(() => licenseService.LockLicense());
        }
    }
}
