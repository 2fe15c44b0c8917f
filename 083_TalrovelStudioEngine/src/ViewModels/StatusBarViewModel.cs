/*
 * Holds the status bar's text and progress values as bindable properties and lets callers show
 * messages for a while or for the span of a using block. ShowInfo starts a timer, and on expiry
 * the default text returns on the UI thread; a timestamp of the last stop discards expiries that
 * belong to older messages. CreateMessage returns a StatusBarMessage that, on disposal, restores
 * the previous text and cursor. A static counter shared by all such messages makes sure only the
 * outermost one resets to the default text. Any change of text stops a pending timer, so a newer
 * message is not replaced early.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using System.Timers;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Common.UiServices;
using static System.Windows.Application;
using Timer = System.Timers.Timer;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class StatusBarViewModel : INotifyPropertyChanged, IStatusBar
    {
        /// <summary>
        /// Groups the current values so that every property reads and writes one place. The
        /// progress range starts at 0 to 100, and the text starts at the default.
        /// </summary>
        private class StatusInfo
        {
            public int ProgressMin { get; set; }
            public int ProgressMax { get; set; } = 100;
            public int ProgressValue { get; set; }
            public string StatusText { get; set; } = Resources.StatusBar_DefaultStatusText;
            public bool IsIndeterminate { get; set; }
        }
        const int DefaultShowtextIntervall = 3000;

        string DefaultStatusText => Resources.StatusBar_DefaultStatusText;

        /// <summary>
        /// System.Timers.Timer repeats by default (AutoReset), so every reset has to stop it.
        /// </summary>
        private readonly StatusInfo _statusInfo = new StatusInfo();
        private readonly Timer _resetMessageTimer = new Timer();
        private DateTime _lastTimerStop;

        public StatusBarViewModel()
        {
            _resetMessageTimer.Elapsed += _timer_Elapsed;
        }

        /// <summary>
        /// Raised on a thread-pool thread; the reset itself runs on the UI thread, or here when no
        /// application runs.
        /// </summary>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Example: ShowInfo("A") signals at 3.000 s and its reset is queued; ShowInfo("B") at
            // 3.001 s stops the timer. The queued reset then sees a SignalTime before
            // _lastTimerStop and leaves "B" alone.
            Action reset = () =>
            {
                // An elapse signalled before the last stop belongs to an older message.
                if( e.SignalTime <= _lastTimerStop ) return;
                StopTimer();
                SetDefaultStatusText();
            };
            // Without a WPF application, such as in tests, there is no dispatcher, so the reset
            // runs on the timer thread.
            if( Current == null ) reset();
            else Current.Dispatcher.BeginInvoke(reset);
        }

        /// <summary>
        /// The stop time is recorded even when the timer is not running, so that resets already
        /// queued become stale.
        /// </summary>
        private void StopTimer()
        {
            _lastTimerStop = DateTime.Now;
            if( _resetMessageTimer.Enabled ) _resetMessageTimer.Stop();
        }

        public void SetDefaultStatusText()
        {
            StatusText = DefaultStatusText;
        }

        //Wird nun auf der StatusBar angezeigt.
        public void ShowInfo( string text, int intervall = DefaultShowtextIntervall )
        {
            // Stopping first restarts the timer for a message that is the same as the current one,
            // whose setter would not stop it.
            StopTimer();

            StatusText = text;
            // An interval of zero or less keeps the text until something replaces it.
            if( intervall > 0 )
            {
                _resetMessageTimer.Interval = intervall;
                _resetMessageTimer.Start();
            }
        }

        public int ProgressMax
        {
            get { return _statusInfo.ProgressMax; }
            set
            {
                if (_statusInfo.ProgressMax != value)
                {
                    _statusInfo.ProgressMax = value;
                    OnPropertyChanged(nameof(ProgressMax));
                }
            }

        }

        public int ProgressMin
        {
            get { return _statusInfo.ProgressMin; }
            set
            {
                if (_statusInfo.ProgressMin != value)
                {
                    _statusInfo.ProgressMin = value;
                    OnPropertyChanged(nameof(ProgressMin));
                }
            }
        }

        public int ProgressValue
        {
            get { return _statusInfo.ProgressValue; }
            set
            {
                if (_statusInfo.ProgressValue != value)
                {
                    _statusInfo.ProgressValue = value;
                    OnPropertyChanged(nameof(ProgressValue));
                }
            }
        }

        public string StatusText
        {
            get { return _statusInfo.StatusText; }
            set
            {
                if (_statusInfo.StatusText != value)
                {
                    // Any text change cancels a pending reset, so a newer message is not replaced
                    // by the default when an older interval runs out.
                    StopTimer();
                    _statusInfo.StatusText = value;
                    OnPropertyChanged(nameof(StatusText));
                }
            }
        }

        public bool IsIndeterminate
        {
            get { return _statusInfo.IsIndeterminate; }
            set
            {
                if( _statusInfo.IsIndeterminate != value )
                {
                    _statusInfo.IsIndeterminate = value;
                    OnPropertyChanged(nameof( IsIndeterminate ));
                }
            }
        }

        void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The message object is created before the text changes, so it captures the text it has to
        /// restore. Callers dispose it, usually with using, to end the message.
        /// </summary>
        public IDisposable CreateMessage(string message, bool showWaitCursor = true, bool withDoEvents = false )
        {
            var m = new StatusBarMessage(this, showWaitCursor);
            StatusText = message;

            if( withDoEvents )
                DoEvents();
            return m;
        }

        /// <summary>
        /// Waits until the dispatcher has run the queued work of higher priority than Background,
        /// such as rendering, so the new text becomes visible during long work on the UI thread. It
        /// needs a running application.
        /// </summary>
        void DoEvents()
        {
            Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));
        }
    }

    /// <summary>
    /// One scoped status message. The static counter tracks how many are open. Disposing an inner
    /// one restores the text and cursor it replaced; disposing the last one resets to the default
    /// text and removes the cursor override. Example: outer "Loading", then inner "Saving";
    /// disposing the inner one shows "Loading" again, and disposing the outer one shows the default
    /// text.
    /// </summary>
    class StatusBarMessage : IDisposable
    {
        readonly string _oldMessage;
        Cursor _oldCursor;
        /// <summary>
        /// Shared by all instances and changed with Interlocked, so nesting is counted across every
        /// status bar.
        /// </summary>
        private static int _messageCount;

        private readonly IStatusBar _statusBar;

        public StatusBarMessage(IStatusBar statusBar, bool showWaitCursor = true)
        {
            _statusBar = statusBar;
            Interlocked.Increment(ref _messageCount);
            if (showWaitCursor)
                SetMouseCursor(Cursors.Wait);

            // Read after the caller's status bar exists but before CreateMessage sets the new
            // text, so it is the text this message hides.
            _oldMessage = statusBar.StatusText;
        }

        public void Dispose()
        {
            Interlocked.Decrement(ref _messageCount);
            if (_messageCount <= 0)
            {
                SetMouseCursor(null);
                _statusBar.SetDefaultStatusText();
            }
            else
            {
                // SetMouseCursor records the current cursor before replacing it, so _oldCursor now
                // holds the cursor from before this restore.
                SetMouseCursor(_oldCursor);
                _statusBar.StatusText = _oldMessage;
            }
        }

        /// <summary>
        /// Only touches the cursor on STA threads; elsewhere the cursor stays as it is and
        /// _oldCursor keeps its last value.
        /// </summary>
        void SetMouseCursor(Cursor newCursor)
        {
            if( Thread.CurrentThread.GetApartmentState( ) == ApartmentState.STA )
            {
                _oldCursor = Mouse.OverrideCursor;
                Mouse.OverrideCursor = newCursor;
            }
        }
    }
}
