/*
 * Builds and shows the window in the constructor, on the thread that creates it. ProgressChanged
 * and Dispose go through that window's Dispatcher, so a worker thread can report progress and
 * close the window. Cancelling only sets a flag, and the work learns of it through Cancel on its
 * next report.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Talrovel.Common.Services.Contracts.Progress;

namespace Talrovel.Common.UiServices.ProgressDlg
{
    /// <summary>
    /// A progress window shown from construction until disposed: the title, the latest state message, a bar and a
    /// cancel button. Each ProgressChanged shows the update and, once the user has cancelled, sets its Cancel.
    /// </summary>
    public class Progress : IDisposable
    {
        private readonly Window _window;
        private readonly TextBlock _stateMessage = new TextBlock { Margin = new Thickness(0, 0, 0, 6) };
        private readonly ProgressBar _progressBar = new ProgressBar { Height = 16, IsIndeterminate = true };
        /// <summary>
        /// Never reset once set, so every later ProgressChanged sets Cancel again.
        /// </summary>
        private bool _isCanceled;

        public Progress(string title, Window owner = null)
        {
            var cancelButton = new Button { Content = "Abbrechen", HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0), MinWidth = 80 };
            // Disabling the button blocks a second click; the window stays open until Dispose.
            cancelButton.Click += (sender, e) =>
            {
                _isCanceled = true;
                cancelButton.IsEnabled = false;
            };

            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(_stateMessage);
            panel.Children.Add(_progressBar);
            panel.Children.Add(cancelButton);

            _window = new Window
            {
                Title = title,
                Content = panel,
                Width = 400,
                SizeToContent = SizeToContent.Height,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
                Owner = owner
            };
            _window.Show();
        }

        public void ProgressChanged(ProgressEventArgs e)
        {
            // Invoke waits until the controls are updated, so the update is done before the cancel
            // flag is checked.
            _window.Dispatcher.Invoke(DispatcherPriority.Input, (Action)(() =>
            {
                // A null message keeps the previous text, so a report can move the bar alone.
                if (e.StateMessage != null)
                {
                    _stateMessage.Text = e.StateMessage;
                }

                // A Total of zero or less shows a running bar with no value. Otherwise Current is
                // clamped into 0..Total: with Total 10, a Current of 15 shows 10 and a Current of
                // -3 shows 0.
                _progressBar.IsIndeterminate = e.Total <= 0;
                _progressBar.Maximum = Math.Max(e.Total, 0);
                _progressBar.Value = Math.Min(Math.Max(e.Current, 0), _progressBar.Maximum);
            }));

            if (_isCanceled)
            {
                e.Cancel = true;
            }
        }

        public void Dispose()
        {
            _window.Dispatcher.Invoke((Action)_window.Close);
        }
    }
}
