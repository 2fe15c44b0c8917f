/*
 * Holds the list of section options and builds one validation view model per entry each time Model
 * is assigned. The list is valid only when every one of those wrappers is valid.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;

using Talrovel.Ui.Wpf;

public class HeizungsNetzabschnittViewModel : ViewModelWithModel
{
    private IEnumerable<NetzabschnittOptionenViewModel> _model;
    private List<HeizungsNetzabschnittValidationViewModel> _heizungsNetzabschnittOptionen;

    public IEnumerable<NetzabschnittOptionenViewModel> Model
    {
        get => _model;
        set
        {
            _model = value;
            // Rebuilds the wrappers before notifying, which discards the previous wrapper
            // instances.
            InitializeHelper();
            // An empty name refreshes all bindings. This covers HeizungsNetzabschnittOptionen,
            // because InitializeHelper sets its field directly and raises no notification of its
            // own.
            OnPropertyChanged(string.Empty);
        }
    }

    public List<HeizungsNetzabschnittValidationViewModel> HeizungsNetzabschnittOptionen
    {
        get => _heizungsNetzabschnittOptionen;
        set
        {
            _heizungsNetzabschnittOptionen = value;
            OnPropertyChanged(nameof(HeizungsNetzabschnittOptionen));
        }
    }

    private void InitializeHelper()
    {
        _heizungsNetzabschnittOptionen = new List<HeizungsNetzabschnittValidationViewModel>();

        foreach (var option in Model)
        {
            _heizungsNetzabschnittOptionen.Add(new HeizungsNetzabschnittValidationViewModel(option));
        }
    }

    public override bool IsValid
    {
        get
        {
            // An empty list has no invalid entries and therefore counts as valid.
            var invalidOptions = HeizungsNetzabschnittOptionen.Where(option => !option.IsValid).ToArray();
            return !invalidOptions.Any();
        }
    }
}
