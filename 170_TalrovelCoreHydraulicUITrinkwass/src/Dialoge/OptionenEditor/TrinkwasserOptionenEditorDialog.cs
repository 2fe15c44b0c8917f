/*
 * Opens the shared settings editor with a drinking-water view model factory and this module's
 * styles, and passes on its refresh requests.
 */
using System;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    public class TrinkwasserOptionenEditorDialog : IOptionenEditorDialog
    {
        private readonly Func<TrinkwasserOptionenEditorViewModel> _viewModelFactory;

        public TrinkwasserOptionenEditorDialog(Func<TrinkwasserOptionenEditorViewModel> viewModelFactory)
        {
            _viewModelFactory = viewModelFactory;
        }

        public bool? ShowDialog(Common.ViewModels.Dialogs.Optionen.OptionsDialogPanel optionsDialogPanel)
        {
            // The editor is disposed as soon as the modal call returns.
            using var dialog = new OptionenEditorDialog(_viewModelFactory, optionsDialogPanel);
            // The styles come from this class's own assembly and are merged before the dialog is
            // shown, so they apply from the first render.
            var resDict = new ResourceDictionary { Source = new Uri($"pack://application:,,,/{GetType().Assembly.GetName().Name};component/TrinkwasserResources.xaml") };
            dialog.Resources.MergedDictionaries.Add(resDict);
            // Passes the editor's requests on to the handlers attached when this method is called.
            dialog.RefreshPropertyGrid += RefreshPropertyGrid;
            return dialog.ShowDialog();
        }

        public event EventHandler RefreshPropertyGrid;
    }
}
