/*
 * Shows the section options of one medium as a filtered view over the parent panel's shared
 * options model. OptionenCollection wraps each matching entry in a new editor view model on every
 * read. IsBerechnungNachDin reads and writes this medium's flag in a dictionary on the same shared
 * model. Both depend on the parent having assigned TeilstreckenOptionenViewModel, and Update makes
 * bindings re-read them once the parent has loaded or reset that model.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Hydraulic.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

public class AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel : ViewModelWithModel
{
    private readonly AbwasserOptionenPanelViewModel _parentViewModel;

    public Medium Medium { get; }

    public IEnumerable<AbwasserTeilstreckeOptionenViewModel> OptionenCollection
    {
        get
        {
            // With no shared model, the null-conditional chain yields null and the ?? returns an
            // empty sequence. Each read builds new wrappers, so a bound list gets fresh objects
            // rather than the ones from the previous read.
            return _parentViewModel.TeilstreckenOptionenViewModel?.OptionenCollection
                .Where(o => o.TeilstreckenTyp.Medium == Medium)
                .Select(o => new AbwasserTeilstreckeOptionenViewModel(o))
                ?? Enumerable.Empty<AbwasserTeilstreckeOptionenViewModel>();
        }
    }

    public bool IsBerechnungNachDin
    {
        get
        {
            // Reads as false when there is no shared model, when the medium has no entry in the
            // dictionary, or when the stored flag is false.
            return _parentViewModel.TeilstreckenOptionenViewModel is not null
                && _parentViewModel.TeilstreckenOptionenViewModel.MediumNachDinBerechnen.TryGetValue(Medium, out bool value)
                && value;
        }
        set
        {
            // Without a shared model the value is dropped, and the getter keeps returning false.
            if (_parentViewModel.TeilstreckenOptionenViewModel is not null)
            {
                _parentViewModel.TeilstreckenOptionenViewModel.MediumNachDinBerechnen[Medium] = value;
            }
        }
    }

    /// <summary>
    /// This column and the fill ratio column below are offered only for media that are not pressure
    /// drainage media.
    /// </summary>
    public bool IstGefälleSpalteSinnvoll => !Medium.IstDruckentwässerungsMedium();
    public bool IstFüllungsGradSpalteSinnvoll => !Medium.IstDruckentwässerungsMedium();

    public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium medium, AbwasserOptionenPanelViewModel parentViewModel)
    {
        Medium = medium;
        _parentViewModel = parentViewModel;
    }

    public void CreateDefaultValues()
    {
        // The parent does the work and is handed this instance.
        _parentViewModel.CreateDefaultValues(this);
    }

    public void Update()
    {
        // An empty property name signals that any property may have changed, so OptionenCollection
        // and IsBerechnungNachDin are both re-read.
        OnPropertyChanged(string.Empty);
    }
}
