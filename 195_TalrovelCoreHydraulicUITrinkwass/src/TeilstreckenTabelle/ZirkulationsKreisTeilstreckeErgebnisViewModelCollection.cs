/*
 * Wraps circulation-section result view models as the table's collection, keeping them under the
 * base view model type.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;

public class ZirkulationsKreisTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
{
    public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }

    public ZirkulationsKreisTeilstreckeErgebnisViewModelCollection(IEnumerable<ZirkulationsKreisTeilstreckeErgebnisViewModel> viewModels)
    {
        // The input is copied to an array, so it is enumerated only once.
        TeilstreckenViewModels = viewModels.ToArray();
    }
}
