// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class LineareNutzungsartViewModel : NutzungsartViewModel
    {
        public Verhältnis GleichzeitigkeitsFaktor { get; set; }

        public Volumenstrom MinimumVolumenstrom { get; set; }
    }
}
