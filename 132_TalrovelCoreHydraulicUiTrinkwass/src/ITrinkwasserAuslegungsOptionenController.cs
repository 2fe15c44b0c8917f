/*
 * Narrows the generic options controller to the TrinkwasserErfassungOptions and
 * ImTrinkwasserOptionen pair, and adds read access to the current ImTrinkwasserOptionen.
 */
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    public interface ITrinkwasserAuslegungsOptionenController
    : IAuslegungsOptionenController<TrinkwasserErfassungOptions, ImTrinkwasserOptionen>
    {
        ImTrinkwasserOptionen TrinkwasserOptionen { get; }
    }
}
