/*
 * Shows dialogs and message boxes for view models, with an optional WPF owner window given at
 * construction. A FileDialogViewModel is mapped onto the Win32 open or save dialog, and the chosen
 * file is copied back. Other view models become the DataContext of a new DialogWindow. Most
 * methods run their work through a synchronous Invoke on the application dispatcher and return the
 * result captured in the closure. Message boxes come from the service locator and get the same
 * owner.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    using System;
    using System.Windows;
    using System.Windows.Interop;
    using Talrovel.Studio.Engine.ResolvedDialogs;
    using Talrovel.Studio.Engine.ResolvedDialogs.MessageBox;
    using Talrovel.Studio.Engine.ViewModels.StandardDialogs;
    using Talrovel.Studio.Engine.Views;
    using Talrovel.Studio.Engine.Views.StandardDialogs;
    using Microsoft.Practices.ServiceLocation;

    public class StudioDialogFactory
    {
        private readonly IntPtr _parentHWND;
        /// <summary>
        /// Null unless the Window constructor was used; dialogs are then shown without an owner.
        /// </summary>
        private readonly System.Windows.Window _owner;

        public StudioDialogFactory() { }

        public StudioDialogFactory(IntPtr parentHWND)
        {
            this._parentHWND = parentHWND;
        }

        public StudioDialogFactory(System.Windows.Window owner)
        {
            this._owner = owner;
        }

        public void CloseWindow(object window)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The two type checks are not exclusive, so an object matching both first gets
                // CloseDialog on its view model and then Close.
                if (window is DialogWindow)
                {
                    DialogWindow chiWindow = window as DialogWindow;
                    chiWindow.DialogViewModel.CloseDialog();
                }

                if (window is System.Windows.Window)
                {
                    System.Windows.Window originWindow = window as System.Windows.Window;
                    originWindow.Close();
                }
            }));
        }


        /// <summary>
        /// Set the owner of the given dialog to the same window. that were assigned by this factory.
        /// </summary>
        /// <param name="dialog">Dialog to whome the owner of will set to the same that were assigned with this factory.</param>
        public void SetDialogParent(IOwnerSetable dialog)
        {
            // The factory's owner is passed as it is, null included.
            dialog.SetOwner(this._owner);
        }


        public bool? ShowDialog(FileDialogViewModel viewModel)
        {
            OpenFileDialogViewModel openViewModel = viewModel as OpenFileDialogViewModel;
            Microsoft.Win32.FileDialog dialog;

            // Any view model that is not an OpenFileDialogViewModel becomes a save dialog, and
            // only that branch applies CheckFileExists and CheckPathExists.
            if (openViewModel != null)
            {
                dialog = new Microsoft.Win32.OpenFileDialog { Multiselect = openViewModel.MultiSelect };
            }
            else
            {
                dialog = new Microsoft.Win32.SaveFileDialog { CheckFileExists = viewModel.CheckFileExists, CheckPathExists = viewModel.CheckPathExists };
            }

            dialog.Title = viewModel.Title;
            dialog.Filter = viewModel.Filter;
            dialog.DefaultExt = viewModel.DefaultExt;
            dialog.FileName = viewModel.FileName;
            dialog.InitialDirectory = viewModel.InitialDirectory;
            dialog.FilterIndex = viewModel.FilterIndex;

            // Unlike the other dialogs, this one runs on the calling thread rather than through
            // the dispatcher.
            bool? result = this._owner != null ? dialog.ShowDialog(this._owner) : dialog.ShowDialog();

            // Only a true result writes back; false or null leaves the view model's FileName and
            // FilterIndex as they were.
            if (result == true)
            {
                viewModel.FileName = dialog.FileName;
                viewModel.FilterIndex = dialog.FilterIndex;

                if (openViewModel != null)
                {
                    openViewModel.FileNames = dialog.FileNames;
                }
            }

            return result;
        }

        public bool? ShowDialog(PropertyDialogViewModel viewModel)
        {
            bool? result = null;
            // Invoke blocks until the modal window closes, so result is assigned before it is
            // returned.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                DialogWindow window = new DialogWindow { Owner = this._owner, DataContext = viewModel };
                result = window.ShowDialog();
            }));
            return result;
        }

        public bool? ShowDialog(DialogViewModel viewModel)
        {
            bool? result = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                DialogWindow window = new DialogWindow { Owner = this._owner, DataContext = viewModel };
                result = window.ShowDialog();
            }));
            return result;
        }

        public StudioMessageBoxResult ShowMessageBox(
            string messageBoxText,
            string caption = "Hinweis",
            StudioMessageBoxButton button = StudioMessageBoxButton.Ok,
            StudioMessageBoxImage icon = StudioMessageBoxImage.None,
            StudioMessageBoxResult defaultResult = StudioMessageBoxResult.OK)
        {
            // Starts as defaultResult and is overwritten by the box's answer once Invoke returns.
            StudioMessageBoxResult result = defaultResult;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // Passing null makes the owner fall back to the factory's own window.
                result = this.ResolveDialogAndSetParent<StudioMessageBox>(null).Show(
                    messageBoxText,
                    caption,
                    button,
                    icon,
                    defaultResult);
            }));

            return result;
        }

        public object ShowWindow(DialogViewModel viewModel)
        {
            object result = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                DialogWindow window = new DialogWindow { Owner = this._owner, DataContext = viewModel };
                // Show returns at once, so the window itself is handed back as an object that can
                // be passed to CloseWindow later.
                window.Show();
                result = window;
            }));
            return result;
        }

        private T ResolveDialogAndSetParent<T>(Window owner = null)
          where T : Talrovel.Studio.Engine.ResolvedDialogs.IOwnerSetable
        {
            T dialog = ServiceLocator.Current.GetInstance<T>();
            // An explicit owner takes precedence; otherwise the factory's owner is used, which may
            // be null.
            dialog.SetOwner(owner ?? this._owner);
            return dialog;
        }
    }
}
