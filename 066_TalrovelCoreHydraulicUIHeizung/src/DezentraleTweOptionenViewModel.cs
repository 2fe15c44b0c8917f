/*
 * Holds the settings for decentralized hot water: a concurrency rule, kept as its identifier text,
 * and four water temperatures. The constructor seeds every value from the shared heating defaults.
 * Only the identifier raises a change notification; the temperature properties store values
 * without notifying bound views.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [System.Serializable]
    public class DezentraleTweOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        string _gleichzeitigkeitId;
        Temperatur _pwcEintrittsTemperatur;

        /// <summary>
        /// HeizungsOptionenViewModel.SelektierteGleichzeitigkeit passes this text to the rule
        /// repository to get the concurrency rule.
        /// </summary>
        public string GleichzeitigkeitId
        {
            get { return _gleichzeitigkeitId; }
            set
            {
                _gleichzeitigkeitId = value;
                OnPropertyChanged(nameof(GleichzeitigkeitId));
            }
        }

        public DezentraleTweOptionenViewModel()
        {
            // ToString gives the enum member's name, so the identifier is that name as text, not a
            // number.
            GleichzeitigkeitId = StandardGleichzeitigkeiten.Vdi2072.ToString();
            PwcEintrittsTemperatur = HeizungsOptionenDefaults.PwcEintrittsTemperatur;
            DezentralePwhTemperaturOhneZirkulation = HeizungsOptionenDefaults.DezentralePwhTemperaturOhneZirkulation;
            DezentralePwhTemperaturMitZirkulation = HeizungsOptionenDefaults.DezentralePwhTemperaturMitZirkulation;
            PwhTemperaturFürTrinkwasserErwärmer = HeizungsOptionenDefaults.PwhTemperaturFürTrinkwasserErwärmer;
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
            //not needed, but complies with interface
        }

        /// <summary>
        /// The setter only writes the backing field, so a change raises no PropertyChanged.
        /// </summary>
        public Temperatur PwcEintrittsTemperatur
        {
            get { return _pwcEintrittsTemperatur; }
            set { _pwcEintrittsTemperatur = value; }
        }

        public Temperatur DezentralePwhTemperaturOhneZirkulation { get; set; }

        public Temperatur DezentralePwhTemperaturMitZirkulation { get; set; }

        public Temperatur PwhTemperaturFürTrinkwasserErwärmer { get; set; }
    }
}
