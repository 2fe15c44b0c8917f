/*
 * Shows the hydraulic options editor as a modal dialog owned by the main window. ShowDialog gets a
 * fresh view model from the injected factory, loads it and binds it as DataContext. It can
 * preselect a panel, and after a close with a true result it raises RefreshPropertyGrid. Dispose
 * releases the view model the last ShowDialog created.
 */
using System;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    public partial class OptionenEditorDialog : TalrovelDialog, IDisposable
    {
        private readonly Func<HydraulikOptionenEditorViewModel> _viewModelFactory;
        private readonly OptionsDialogPanel _optionsDialogPanel;
        private HydraulikOptionenEditorViewModel _viewModel;

        public HydraulikOptionenEditorViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                DataContext = _viewModel;
            }
        }

        public OptionenEditorDialog()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs and Owner is set
        /// before the factory and panel are stored.
        /// </summary>
        public OptionenEditorDialog(Func<HydraulikOptionenEditorViewModel> viewModelFactory, OptionsDialogPanel optionsDialogPanel)
            : this()
        {
            _viewModelFactory = viewModelFactory;
            _optionsDialogPanel = optionsDialogPanel;
        }
        
        public override bool? ShowDialog()
        {
            // Each call creates and loads a new view model, which must be set before SelectPanel
            // because SelectPanel reads ViewModel.TreeItems.
            ViewModel = LoadViewModelAsync();

            if (_optionsDialogPanel != OptionsDialogPanel.Undefined) SelectPanel(_optionsDialogPanel);
     
            // The base result is ignored and DialogResult is read afterwards, so a close without a
            // result returns null and raises no event.
            base.ShowDialog();

            if (DialogResult.GetValueOrDefault()) RefreshPropertyGrid?.Invoke(this, EventArgs.Empty);

            return DialogResult;
        }

        public event EventHandler RefreshPropertyGrid;

        /// <summary>
        /// Selects the first tree item whose panel view model declares the requested panel,
        /// skipping items of other types; with no match the current selection stays.
        /// </summary>
        public void SelectPanel(OptionsDialogPanel optionsDialogPanel)
        {
            foreach (var treeViewEditorPanelViewModel in ViewModel.TreeItems)
            {
                if (treeViewEditorPanelViewModel.PanelViewModel is IHydraulikOptionenEditorPanelViewModel panelVm && panelVm.OptionsDialogPanel == optionsDialogPanel)
                {
                    ViewModel.SelectedTreeItem = treeViewEditorPanelViewModel;
                    return;
                }
            }
        }

        private HydraulikOptionenEditorViewModel LoadViewModelAsync()
        {
            var viewModel = _viewModelFactory();

            viewModel.LoadModel();

            return viewModel;
        }

        public void Dispose()
        {
            // Nulling the field makes a second Dispose call do nothing.
            if (_viewModel != null)
            {
                _viewModel.Dispose();
                _viewModel = null;
            }
        }
    }
}
