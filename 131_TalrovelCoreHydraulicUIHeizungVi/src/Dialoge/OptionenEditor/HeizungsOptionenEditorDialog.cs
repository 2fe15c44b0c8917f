/*
 * Opens the heating options editor as a modal dialog. Each ShowDialog call builds a new
 * OptionenEditorDialog from the stored view-model factory and the requested panel, merges
 * HeizungsResources.xaml from this assembly into its resources, and passes the dialog's
 * RefreshPropertyGrid event on to this class's subscribers.
 */
using System;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    public class HeizungsOptionenEditorDialog: IOptionenEditorDialog
    {
        private readonly Func<HeizungsOptionenEditorViewModel> _viewModelFactory;

        public HeizungsOptionenEditorDialog(Func<HeizungsOptionenEditorViewModel> viewModelFactory)
        {
            _viewModelFactory = viewModelFactory;
        }

        public event EventHandler RefreshPropertyGrid;

        public bool? ShowDialog(OptionsDialogPanel optionsDialogPanel)
        {
            var dialog = new OptionenEditorDialog(_viewModelFactory, optionsDialogPanel);
            // The pack URI is built from the assembly's full name, so HeizungsResources.xaml must
            // be compiled into the same assembly as this class.
            var resourceDictionary =
                new ResourceDictionary { Source = new Uri("pack://application:,,,/" + GetType().Assembly.FullName + ";component/HeizungsResources.xaml") };
            dialog.Resources.MergedDictionaries.Add(resourceDictionary);
            // This adds the handlers subscribed at this moment; handlers added to
            // RefreshPropertyGrid after this line do not reach the open dialog.
            dialog.RefreshPropertyGrid += RefreshPropertyGrid;
            return dialog.ShowDialog();
        }
    }
}
