using System;
using System.Media;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Services.MessageLogger;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Common.WPF.Services
{
    /// <summary>
    /// The UI services of the Studio's main window: sounds, the wait cursor, data-templated dialogs,
    /// the message log and the status bar, as the main window's container hands them in.
    /// </summary>
    public class UiServices : IUiServices
    {
        public UiServices(IStatusBar statusbar)
        {
            Statusbar = statusbar;
        }

        [OptionalDependency]
        public IMessageLoggerService MessageLog { get; set; }

        public IStatusBar Statusbar { get; }

        public void PlayWarningSound()
        {
            SystemSounds.Exclamation.Play();
        }

        public void PlayErrorSound()
        {
            SystemSounds.Hand.Play();
        }

        /// <summary>
        /// Shows the wait cursor until the returned object is disposed; the cursor shown before comes back then.
        /// </summary>
        public IDisposable CreateWaitCursor()
        {
            return new WaitCursor();
        }

        /// <summary>
        /// Shows the view model modally in a window that presents it through its data template.
        /// </summary>
        public bool? ShowDialog(DialogViewModel viewModel)
        {
            var window = new Window
            {
                Title = viewModel.Title,
                Content = viewModel,
                DataContext = viewModel,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow
            };
            var result = window.ShowDialog();
            return viewModel.DialogResult ?? result;
        }

        private sealed class WaitCursor : IDisposable
        {
            private readonly Cursor _previousCursor = Mouse.OverrideCursor;

            public WaitCursor()
            {
                Mouse.OverrideCursor = Cursors.Wait;
            }

            public void Dispose()
            {
                Mouse.OverrideCursor = _previousCursor;
            }
        }
    }
}
