// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class NutzungsartNachDinViewModel : NutzungsartViewModel
    {
        public double FaktorA { get; set; }

        public double ExponentB { get; set; }

        public double SubtrahentC { get; set; }
    }
}
