using System;
using System.Threading;

namespace Talrovel.Studio.Engine.Services.Application
{
    /// <summary>
    /// Counts the open blocks: the application's main window is disabled while at least one window
    /// block is open, background tasks (such as the auto save) are off while at least one
    /// background-task block is open. Blocks may nest; each ends when it is disposed.
    /// </summary>
    public class ApplicationController : IApplicationController
    {
        private int _applicationWindowDisabledCount;
        private int _backgroundTasksDisabledCount;

        public bool AreBackgroundTasksEnabled => Volatile.Read(ref _backgroundTasksDisabledCount) == 0;

        public IDisposable CreateApplicationWindowDisabledBlock()
        {
            if (Interlocked.Increment(ref _applicationWindowDisabledCount) == 1)
            {
                SetMainWindowEnabled(false);
            }

            return new Block(() =>
            {
                if (Interlocked.Decrement(ref _applicationWindowDisabledCount) == 0)
                {
                    SetMainWindowEnabled(true);
                }
            });
        }

        public IDisposable CreateBackgroundTasksDisabledBlock()
        {
            Interlocked.Increment(ref _backgroundTasksDisabledCount);
            return new Block(() => Interlocked.Decrement(ref _backgroundTasksDisabledCount));
        }

        private static void SetMainWindowEnabled(bool isEnabled)
        {
            var application = System.Windows.Application.Current;
            application?.Dispatcher.Invoke(new Action(() =>
            {
                if (application.MainWindow != null)
                {
                    application.MainWindow.IsEnabled = isEnabled;
                }
            }));
        }

        /// <summary>Runs its end action once, on the first Dispose.</summary>
        private sealed class Block : IDisposable
        {
            private Action _end;

            public Block(Action end)
            {
                _end = end;
            }

            public void Dispose()
            {
                Interlocked.Exchange(ref _end, null)?.Invoke();
            }
        }
    }
}
