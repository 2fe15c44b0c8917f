/*
 * Splits the first dash-separated segment of a license code into LicenseId (three characters) and
 * VersionId (the next three).
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace Talrovel.VersionSelector.Licenses
{
    public class LicenseInfo
    {
        public string LicenseCode { get; }
 

        public LicenseInfo(string licenseCode)
        {
            LicenseCode = licenseCode;
        }

     


        public string VersionName
        {
            get
            {
                // Integer division by 10: VersionId "123" gives 12, returned as "12"; "215" gives
                // 21, returned as "2021". A non-numeric VersionId, or a segment shorter than six
                // characters, throws.
                var versionNumber = int.Parse(VersionId )/10;
                if (versionNumber < 20)
                    return versionNumber.ToString();
                return $"20{versionNumber}";
             }
        }


  

        public string LicenseId => new string(LicenseCode.Split('-')[0].Take(3).ToArray());
        public string VersionId => LicenseCode.Split('-')[0].Substring(3,3);
        
    }
}
