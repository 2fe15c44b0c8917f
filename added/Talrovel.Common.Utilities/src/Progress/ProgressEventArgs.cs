/*
 * One step of a progress report. A step may carry a finer step in SubProgress; Root leads from any
 * step back to the outermost one, so a display can list the whole chain from there. Written for
 * the progress dialog of Talrovel.Common.UI.Progress, after the progress steps of the Revit parts.
 */
using System;

namespace Talrovel.Common.Utilities.Progress
{
    public class ProgressEventArgs : EventArgs
    {
        private ProgressEventArgs _subProgress;

        public ProgressEventArgs(string stateMessage, int total = 0, int current = 0, ProgressEventArgs subProgress = null)
        {
            StateMessage = stateMessage;
            Total = total;
            Current = current;
            SubProgress = subProgress;
        }

        public string StateMessage { get; }

        public int Total { get; }

        public int Current { get; }

        /// <summary>Whether the user may cancel the work while this step is shown.</summary>
        public bool CanCancel { get; set; }

        /// <summary>The step this one is the sub-step of, or null for the outermost step.</summary>
        public ProgressEventArgs Parent { get; private set; }

        public ProgressEventArgs SubProgress
        {
            get => _subProgress;
            set
            {
                _subProgress = value;
                if (value != null)
                    value.Parent = this;
            }
        }

        public ProgressEventArgs Root => Parent == null ? this : Parent.Root;

        /// <summary>The line a list shows for this step, e.g. "Rohre (3/10)".</summary>
        public override string ToString() => Total > 0 ? $"{StateMessage} ({Current}/{Total})" : StateMessage;
    }
}
