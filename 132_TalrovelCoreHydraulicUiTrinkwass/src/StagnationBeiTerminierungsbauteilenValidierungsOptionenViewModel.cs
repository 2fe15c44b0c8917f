// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    /// <summary>
    /// Stores the settings for the stagnation check at terminating components as a serializable
    /// options object; every member is a plain auto-property, so values are kept exactly as set,
    /// with no range checks.
    /// </summary>
    [Serializable]
    public class StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public int LängeZuDurchmesserVerhältnis { get; set; }

        /// <summary>
        /// The stagnation and discharge limits are TimeSpan values, so each carries its own unit.
        /// </summary>
        public TimeSpan MaxStagnationszeit { get; set; }

        public TimeSpan MaxAusstoßzeit { get; set; }

        public Temperatur MaxPwcTemperatur { get; set; }

        public AusstoßzeitBerechnungsArt AusstoßzeitBerechnungsArt { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
