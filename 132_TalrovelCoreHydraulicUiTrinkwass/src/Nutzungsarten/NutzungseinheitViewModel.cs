// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class NutzungseinheitViewModel
    {
        public string NutzungseinheitId { get; set; }

        public int MaxAnzahlVerbraucher { get; set; }

        public bool NonStandardVerbraucherBerücksichtigen { get; set; }
    }
}
