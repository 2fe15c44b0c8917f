/*
 * View models for a setup wizard that asks the user to accept several documents, one page per
 * document, grouped as sub-pages under a start page. All document pages share one
 * TimeStampOfAcceptance, and whether it holds a value decides the mode: with no value it is a
 * first run, the agree/disagree radio buttons show and a page is valid only after agreement or a
 * registry approval flag. With a value, the radio buttons hide and a hint shows the earlier
 * acceptance date. When the wizard completes on a first run, the shared timestamp receives the
 * current time.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.Graphics;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Microsoft.Win32;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.LicenseAcceptance
{
    internal class AcceptDocumentViewModel : WizardPageViewModel
    {
        public AcceptDocumentViewModel(string documentName, string documentFileName, TimeStampOfAcceptance timeStampOfAcceptance)
            : base(documentName)
        {
            _timeStampOfAcceptance = timeStampOfAcceptance;
            this.DocumentName = documentName;
            this.DocumentFileName = documentFileName;
            this.Image = ImageHelper.CreateBitmapImageFromResource(this);

            // On a repeat run the agreement counts as given, so cancelling later does not shut
            // down the application.
            if (!this.IsFirstRun)
            {
                IsAgree = true;
            }

            // Read once here, so a registry change while the wizard is open has no effect on this
            // page.
            SetGlobalAgree();
        }

        private void SetGlobalAgree()
        {
            var talrovelSubKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Talrovel");
            // A missing key or value falls back to 0 and gives false; only a value of 1 or more
            // counts as general approval.
            _generalApproval = talrovelSubKey != null && (int) talrovelSubKey.GetValue("GeneralApproval", 0) >= 1;
        }

        public string AcceptanceDateHintText
        {
            get
            {
                if (!_timeStampOfAcceptance.TimeStamp.HasValue)
                {
                    return string.Empty;
                }

                // The timestamp is formatted with DateTime's default ToString for the current
                // culture.
                return $"Sie haben die {this.DocumentName} am {this._timeStampOfAcceptance.TimeStamp} akzeptiert.";
            }
        }

        public Visibility AcceptanceDateHintTextVisibility
        {
            get
            {
                if (!_timeStampOfAcceptance.TimeStamp.HasValue)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
    
        public string AcceptText => "Ich bin mit den " + this.DocumentName + " einverstanden.";

        public string DocumentFileName { get; }

        public string DocumentName { get; }

        public bool IsAgree
        {
            get { return _isAgree; }
            set
            {
                if (_isAgree != value)
                {
                    _isAgree = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Read live from the shared holder, so it becomes false for every page as soon as any page
        /// stores a timestamp.
        /// </summary>
        public bool IsFirstRun => !_timeStampOfAcceptance.TimeStamp.HasValue;

        public string NotAcceptText => "Ich bin mit den " + this.DocumentName + " nicht einverstanden.";

        public Visibility RadioButtonsVisibility
        {
            get
            {
                if (this._timeStampOfAcceptance.TimeStamp.HasValue)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Set by the view from the scroll position of the document box.
        /// </summary>
        public bool ScrollToEnd
        {
            get { return _scrollToEnd; }
            set
            {
                if (_scrollToEnd != value)
                {
                    _scrollToEnd = value;
                    // An empty property name signals that all properties changed, so every binding
                    // on this page refreshes.
                    this.OnPropertyChanged(string.Empty);
                    // Makes WPF re-query CanExecute on its commands, so command-bound controls
                    // update at once after the scroll state changes.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        protected override string GetSummaryText()
        {
            return this.DocumentName + " wurden akzeptiert.";
        }

        protected override bool IsPageValid()
        {
            // Example: on a first run with IsAgree false and GeneralApproval 0, the page is
            // invalid. With GeneralApproval 2, or on any repeat run, it is valid.
            return this.IsAgree || !this.IsFirstRun || this._generalApproval;
        }

        protected override void OnWizardCanceled()
        {
            // Declining on a first run and then cancelling ends the whole application, not just
            // the wizard.
            if (!this.IsAgree)
            {
                Application.Current.Shutdown();
            }
        }

        protected override void OnWizardCompleted()
        {
            // Because the holder is shared, the first page that runs this stamps it. Every later
            // page then sees IsFirstRun false and keeps that same time.
            if (this.IsFirstRun)
            {
                this._timeStampOfAcceptance.TimeStamp = DateTime.Now;
            }
        }

        private readonly TimeStampOfAcceptance _timeStampOfAcceptance;
        private bool _isAgree;
        private bool _scrollToEnd;
        private bool _generalApproval;
    }

    /// <summary>
    /// Groups the document pages in array order as sub-pages; it is always valid and shows no
    /// summary.
    /// </summary>
    internal class AcceptStartPageViewModel : WizardPageViewModel
    {
        public AcceptStartPageViewModel(AcceptDocumentViewModel[] acceptLicenseViewModels, string applicationDisplayName)
            : base(applicationDisplayName + " Einrichtungsassistent")
        {
            this.ApplicationDisplayName = applicationDisplayName;
            this.Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/Wizard.png");

            foreach (var acceptLicenseViewModel in acceptLicenseViewModels)
            {
                this.SubPages.Add(acceptLicenseViewModel);
            }
        }

        public string ApplicationDisplayName { get; }

        protected override string GetSummaryText()
        {
            return string.Empty;
        }

        protected override bool IsPageValid()
        {
            return true;
        }
    }

    /// <summary>
    /// A mutable holder, so all pages and the wizard's caller read and write one shared value.
    /// </summary>
    internal class TimeStampOfAcceptance
    {
        public DateTime? TimeStamp { get; set; }
    }
}
