/*
 * Options for the open-connections check, whose media to check are fixed as Kaltwasser and
 * Warmwasser.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung.Regeln
{
    [System.Serializable]
    public class OpenConnectionsValidationOptions : ServiceRuleOptions
    {
        /// <summary>
        /// The property has no setter and yields the same two media on every enumeration.
        /// </summary>
        public IEnumerable<Medium> ZuPrüfendeMedien
        {
            get
            {
                yield return Medium.Kaltwasser;
                yield return Medium.Warmwasser;
            }
        }

    }
}
