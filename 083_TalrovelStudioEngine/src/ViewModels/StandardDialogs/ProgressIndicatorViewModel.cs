/*
 * Tracks a long operation in a dialog. StartWork sets the upper bound and the text and leaves
 * message-box mode. StepNext advances the value by one, optionally updates the text, and then
 * checks for cancellation. Cancellation is cooperative: work code sees it only through StepNext
 * with ThrowsExceptionOnCancel set, which throws OperationCanceledException and resets both flags.
 * None of the progress properties declared here raise change notification.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    using System;
    using Talrovel.Common.UiServices;
    using Talrovel.Common.UiServices.Progress;

    /// <summary>
    /// Cancel the current work thread (RunMultipleWorkAsyncTask), if the Cancel button is clicked.
    /// The cancellation is a logic, so no thread will be forced to stop by the .NET framework.
    /// </summary>
    public class ProgressIndicatorViewModel : DialogViewModel, IProgressIndicator
    {
        private bool _IsCancelButtonEnabled = false;
        private bool _IsCanceled;
        private bool _IsIndeterminate = false;
        private int _ProgressMaximum;
        private int _ProgressMinimum;
        private int _ProgressValue;

        public bool IsCancelButtonEnabled
        {
            get
            {
                return this._IsCancelButtonEnabled;
            }

            set
            {
                this._IsCancelButtonEnabled = value;
            }
        }

        public bool IsCanceled
        {
            get
            {
                return this._IsCanceled;
            }

            set
            {
                this._IsCanceled = value;
            }
        }

        public bool IsIndeterminate
        {
            get
            {
                return this._IsIndeterminate;
            }

            set
            {
                this._IsIndeterminate = value;
            }
        }

        /// <summary>
        /// Compatible with the WinFormsProgressIndicator.
        /// </summary>
        public bool IsVisible 
        { 
            // The assigned value is ignored and there is no getter.
            set
            {
            }
        }

        public int ProgressMaximum
        {
            get
            {
                return this._ProgressMaximum;
            }

            set
            {
                this._ProgressMaximum = value;
            }
        }

        public int ProgressMinimum
        {
            get
            {
                return this._ProgressMinimum;
            }

            set
            {
                this._ProgressMinimum = value;
            }
        }

        public int ProgressValue
        {
            get
            {
                return this._ProgressValue;
            }

            set
            {
                this._ProgressValue = value;
            }
        }

        public bool ThrowsExceptionOnCancel { get; set; }

        /// <param name="progressMaximum">Max count of Work units. Example: "Sie haben 1 von 210, fileName".</param>
        public void StartWork(string description = "In Arbeit...", int progressMaximum = 0)
        {
            // Writes the field directly and leaves ProgressValue and ProgressMinimum untouched, so
            // a second StartWork does not restart the count.
            this._ProgressMaximum = progressMaximum;

            this.IsMessageBox = false;
            this.Description = description;
        }

        public void StepNext(string description = null)
        {
            // Increments before the cancel check, so the step that detects cancellation is still
            // counted. Nothing clamps the value: with a maximum of 3, a fourth call gives 4.
            ++this.ProgressValue;

            // A null description keeps the previous text.
            if (description != null)
            {
                this.IsMessageBox = false;
                this.Description = description;
            }

            this.ThrowExceptionIfCanceled();
        }

        private void ThrowExceptionIfCanceled()
        {
            if (this.ThrowsExceptionOnCancel && this.IsCanceled == true)
            {
                // Both flags are cleared before the throw, so the exception is raised once. Later
                // StepNext calls run on unless both flags are set again.
                this.ThrowsExceptionOnCancel = false;
                this.IsCanceled = false;
                throw new OperationCanceledException();
            }
        }
    }
}
