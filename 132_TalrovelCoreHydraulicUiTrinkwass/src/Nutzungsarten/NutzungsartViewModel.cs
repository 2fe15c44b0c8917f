// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    /// <summary>
    /// Eine Nutzungsart im Optionen-Editor. Die Spitzenvolumenstrom-Formel ist die der Optionen.
    /// </summary>
    [Serializable]
    public abstract class NutzungsartViewModel
    {
        public string NutzungsartId { get; set; }

        public bool IsStandardNutzungsart { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom)
        {
            return TrinkwasserOptionenViewModelToOptionenConverter.Convert(this).BerechneSpitzenVolumenstrom(summenVolumenstrom);
        }

        public override string ToString() => Name;
    }
}
