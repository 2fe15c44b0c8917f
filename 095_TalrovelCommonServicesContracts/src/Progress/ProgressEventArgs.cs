using System;

namespace Talrovel.Common.Services.Contracts.Progress
{
    /// <summary>
    /// One progress report of a long-running service: the step's message and, where known, how many
    /// of how many items are done. A handler stops the sender by setting Cancel.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs()
        {
        }

        public ProgressEventArgs(string stateMessage)
        {
            StateMessage = stateMessage;
        }

        public ProgressEventArgs(int total, int current, string stateMessage, ProgressEventArgs subProgress = null)
        {
            Total = total;
            Current = current;
            StateMessage = stateMessage;
            SubProgress = subProgress;
        }

        public string StateMessage { get; }

        public int Total { get; }

        public int Current { get; }

        public ProgressEventArgs SubProgress { get; }

        /// <summary>Set by a handler to ask the sender to stop.</summary>
        public bool Cancel { get; set; }
    }
}
