/*
 * Builds the section table for pressure drainage networks. A call to TryCreateViewModelCollection
 * returns null unless the case is the design case (BetriebsFall.None), at least one pressure
 * drainage section is present and the options delegate succeeds. The Abwasser table factory makes
 * the opposite section check, so for the design case at most one of the two accepts a given set.
 * Afterwards, CreateTeilstreckenBauteileViewModel picks the parts view model for each row: with
 * pressure loss for pressure drainage sections, without it for the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

/// <summary>
/// Takes care of creational logic for viewmodels and related objects for both hydraulic kernels
/// </summary>
public class DruckentwässerungsTeilstreckeErgebnisViewModelCollectionFactory : ITeilstreckeErgebnisViewModelCollectionFactory
{
    /// <summary>
    /// Passed to every row view model, which forwards it to its base class.
    /// </summary>
    private readonly DruckentwässerungsTeilstreckenBauteilViewModelFactory _bauteilViewModelFactory;

    public DruckentwässerungsTeilstreckeErgebnisViewModelCollectionFactory(DruckentwässerungsTeilstreckenBauteilViewModelFactory bauteilViewModelFactory)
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
        if (betriebsFall != BetriebsFall.None)
        {
            return null;
        }

        // Reuses the input when it is already an array, so the two later OfType passes do not
        // enumerate a lazy source twice.
        var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
        // A set without any pressure drainage section is left to another factory by returning
        // null.
        if (!teilstreckenArray.OfType<DruckentwässerungsTeilstrecke>().Any())
        {
            return null;
        }

        AbwasserTeilstreckenOptionen options;
        try
        {
            // Both a failed cast of the dependencies and an unset delegate throw here, and the
            // catch below turns either into null.
            options = ((AbwasserTeilstreckenTabellenDependencies)(object)dependencies).TeilstreckenOptionsFactory();
        }
        catch (Exception)
        {
            return null;
        }

        var viewModelFactory = _bauteilViewModelFactory;

        // Only the pressure drainage sections of a mixed set are built as pressure drainage view
        // models; the constructor's cast takes no other section.
        return new DruckentwässerungsTeilstreckeErgebnisViewModelCollection(teilstreckenArray.OfType<DruckentwässerungsTeilstrecke>().Select(ts => new DruckentwässerungsTeilstreckeErgebnisViewModel(ts, viewModelFactory, options)));
    }


    /// <summary>
    /// Called per row view model after the collection exists.
    /// </summary>
    public TeilstreckenBauteileViewModel CreateTeilstreckenBauteileViewModel(Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle.TeilstreckeErgebnisViewModel viewModel)
    {
        if (viewModel.Teilstrecke is DruckentwässerungsTeilstrecke)
        {
            // Pressure drainage rows get pressure loss columns, fed through GetDruckverlustDaten
            // for whatever operating case the parts view model asks about.
            return new TeilstreckenBauteileMitDruckverlustViewModel(viewModel as HydraulikTeilstreckeErgebnisViewModel, GetDruckverlustDaten);
        }

        return new TeilstreckenBauteileOhneDruckverlustViewModel(viewModel as HydraulikTeilstreckeErgebnisViewModel);
    }

    /// <summary>
    /// Reads the actual pressure drainage data from the given operating case, not only from the
    /// design case.
    /// </summary>
    private DruckentwässerungsIstDaten GetDruckverlustDaten(ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
        return betriebsfall.GetDruckentwässerungsIstDaten();
    }
}
