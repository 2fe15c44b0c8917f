// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class MaterialOptionen : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public bool MassenermittlungSanitäreEinrichtungsgegenstände { get; set; }

        public Länge UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls { get; set; }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
