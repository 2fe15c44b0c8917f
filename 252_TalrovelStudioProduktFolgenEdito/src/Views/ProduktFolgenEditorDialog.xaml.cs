/*
 * Code-behind of the editor dialog. The dialog view model is kept as the DataContext. The Loaded
 * handler marks the editor as loaded and initializes it. The Closing handler refuses to close
 * while a validation is still running.
 */
using System;
using Talrovel.Studio.ProduktFolgenEditor.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using MessageBox = System.Windows.MessageBox;

namespace Talrovel.Studio.ProduktFolgenEditor.Views
{
    /// <summary>
    /// Interaction logic for ProduktFolgenEditorDialog.xaml
    /// </summary>
    internal partial class ProduktFolgenEditorDialog : TalrovelDialog, IDisposable
    {
        public ProduktFolgenEditorDialogViewModel ViewModel
        {
            // Hard cast: if DataContext holds any other type, reading ViewModel throws.
            get => (ProduktFolgenEditorDialogViewModel)DataContext;
            set => DataContext = value;
        }

        public ProduktFolgenEditorDialog()
        {
            InitializeComponent();
        }

        public ProduktFolgenEditorDialog(ProduktFolgenEditorDialogViewModel produktFolgenEditorDialogViewModel, IMessageBox messageBox) : this()
        {
            ViewModel = produktFolgenEditorDialogViewModel;
        }

        public void Dispose()
        {
        }

        private void ProduktFolgenEditorDialog_OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded is set to true before Initialize runs, so Initialize already sees the editor
            // as loaded.
            ViewModel.ProduktFolgenEditorViewModel.Loaded = true;
            ViewModel.ProduktFolgenEditorViewModel.Initialize();
        }

        private void ProduktFolgenEditorDialog_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a value of true blocks closing; false or null lets the dialog close.
            if (ViewModel.ProduktFolgenEditorViewModel.IsValidationWorking == true)
            {
                MessageBox.Show("Bitte beenden Sie zuerst die Validierung.");
                // Cancelling the event keeps the dialog open after the message is shown.
                e.Cancel = true;
            }
        }
    }
}
