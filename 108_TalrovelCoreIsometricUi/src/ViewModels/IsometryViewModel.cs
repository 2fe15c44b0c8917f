/*
 * Holds the isometry dialog's state and raises change notifications so bound controls refresh.
 * WithAbwasserSysteme builds a new view model for another list of systems. It carries over the
 * direction, section lengths and transition-block flag, and keeps the selection if that system is
 * still listed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Isometric.Ui.ViewModels;

public class IsometryViewModel : TalrovelDialogViewModel
{
    private IEnumerable<AbwasserSystemViewModel> _availableAbwassersysteme;
    private AbwasserSystemViewModel _selectedAbwassersystem;
    private bool _insertTransitionBlock;

    public IsometryViewModel(IEnumerable<AbwasserSystemViewModel> abwassersysteme)
    {
        AvailableAbwassersysteme = abwassersysteme;
        SectionLengths = new IsometrySectionLengths();
    }

    public IEnumerable<AbwasserSystemViewModel> AvailableAbwassersysteme
    {
        get => _availableAbwassersysteme;
        set
        {
            _availableAbwassersysteme = value;
            // Assigning a list always resets the selection to its first item, or to null when the
            // list is empty or null; the constructor relies on this for the initial selection.
            SelectedAbwassersystem = _availableAbwassersysteme?.FirstOrDefault();
            OnPropertyChanged(nameof(AvailableAbwassersysteme));
        }
    }

    public AbwasserSystemViewModel SelectedAbwassersystem
    {
        get => _selectedAbwassersystem;
        set
        {
            _selectedAbwassersystem = value;
            OnPropertyChanged(nameof(SelectedAbwassersystem));
        }
    }

    public bool InsertTransitionBlock
    {
        get => _insertTransitionBlock;
        set
        {
            if (value == _insertTransitionBlock)
                return;

            _insertTransitionBlock = value;
            OnPropertyChanged(nameof(InsertTransitionBlock));
        }
    }

    public IsoViewingDirection IsoDirection { get; set; }

    public IsometrySectionLengths SectionLengths { get; private set; }

    public IsometryViewModel WithAbwasserSysteme(List<AbwasserSystemViewModel> abwasserSysteme)
    {
        var result = new IsometryViewModel(abwasserSysteme)
        {
            IsoDirection = IsoDirection,
            SectionLengths = SectionLengths,
            InsertTransitionBlock = InsertTransitionBlock
        };

        // The class has no Equals override, so Contains compares references and only the very same
        // instance keeps the selection; otherwise the first item chosen by the constructor stays
        // selected.
        if (abwasserSysteme.Contains(SelectedAbwassersystem))
            result.SelectedAbwassersystem = SelectedAbwassersystem;

        return result;
    }
}
