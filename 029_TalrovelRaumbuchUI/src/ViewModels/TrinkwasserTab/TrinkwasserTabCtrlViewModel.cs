/*
 * Drinking-water tab of the requirement editor. The shared tab base does the list handling and
 * calls back into this class twice: to wrap a stored requirement in its matching edit view model,
 * and to create a new drinking-water requirement with a unique name.
 */
using System;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.ViewModels.TrinkwasserTab
{
    public class TrinkwasserTabCtrlViewModel : RaumanforderungTabCtrlViewModel<TrinkwasserAnforderung>
    {
        public TrinkwasserTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository, Modell.GebäudeStruktur.Raumbuch raumbuch) 
            : base(anforderungsRepository, raumbuch)
        {
        }

        /// <summary>
        /// The cast expects a TrinkwasserAnforderung, the type CreateRaumanforderung produces for
        /// this tab.
        /// </summary>
        protected override RaumanforderungViewModel CreateViewModel(Raumanforderung raumanforderung, 
            Action<object, string> onRaumanforderungPropertyChanged)
        {
            return new TrinkwasserAnforderungViewModel((TrinkwasserAnforderung) raumanforderung, onRaumanforderungPropertyChanged);
        }

        protected override Raumanforderung CreateRaumanforderung()
        {
            // The pattern with its {0} placeholder is handed to the base class, which builds the
            // unique name from it.
            var name = CreateUniqueRaumanforderungName("Anforderung TW {0}");
            return new TrinkwasserAnforderung(name);
        }

    }
}
