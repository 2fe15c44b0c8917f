/*
 * Hosts the parts-list editor control in a window and passes through to it. Init hands the data
 * object to the control and wires the view model's close action, so the other members that reach
 * through ViewModel must be called after Init. Minimizing this window also minimizes the
 * application's main window. Closing the window disposes the editor control, which disposes its
 * view model.
 */
using Talrovel.Common.UiServices.Progress;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Partslist.UI.Views;

namespace Talrovel.Core.Partslist.UI.Views
{
    /// <summary>
    /// Interaction logic for MaterialEditorDialog.xaml
    /// </summary>
    public partial class MaterialEditorDialog : TalrovelWindow
    {
        public MaterialEditorDialog()
        {
            InitializeComponent();
            StateChanged += Window_StateChanged;
        }

        /// <summary>
        /// Follows only the minimized state: restoring or maximizing this window leaves the main
        /// window as it is. Nothing is done when there is no main window.
        /// </summary>
        private static void Window_StateChanged(object sender, EventArgs e)
        {
            if (sender is Window window
             && window.WindowState == WindowState.Minimized
             && Application.Current.MainWindow is not null)
            {
                Application.Current.MainWindow.WindowState = WindowState.Minimized;
            }
        }

        public void Init(IDisposable data)
        {
            ProjektStücklisteEditorCtrl.Init(data);
            // ViewModel comes from the DataContext just set by Init, so this line must follow it.
            // The view model can then close this window itself.
            ProjektStücklisteEditorCtrl.ViewModel.CloseAction = () => Close();
        }

        /// <summary>
        /// Disposing the editor control disposes its view model, so the view model must not be used
        /// after the window closes.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ProjektStücklisteEditorCtrl.Dispose();
        }

        public ContentPresenter ContentPresenter => ProjektStücklisteEditorCtrl.TabbedCadSelectionControl.TabItemContent;

        public ProjektStücklisteEditorControl ProjektStücklisteEditorControl => ProjektStücklisteEditorCtrl;

        public void SetProgressVisualizer(IProgressVisualizer progressVisualizer)
        {
            // Reaches through ViewModel, so this needs Init to have been called first.
            ProjektStücklisteEditorCtrl.ViewModel.ProgressVisualizer = progressVisualizer;
        }

        public bool InvokePrintMaterial => ProjektStücklisteEditorCtrl.ViewModel.InvokePrintMaterial;
    }
}
