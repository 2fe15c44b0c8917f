/*
 * Editor for a profile of additional withdrawals entered row by row in a table. The constructor
 * creates an empty profile and wires the add and delete commands to its Entnahmen collection. Ok
 * is enabled only when the profile is valid, has at least one row and every row passes its own
 * validation.
 */
using System.Linq;
using System.Windows.Input;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal class TabellarischerBedarfsprofilEditorViewModel : BedarfsprofilEditorViewModel
    {
        public TabellarischerBedarfsprofilEditorViewModel()
        {
            BedarfsprofilViewModel = new BedarfsprofilViewModel(new BedarfsprofilZusätzlicheEntnahmen());
            AddEntnahmeCommand = new DelegateCommand(AddEntnahme);
            // Delete can run only while a row is selected.
            DeleteEntnahmeCommand = new DelegateCommand(DeleteEntnahme, () => SelectedEntnahme != null);
        }

        public ICommand AddEntnahmeCommand { get; set; }

        /// <summary>
        /// Hides the inherited property with a public one that reads and writes the same base
        /// storage.
        /// </summary>
        public new BedarfsprofilViewModel BedarfsprofilViewModel
        {
            get => base.BedarfsprofilViewModel;
            set => base.BedarfsprofilViewModel = value;
        }

        public ICommand DeleteEntnahmeCommand { get; set; }

        public ZusätzlicheEntnahme SelectedEntnahme { get; set; }

        #region Overrides of BedarfsprofilEditorViewModel

        protected override bool CanOk()
        {
            if (!BedarfsprofilViewModel.PropertyValidator.ValidateAllProperties())
            {
                return false;
            }

            if (!BedarfsprofilViewModel.Entnahmen.Any())
            {
                return false;
            }

            // Each row is wrapped in a new EntnahmeViewModel only to run that row's validation.
            return BedarfsprofilViewModel.Entnahmen
                .All(entnahme => new EntnahmeViewModel(entnahme).PropertyValidator.ValidateAllProperties());
        }

        #endregion

        private void AddEntnahme()
        {
            // The cast relies on the profile being the BedarfsprofilZusätzlicheEntnahmen created
            // in the constructor; a new row gets the profile's default process.
            BedarfsprofilViewModel.Entnahmen.Add(new ZusätzlicheEntnahme
            {
                Vorgang = ((BedarfsprofilZusätzlicheEntnahmen) BedarfsprofilViewModel.Bedarfsprofil).GetVorgangDefault()
            });

            OnPropertyChanged(nameof(AddEntnahme));
        }

        private void DeleteEntnahme()
        {
            BedarfsprofilViewModel.Entnahmen.Remove(SelectedEntnahme);
        }
    }
}
