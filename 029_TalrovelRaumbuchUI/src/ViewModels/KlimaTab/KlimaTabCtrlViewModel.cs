/*
 * Tab view model for climate requirements: it wraps each KlimaAnforderung in a
 * KlimaAnforderungViewModel and creates new entries.
 */
using System;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.ViewModels.KlimaTab
{
    public class KlimaTabCtrlViewModel : RaumanforderungTabCtrlViewModel<KlimaAnforderung>
    {
        public KlimaTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository, Modell.GebäudeStruktur.Raumbuch raumbuch)
            : base(anforderungsRepository, raumbuch)
        {}

        protected override RaumanforderungViewModel CreateViewModel(Raumanforderung raumanforderung, Action<Object, String> onRaumanforderungPropertyChanged)
            => new KlimaAnforderungViewModel((KlimaAnforderung)raumanforderung, onRaumanforderungPropertyChanged, CreateUniqueRaumanforderungName);
        
        /// <summary>
        /// A new entry is named with the default for a heated and cooled room with design
        /// temperatures 20 and 24, made unique with the pattern '&lt;default&gt; {0}' starting at
        /// 1. The KlimaAnforderung itself is built from the name alone.
        /// </summary>
        protected override Raumanforderung CreateRaumanforderung()
        {
            string defaultName = KlimaAnforderung.ComputeDefaultName(
                istBeheizt: true,
                heizungAuslegungstemperatur: 20d,
                istGekühlt: true,
                kühlungAuslegungstemperatur: 24d);
            string name = CreateUniqueRaumanforderungName($"{defaultName} {{0}}", 1, defaultName);
            return new KlimaAnforderung(name);
        }
    }
}
