/*
 * Shows a non-modal progress window, owned by the host process's main window, that lists the
 * progress chain reported by an IService and passes cancellation back to it. Show must be called
 * before Dispose, which closes the window and unsubscribes from the service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Interop;
using System.Windows.Threading;
using Talrovel.Revit.Ralmeria.Models;
using Talrovel.Revit.Ralmeria.Services;

namespace Talrovel.Revit.Ralmeria.Views
{
    public partial class ProgressDialog : IProgressDialog, IDisposable
    {
        private IService _service;
        private bool _isCanceled;

        public void Show(IService service, string title)
        {
            _service = service;
            _service.ProgressChanged += service_ProgressChanged;
            var helper = new WindowInteropHelper(this);
            helper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            TitleLabel.Content = title;
            Show();
        }

        /// <summary>
        /// Flattens the SubProgress chain into one list per report and assigns it on the dialog's
        /// thread; for example, a task with one sub-task gives two rows. Cancelling is deferred:
        /// the button only sets a flag, and Cancel is sent to the service on the next progress
        /// report.
        /// </summary>
        private void service_ProgressChanged(object sender, ProgressEventArgs e)
        {
            var progresses = new List<ProgressEventArgs>();
            for (var p = e; p != null; p = p.SubProgress)
            {
                progresses.Add(p);
            }
            ProgressList.Dispatcher.Invoke(
                DispatcherPriority.Render, new Action(() => ProgressList.ItemsSource = progresses));
            if (_isCanceled)
            {
                _service.Cancel();
            }
        }

        public ProgressDialog()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            Close();
            _service.ProgressChanged -= service_ProgressChanged;
        }

        private void CancelButtonClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _isCanceled = true;
        }
    }
}
