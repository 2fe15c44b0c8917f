using System;

namespace Talrovel.Common.Utilities.Progress
{
    /// <summary>
    /// Thrown into the reporting work when the user has cancelled it in the progress display.
    /// </summary>
    public class ProgressAbortException : Exception
    {
        public ProgressAbortException() : base("Der Vorgang wurde abgebrochen.")
        {
        }
    }
}
