/*
 * Holds the heating result rows as an ITeilstreckeErgebnisViewModelCollection. The constructor
 * copies the input into an array once, so the source is enumerated a single time and later changes
 * to it are not seen.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle
{
    public class HeizungsTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
    {
        public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }

        public HeizungsTeilstreckeErgebnisViewModelCollection(IEnumerable<HeizungsTeilstreckeErgebnisViewModel> viewModels)
        {
            TeilstreckenViewModels = viewModels.ToArray();
        }
    }
}
