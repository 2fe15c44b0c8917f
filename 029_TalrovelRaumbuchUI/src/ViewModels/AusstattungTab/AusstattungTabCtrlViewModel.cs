/*
 * Tab view model for room equipment: it wraps each RaumAusstattung in a RaumAusstattungViewModel
 * and creates new entries.
 */
using System;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.ViewModels.AusstattungTab
{
    public class AusstattungTabCtrlViewModel : RaumanforderungTabCtrlViewModel<RaumAusstattung>
    {
        public AusstattungTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository, Modell.GebäudeStruktur.Raumbuch raumbuch)
            : base(anforderungsRepository, raumbuch)
        {}

        protected override RaumanforderungViewModel CreateViewModel(Raumanforderung raumanforderung, Action<Object, String> onRaumanforderungPropertyChanged)
            => new RaumAusstattungViewModel((RaumAusstattung)raumanforderung, onRaumanforderungPropertyChanged);

        /// <summary>
        /// New entries are named from the pattern 'Ausstattung {0}' starting at 1, with null as the
        /// default name, whereas the other tabs pass one.
        /// </summary>
        protected override Raumanforderung CreateRaumanforderung()
        {
            var name = CreateUniqueRaumanforderungName("Ausstattung {0}", 1, null);
            return new RaumAusstattung(name);
        }
    }
}
