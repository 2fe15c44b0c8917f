/*
 * Tab view model for usage profiles: it turns each Nutzung into a NutzungsTypViewModel and creates
 * new profiles with a type and a unique name.
 */
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using System;
using System.Linq;

namespace Talrovel.Raumbuch.UI.ViewModels.NutzungTab
{
    public class NutzungTabCtrlViewModel : RaumanforderungTabCtrlViewModel<Modell.Anforderungen.Nutzung>
    {
        public NutzungTabCtrlViewModel(RaumanforderungsRepository anforderungsRepository, Modell.GebäudeStruktur.Raumbuch raumbuch)
            : base(anforderungsRepository, raumbuch)
        {
        }
        
        protected override RaumanforderungViewModel CreateViewModel(Raumanforderung raumanforderung, Action<Object, String> onRaumanforderungPropertyChanged)
            => new NutzungsTypViewModel((Modell.Anforderungen.Nutzung)raumanforderung, onRaumanforderungPropertyChanged, CreateUniqueRaumanforderungName);

        /// <summary>
        /// A new profile takes the usage type of the last entry in the collection. If the
        /// collection is empty or that entry has no type, it uses the type looked up by the name of
        /// StandardNutzungsart.Büro, and it throws if neither exists. The name is requested from
        /// the pattern '&lt;type name&gt; {0}', starting at 1.
        /// </summary>
        protected override Raumanforderung CreateRaumanforderung()
        {
            var nutzungsart = (RaumanforderungsCollection.LastOrDefault() as NutzungsTypViewModel)?.SelectedNutzungsart
                              ?? Modell.Anforderungen.Nutzungsart.TryGetNutzungsart(StandardNutzungsart.Verwaltungsgebäude.ToString());
            if (nutzungsart is null)
                throw new InvalidOperationException();
            string defaultName = nutzungsart.Name;
            string name = CreateUniqueRaumanforderungName($"{defaultName} {{0}}", 1, defaultName);
            return new Modell.Anforderungen.Nutzung(name)
            {
                NutzungsartId = nutzungsart.NutzungsartId
            };
        }
    }
}
