// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class HydrantOptionenViewModel
    {
        public int AnzahlGrößteVerbraucher { get; set; }

        public Druck MaxRuheDruck { get; set; }

        public Druck MaxFließDruck { get; set; }
    }
}
