// Written from its callers (170's NutzungseinheitenEditorDialog and TrinkwasserBauteilEigenschaftenDependencies).
using System;
using System.Collections.Generic;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten
{
    /// <summary>
    /// Edits the document's usage units on a working copy; a new unit comes from the new-unit
    /// dialog, and confirming writes the units back, reports the changed options and refreshes
    /// the property grids of all components, since any consumer may belong to an edited unit.
    /// </summary>
    public class NutzungseinheitenEditorViewModel : ObservableRepositoryEditorViewModel<NutzungseinheitViewModel>
    {
        /// <summary>
        /// Invoked on each new command, so every dialog is shown through a freshly created viewer.
        /// </summary>
        private readonly Func<IDialogViewer<NeueNutzungseinheitDialogViewModel>> _neueNutzungseinheitDialogFactory;
        /// <summary>
        /// Only read when saving. A null function or result gives an empty component list.
        /// </summary>
        private readonly Func<IEnumerable<IRohrnetzBauteil>> _getAlleBauteileFunc;
        private readonly Action _onHydraulikOptionenChanged;
        private readonly BauteilePropertyGridEditedEventHandler _bauteilePropertyGridEditedEventHandler;

        public NutzungseinheitenEditorViewModel(
            ICollection<NutzungseinheitViewModel> nutzungseinheiten,
            Func<IDialogViewer<NeueNutzungseinheitDialogViewModel>> neueNutzungseinheitDialogFactory,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            Action onHydraulikOptionenChanged,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
            : base(nutzungseinheiten, new CanDeleteNutzungseinheitFilter(), new CanRenameNutzungseinheitFilter())
        {
            _neueNutzungseinheitDialogFactory = neueNutzungseinheitDialogFactory;
            _getAlleBauteileFunc = getAlleBauteileFunc;
            _onHydraulikOptionenChanged = onHydraulikOptionenChanged;
            _bauteilePropertyGridEditedEventHandler = bauteilePropertyGridEditedEventHandler;
            // New units are only created through the new-unit dialog below.
            NewCommand = new DelegateCommand(HandleNewCommand);
        }

        private void HandleNewCommand()
        {
            var viewModel = new NeueNutzungseinheitDialogViewModel();
            // The dialog gets the current working copy, including units added earlier in this
            // session.
            viewModel.InitProperties(Items);
            // A cancelled dialog returns here and leaves the list and the selection unchanged.
            if (!_neueNutzungseinheitDialogFactory().ShowDialog(viewModel))
            {
                return;
            }

            // This may return null, in which case the selection stays where it was.
            var neueNutzungseinheit = viewModel.TryAddNeueNutzungsEinheit();
            if (neueNutzungseinheit != null)
            {
                SelectedItem = neueNutzungseinheit;
            }
        }

        protected override void SaveChanges()
        {
            // Writes the units back first, so the options listeners and the property grids see the
            // edited units when they are notified below.
            base.SaveChanges();
            _onHydraulikOptionenChanged?.Invoke();
            _bauteilePropertyGridEditedEventHandler?.Invoke(this,
                new BauteilePropertyGridEditedEventArgs("Nutzungseinheit", _getAlleBauteileFunc?.Invoke() ?? new IRohrnetzBauteil[0], true));
        }
    }
}
