// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class ApparateGeschwindigkeit
    {
        public ApparateTyp ApparateTyp { get; set; }

        public StrömungsGeschwindigkeit MaximaleGeschwindigkeit { get; set; }
    }
}
