/*
 * Shows a borderless, draggable window with a title, a list of nested progress steps or a busy
 * bar, and a cancel button. A worker calls SetProgress with each update. The step chain is
 * flattened into a list and handed to the UI thread synchronously. The cancel button only sets
 * IsCanceled, and the button's bound text and enabled state follow it through PropertyChanged.
 * Cancellation takes effect on the next SetProgress call, which throws ProgressAbortException
 * after the display is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using Talrovel.Common.Utilities.Progress;


namespace Talrovel.Common.UI.Progress
{
    /// <summary>
    /// Interaction logic for the progress dialog.
    /// </summary>
    internal partial class ProgressDialog : INotifyPropertyChanged
    {
        bool _isCanceled;
        bool _canCancel;
        public bool IsCanceled
        {
            get { return _isCanceled; }
            // Unchanged values are ignored to avoid redundant notifications. The two dependent
            // properties are announced too because the button binds to them. Nothing here resets
            // the flag once it is set.
            private set
            {
                if (value == _isCanceled)
                    return;

                _isCanceled = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CancelButtonContent));
                OnPropertyChanged(nameof(IsCancelButtonEnabled));
            }
        }


        public ProgressDialog()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            Close();
        }

        #region Set Progress

        public void SetProgress(ProgressEventArgs args)
        {
            var progresses = new List<ProgressEventArgs>();
            // Walks from the root down the SubProgress chain, so a root with one child gives two
            // rows; null args give an empty list.
            for (var prog = args?.Root; prog != null; prog = prog.SubProgress)
                progresses.Add(prog);

            _canCancel = args?.CanCancel == true;

            // Invoke blocks the caller until the list and busy bar are updated, so the abort check
            // below runs only after the latest step is on screen.
            ProgressList.Dispatcher.Invoke(DispatcherPriority.Input, (Action)(() =>
            {
                ProgressList.ItemsSource = progresses;
                OnPropertyChanged(nameof(IsCancelButtonEnabled));
                // With no steps, the indeterminate bar is shown instead.
                IndeterminateProgress.Visibility = progresses.Any() ? Visibility.Collapsed : Visibility.Visible;
            }));

            if (_isCanceled)
                throw new ProgressAbortException();
        }

        public bool IsCancelButtonEnabled
        {
            get { return _canCancel && !IsCanceled; }
        }

        #endregion

        #region Show Dialog

        public void Show(string title)
        {
            // Setting Owner on the helper makes the process's main window the owner, which
            // CenterOwner uses for placement.
            var interop = new WindowInteropHelper(this) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            TitleLabel.Content = title;
            Show();
        }

        #endregion

        #region Window Event Handlers

        private void ProgressDialog_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left-button press starts a drag, since DragMove needs the left button held
            // down.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            IsCanceled = true;
        }

        #endregion

        #region Cancel Button Text

        public string CancelButtonContent => IsCanceled ? Properties.Resources.ProgressDialog_CancelButton_Wird_abgebrochen : Properties.Resources.ProgressDialog_CancelButton;

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
