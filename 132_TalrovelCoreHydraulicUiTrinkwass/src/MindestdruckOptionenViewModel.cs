// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    /// <summary>
    ///     Optionen zur Ermittlung des Mindestdrucks
    /// </summary>
    [Serializable]
    public class MindestdruckOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public Druck MaximalerRuheDruck { get; set; }

        public bool MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln { get; set; }

        public Druck MindestVersorgungsDruck { get; set; }

        public Druck DruckverlustDurchTeilstreckenbauteile { get; set; }

        public Wasserhärte? Wasserhärte { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
