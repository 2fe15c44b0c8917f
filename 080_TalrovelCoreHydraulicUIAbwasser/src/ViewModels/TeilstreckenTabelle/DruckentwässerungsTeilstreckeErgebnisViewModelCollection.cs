/*
 * Holds a fixed set of pressure drainage section view models for the section table. The sequence
 * is materialised once at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

public class DruckentwässerungsTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
{
    public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }

    public DruckentwässerungsTeilstreckeErgebnisViewModelCollection(IEnumerable<DruckentwässerungsTeilstreckeErgebnisViewModel> viewModels)
    {
        // The factory passes a lazy Select, and without ToArray each enumeration would construct
        // new view models.
        TeilstreckenViewModels = viewModels.ToArray();
    }
}
