/*
 * Backs a wizard page where the user must accept a named document before the wizard can go on.
 * Whether a choice is needed depends on two things: the acceptance timestamp stored in the engine
 * configuration, and a per-user registry flag read once in the constructor. On a first run the
 * page is valid only after IsAgree is set or the flag is on. Finishing the wizard stores the
 * current time, so later runs skip the choice; cancelling without agreement shuts the application
 * down.
 */
namespace Talrovel.Studio.Wizards.ConfigurationWizard.ViewModels
{
    using Talrovel.Common.Graphics;
    using Talrovel.Common.WPF.Wizards.ViewModels;
    using Talrovel.Studio.Engine.Services.Configuration;
    using Microsoft.Win32;
    using System;
    using System.Windows;
    using System.Windows.Input;

    public class AcceptDocumentViewModel : WizardPageViewModel
    {
        #region Fields and Constants

        /// <summary>
        /// Captured once in the constructor; the hint text reads this copy, while IsFirstRun and
        /// both Visibility properties read the live configuration value.
        /// </summary>
        private readonly DateTime? _timeStampOfAcceptanc;
        private bool _isAgree;
        private bool _scrollToEnd;
        private bool _generalApproval;

        #endregion

        #region Constructors and Destructors

        public AcceptDocumentViewModel(string documentName, string documentFileName)
            : base(documentName)
        {
            this.DocumentName = documentName;
            this.DocumentFileName = documentFileName;
            this.Image = ImageHelper.CreateBitmapImageFromResource(this);
            this._timeStampOfAcceptanc = StudioEngineConfiguration.Default.TimeStampOfAcceptance;

            // Acceptance was recorded on an earlier run, so the page starts already agreed.
            if (!this.IsFirstRun)
            {
                this.IsAgree = true;
            }

            SetGlobalAgree();
        }

        private void SetGlobalAgree()
        {
            RegistryKey talrovelKeyHKLM = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Talrovel");
            // True only when the key exists under the current user and its GeneralApproval value
            // is 1 or more; a missing value defaults to 0, so 0 or no value gives false and 2
            // gives true.
            this._generalApproval = talrovelKeyHKLM != null && ((int)talrovelKeyHKLM.GetValue("GeneralApproval", 0) >= 1);
        }

        #endregion

        #region Public Properties

        public string AcceptanceDateHintText
        {
            get
            {
                if (!this._timeStampOfAcceptanc.HasValue)
                {
                    return string.Empty;
                }

                // The nullable timestamp is formatted with the default DateTime text of the
                // current culture.
                return string.Format(
                    "Sie haben die {0} am {1} akzeptiert.",
                    this.DocumentName,
                    this._timeStampOfAcceptanc);
            }
        }

        public Visibility AcceptanceDateHintTextVisibility
        {
            get
            {
                if (!StudioEngineConfiguration.Default.TimeStampOfAcceptance.HasValue)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public string AcceptText => $"Ich bin mit den {this.DocumentName} einverstanden.";

        public string DocumentFileName { get; }

        public string DocumentName { get; }

        public bool IsAgree
        {
            get { return this._isAgree; }

            set
            {
                if (this._isAgree != value)
                {
                    this._isAgree = value;
                    this.OnPropertyChanged("IsAgree");
                }
            }
        }

        public bool IsFirstRun => !StudioEngineConfiguration.Default.TimeStampOfAcceptance.HasValue;

        public string NotAcceptText => $"Ich bin mit den {this.DocumentName} nicht einverstanden.";

        public Visibility RadioButtonsVisibility
        {
            get
            {
                if (StudioEngineConfiguration.Default.TimeStampOfAcceptance.HasValue)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public bool ScrollToEnd
        {
            get
            {
                return this._scrollToEnd;
            }

            set
            {
                if (this._scrollToEnd != value)
                {
                    this._scrollToEnd = value;
                    // An empty property name tells WPF bindings that every property changed, and
                    // the requery makes command bindings re-check whether they can run.
                    this.OnPropertyChanged(string.Empty);
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        #endregion

        #region Methods

        protected override string GetSummaryText()
        {
            return this.DocumentName + " wurden akzeptiert.";
        }

        protected override bool IsPageValid()
        {
            // Passes when the user agreed, when acceptance was recorded earlier, or when the
            // registry flag is set.
            return this.IsAgree || !this.IsFirstRun || this._generalApproval;
        }

        protected override void OnWizardCanceled()
        {
            if (!this.IsAgree)
            {
                // Cancelling while not agreed closes the whole application, not only the wizard.
                Application.Current.Shutdown();
            }
        }

        protected override void OnWizardCompleted()
        {
            if (this.IsFirstRun)
            {
                // Only the first acceptance is stored; after that IsFirstRun is false, the radio
                // buttons collapse and new instances start with IsAgree true.
                StudioEngineConfiguration.Default.TimeStampOfAcceptance = DateTime.Now;
            }
        }

        #endregion
    }
}
