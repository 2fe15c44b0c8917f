/*
 * Binds the inherited linear characteristic-curve view model to Volumenstrom values, supplying
 * each value's base-unit number through GetGlobalValueInLh.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels;

public class VolumenstromReglerKennlinienViewModel : DruckverlustKennlinieFürEinstellbaresVentilLinearViewModel<Volumenstrom>
{
    protected override double GetGlobalValueInBasisUnit(Volumenstrom value) => value.GetGlobalValueInLh();
}
