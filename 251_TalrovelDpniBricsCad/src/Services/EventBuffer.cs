using System;

namespace Talrovel.Dpni.BricsCad.Services
{
    /// <summary>
    /// EventBuffer
    /// </summary>
    public class EventBuffer
    {
        /// <summary>
        /// The buffer time 
        /// </summary>
        readonly TimeSpan _bufferTime;

        /// <summary>
        /// The last pushed event
        /// </summary>
        DateTime _lastPushedEvent;
        /// <summary>
        /// The internal timer
        /// </summary>
        private readonly System.Timers.Timer _timer;

        /// <summary>
        /// The PublishEvent
        /// </summary>
        public System.EventHandler PublishEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="EventBuffer"/> class.
        /// </summary>
        /// <param name="bufferTime">The buffer time.</param>
        public EventBuffer(double bufferTime)
        {
            _timer = new System.Timers.Timer(bufferTime);
            _timer.Elapsed += _timer_Elapsed;
            _bufferTime = TimeSpan.FromMilliseconds(bufferTime);
        }

        /// <summary>
        /// Pushes the event.
        /// </summary>
        public void PushEvent()
        {
            if (!_timer.Enabled)
            {
                _lastPushedEvent = DateTime.Now;
            }

            var nextPushedEvent = DateTime.Now;
            var span = DateTime.Now - _lastPushedEvent;
            _lastPushedEvent = nextPushedEvent;
            if (span < _bufferTime && !_timer.Enabled)
            {
                _timer.Start();
            }
        }

        /// <summary>
        /// Handles the Elapsed event of the _timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (DateTime.Now - _lastPushedEvent > _bufferTime)
            {
                _timer.Stop();
                RaiseEvent();
            }
        }

        /// <summary>
        /// Raises the event.
        /// </summary>
        void RaiseEvent()
        {
            PublishEvent?.Invoke(this, null);
        }

        /// <summary>
        /// Closes the _timer and Disposes it
        /// </summary>
        public void Close()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer.Dispose();
            }
        }
    }
}
