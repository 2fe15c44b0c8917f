// Written from its callers (the option converters of this part and the drinking-water option panels and the consumer editor of 195).
using System;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    [Serializable]
    public class NutzungseinheitViewModel
    {
        public NutzungseinheitViewModel()
        {
        }

        public NutzungseinheitViewModel(string nutzungseinheitId)
        {
            NutzungseinheitId = nutzungseinheitId;
        }

        public string NutzungseinheitId { get; set; }

        public int MaxAnzahlVerbraucher { get; set; }

        public bool NonStandardVerbraucherBerücksichtigen { get; set; }
    }
}
