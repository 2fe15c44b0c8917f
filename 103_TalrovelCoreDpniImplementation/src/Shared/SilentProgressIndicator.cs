/*
 * Implements a progress indicator that reports nothing, so code that expects one can run without
 * showing progress: Show hands back a disposable whose Dispose does nothing.
 */
using System;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    internal class SilentProgressIndicator : IDpniProgressIndicator
    {
        #region Public methods

        public IDisposable Show(string description)
        {
            return new SilentProgressIndicatorDisposable();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Each read returns a new lambda that ignores both sender and event arguments.
        /// </summary>
        public EventHandler<ProgressEvent> ProgressEventHandler => (sender, args) => { };

        #endregion

        #region SilentProgressIndicatorDisposable nested class
        private class SilentProgressIndicatorDisposable : IDisposable
        {
            #region Public methods

            public void Dispose()
            {
            }
            #endregion
        }
        #endregion
    }
}
