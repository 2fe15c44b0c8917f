/*
 * Keeps a collection of system view models for a selection dialog together with the one currently
 * chosen, and exposes both as bindable properties. The constructor stores the collection and then
 * preselects its first item, so the dialog opens with a choice already made. Both setters raise a
 * change notification, which lets the view refresh whenever either value is replaced.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.ViewModels;
using Talrovel.Core.Isometric.Ui.ViewModels;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Beschriftung.UI.ViewModels
{
    public class AbwassersystemAuswahlViewModel : TalrovelDialogViewModel
    {
        private IEnumerable<AbwasserSystemViewModel> _availableAbwassersysteme;
        private AbwasserSystemViewModel _selectedAbwassersystem;

        public AbwassersystemAuswahlViewModel(IEnumerable<AbwasserSystemViewModel> abwassersysteme)
        {
            AvailableAbwassersysteme = abwassersysteme;
            // An empty collection leaves the selection null, and a null collection makes
            // FirstOrDefault throw.
            SelectedAbwassersystem = AvailableAbwassersysteme.FirstOrDefault();
        }
       
        public IEnumerable<AbwasserSystemViewModel> AvailableAbwassersysteme
        {
            get { return _availableAbwassersysteme; }
            set
            {
                _availableAbwassersysteme = value;
                // The literal must match the property name exactly, or bound controls will not
                // refresh after a rename.
                OnPropertyChanged("AvailableAbwassersysteme");
            }
        }

        public AbwasserSystemViewModel SelectedAbwassersystem
        {
            get { return _selectedAbwassersystem; }
            set
            {
                // Notifies even when the same item is assigned again.
                _selectedAbwassersystem = value;
                OnPropertyChanged("SelectedAbwassersystem");
            }
        }
    }
}
