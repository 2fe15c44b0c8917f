/*
 * Shows a progress dialog on its own STA thread running its own dispatcher loop, and disposes the
 * dialog through that thread.
 */
using Talrovel.Revit.Ralmeria.Views;
using System.Threading;
using System.Windows.Threading;
using System;

namespace Talrovel.Revit.Ralmeria.Services
{
    public class ProgressFactory : IProgressDialog, IDisposable
    {
        private ProgressDialog _progressDialog;
        private readonly ManualResetEventSlim _dialogCreated = new ManualResetEventSlim(false);

        public void Show(IService service, string title)
        {
            var thread = new Thread(() => ShowDialog(service, title));
            thread.SetApartmentState(ApartmentState.STA);
            // The event is reset first, so a signal left from an earlier Show cannot release the
            // wait before the new dialog exists.
            _dialogCreated.Reset();
            thread.Start();
            _dialogCreated.Wait();
        }

        private void ShowDialog(IService service, string title)
        {
            _progressDialog = new ProgressDialog();
            _dialogCreated.Set();
            // Closing the dialog stops Dispatcher.Run, which lets the thread finish.
            _progressDialog.Closed += (sender, e) => _progressDialog.Dispatcher.InvokeShutdown();
            _progressDialog.Show(service, title);
            Dispatcher.Run();
        }

        public void Dispose()
        {
            if (_progressDialog == null)
            {
                return;
            }

            // The dialog belongs to its own thread, so disposal goes through its dispatcher.
            _progressDialog.Dispatcher.Invoke(() => _progressDialog.Dispose());
            _progressDialog = null;
        }
    }
}
