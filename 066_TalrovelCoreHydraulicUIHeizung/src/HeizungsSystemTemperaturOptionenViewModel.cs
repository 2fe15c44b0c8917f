/*
 * Holds two independent sets of flow and return temperatures, one for heating and one for cooling,
 * each created empty with the object. OnDeserialize does nothing, so loaded values stay exactly as
 * saved.
 */
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
 
    [System.Serializable]
    public class HeizungsSystemTemperaturOptionenViewModel
        : ServiceRuleOptions, IDeserializable

    {
        /// <summary>
        /// The setter raises no notification when the whole set is replaced. Only changes inside
        /// the set notify.
        /// </summary>
        public SystemTemperaturOptionenViewModel Heizung { get; set; } = new SystemTemperaturOptionenViewModel();

        public SystemTemperaturOptionenViewModel Kälte { get; set; } = new SystemTemperaturOptionenViewModel();

        public void OnDeserialize()
        {
            //not needed, but complies with interface
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
