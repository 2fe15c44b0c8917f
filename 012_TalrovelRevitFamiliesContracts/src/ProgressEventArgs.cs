/*
 * Carries a task's progress to event handlers: Current out of Total, a status message, an optional
 * nested SubProgress for an inner step, and a Cancel flag that a handler can set.
 */
using System;
using Talrovel.Revit.Families.Contracts.Properties;

namespace Talrovel.Revit.Families.Contracts
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs SubProgress { get; set; }

        public string StateMessage { get; private set; }

        public int Total { get; private set; }
        public int Current { get; private set; }

        public bool Cancel { get; set; }

        /// <summary>
        /// The default has zero counts and a generic localized message from the resources.
        /// </summary>
        public ProgressEventArgs()
        {
            SubProgress = null;
            StateMessage = Resources.ProgressEventArgs_ProgressEventArgs_Aufgabe_wird_erledigt___;
            Total = 0;
            Current = 0;
        }

        public ProgressEventArgs(int total, int current, string stateMessage, ProgressEventArgs subProgress = null)
        {
            SubProgress = subProgress;

            StateMessage = stateMessage;

            Total = total;
            Current = current;
        }
    }
}
