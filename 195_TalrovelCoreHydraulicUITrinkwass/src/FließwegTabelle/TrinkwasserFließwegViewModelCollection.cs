/*
 * Holds an already built sequence of drinking-water path view models and exposes it through the
 * shared collection interface as the common base type.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
#nullable enable


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    public class TrinkwasserFließwegViewModelCollection : IFließwegViewModelCollection
    {
        public IEnumerable<TeilstreckenFolgeViewModel> FließwegViewModels { get; }

        /// <summary>
        /// The sequence is kept as passed, so a lazy sequence is evaluated again each time
        /// FließwegViewModels is enumerated.
        /// </summary>
        public TrinkwasserFließwegViewModelCollection(IEnumerable<TrinkwasserTeilstreckenFolgeViewModel> viewModels)
        {
            FließwegViewModels = viewModels;
        }
    }
}
