// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class TeilstreckenTypDimensionierungOptionenModel
    {
        public TeilstreckenTyp TeilstreckenTyp { get; set; }

        public StrömungsGeschwindigkeit MaxFließgeschwindigkeit { get; set; }

        public string TeilstreckenTypName => TeilstreckenTyp.GetDescription();
    }
}
