using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

/// <summary>
/// Takes care of creational logic for viewmodels and related objects for both hydraulic kernels
/// </summary>
public class AbwasserTeilstreckeErgebnisViewModelCollectionFactory : ITeilstreckeErgebnisViewModelCollectionFactory
{
    private readonly AbwasserTeilstreckenBauteilViewModelFactory _bauteilViewModelFactory;

    public AbwasserTeilstreckeErgebnisViewModelCollectionFactory(AbwasserTeilstreckenBauteilViewModelFactory bauteilViewModelFactory)
    {
        _bauteilViewModelFactory = bauteilViewModelFactory;
    }

    /// <summary>
    /// Erzeugt eine Collection von TeilstreckenErgebnis ViewModels, sofern der BetriebsFall es zulässt
    /// </summary>
    public ITeilstreckeErgebnisViewModelCollection? TryCreateViewModelCollection(
        IEnumerable<Teilstrecke>                          teilstrecken,
        BetriebsFall                                      betriebsFall,
        Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle.TeilstreckenTabellenDependencies dependencies)
    {
        // Result tables are built only for the design case (209's design writes its results under
        // BetriebsFall.None); any other operating case yields null so the caller can fall back to another factory.
        if (betriebsFall != BetriebsFall.None)
        {
            return null;
        }

        var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
        // Pressure drainage sections belong to the pressure factory; leaving them out here keeps
        // the two factories from both claiming the same set.
        if (teilstreckenArray.OfType<DruckentwässerungsTeilstrecke>().Any())
        {
            return null;
        }

        AbwasserTeilstreckenOptionen options;
        try
        {
            // A missing or throwing options factory, or dependencies of another type, is treated
            // as "cannot build" and returns null instead of surfacing the exception.
            options = ((AbwasserTeilstreckenTabellenDependencies)(object)dependencies).TeilstreckenOptionsFactory();
        }
        catch (Exception)
        {
            return null;
        }

        var vakuumTeilstrecken = teilstreckenArray.OfType<VakuumTeilstrecke>().ToArray();
        // One vacuum section is enough to render the whole set as vacuum rows; every section, not
        // only the vacuum ones, is then cast to AbwasserTeilstrecke.
        if (vakuumTeilstrecken.Any())
        {
            return new VakuumTeilstreckeErgebnisViewModelCollection(teilstreckenArray.Select(ts => new VakuumTeilstreckeErgebnisViewModel((AbwasserTeilstrecke)ts, _bauteilViewModelFactory)));
        }

        var viewModelFactory = _bauteilViewModelFactory;

        // Each section is cast to AbwasserTeilstrecke, so a section of any other type throws when
        // the collection materialises the sequence.
        return new AbwasserTeilstreckeErgebnisViewModelCollection(teilstreckenArray.Select(ts => new AbwasserTeilstreckeErgebnisViewModel((AbwasserTeilstrecke)ts, viewModelFactory, options)));
    }


    public TeilstreckenBauteileViewModel CreateTeilstreckenBauteileViewModel(Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle.TeilstreckeErgebnisViewModel viewModel)
    {
        return new TeilstreckenBauteileOhneDruckverlustViewModel(viewModel);
    }
}
