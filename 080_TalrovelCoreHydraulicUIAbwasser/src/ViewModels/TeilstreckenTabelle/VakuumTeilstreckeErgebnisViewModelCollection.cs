/*
 * Holds a fixed set of vacuum section view models for the section table. It is created by the
 * vacuum view model and by the Abwasser table factory.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

public class VakuumTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
{
    public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }

    public VakuumTeilstreckeErgebnisViewModelCollection(IEnumerable<VakuumTeilstreckeErgebnisViewModel> viewModels)
    {
        // Materialised once so that a lazy Select from the factory is not re-run, creating new
        // view models, on each enumeration.
        TeilstreckenViewModels = viewModels.ToArray();
    }
}
