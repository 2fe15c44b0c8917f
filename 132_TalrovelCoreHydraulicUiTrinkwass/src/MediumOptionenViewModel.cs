// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class MediumOptionenViewModel
    {
        public Medium Medium { get; set; }

        public List<TeilstreckenTypDimensionierungOptionenModel> Options { get; set; } = new List<TeilstreckenTypDimensionierungOptionenModel>();
    }
}
