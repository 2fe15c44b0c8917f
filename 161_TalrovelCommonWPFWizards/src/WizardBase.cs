/*
 * Drives navigation over a page tree flattened in depth-first pre-order: MainPage first, then each
 * sub-page subtree in insertion order, with an optional summary page appended. Changing MainPage
 * or ShowWizardSummary rebuilds that list and activates its first enabled page. The next and
 * previous commands step through enabled pages and skip hidden ones unless Control is held. OK
 * finishes only from the last enabled page, and only when that page is valid. Finishing or
 * cancelling sets Result, raises CloseWizard and sets IsWizardClosed, which Wizard polls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Common.WPF.Help;
using Talrovel.Common.WPF.Wizards.Properties;
using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Common.WPF.Wizards
{
    public class WizardBase : TalrovelDialogViewModel
    {
        /// <summary>
        /// Set to true by Cancel and by a successful finish. Wizard resets it on each show and
        /// waits on it.
        /// </summary>
        protected bool IsWizardClosed;

        private WizardPageViewModel _activePage;

        private readonly List<WizardPageViewModel> _flatWizardPageViewModelList = new List<WizardPageViewModel>();

        private WizardPageViewModel _mainPage;
        private bool _showWizardSummery;

        public WizardBase()
        {
            // The commands bind to private navigation methods. Their CanExecute checks re-evaluate
            // page validity and position.
            NextPageCommand = new DelegateCommand(NextPage, CanExecuteNextPage);
            PrevPageCommand = new DelegateCommand(PrevPage, CanExecutePrevPage);
            HelpCommand = new DelegateCommand(ShowHelp);
        }

        public event EventHandler ActivePageChanged;

        public event EventHandler CloseWizard;

        public WizardPageViewModel ActivePage
        {
            get => _activePage;
            set
            {
                if (_activePage == value)
                {
                    return;
                }

                _activePage = value;

                // The field is already updated when the hook runs, so the page sees itself as
                // ActivePage. A null value is tolerated here.
                _activePage?.OnActivatePage();
                OnPropertyChanged(nameof(ActivePage));
                OnActivePageChanged();
            }
        }

        public IEnumerable<WizardPageViewModel> FlatWizardPageViewModelList => _flatWizardPageViewModelList;

        public ICommand HelpCommand { get; set; }

        public WizardPageViewModel MainPage
        {
            get => _mainPage;
            set
            {
                if (_mainPage == value)
                {
                    return;
                }

                _mainPage = value;
                // Rebuilds the flat list and resets the active page to the first enabled one.
                RefreshPages();

                OnPropertyChanged(nameof(MainPage));
            }
        }

        public ICommand NextPageCommand { get; set; }
        public ICommand PrevPageCommand { get; set; }

        public bool Result { get; set; }

        public bool ShowWizardSummary
        {
            get => _showWizardSummery;
            set
            {
                if (_showWizardSummery == value)
                {
                    return;
                }

                _showWizardSummery = value;
                RefreshPages();
                OnPropertyChanged(nameof(ShowWizardSummary));
            }
        }

        public string? SummaryFooterText { get; set; }

        public string? SummaryHeaderText { get; set; }

        /// <summary>
        /// Requires an active page. The literal text is used only when the page's title chain
        /// yields null.
        /// </summary>
        public string Title => _activePage.ViewTitle ?? "Assistent";

        public virtual Visibility VisibilityOfModalControls => Visibility.Collapsed;

        public virtual Visibility VisibilityOfNoneModalControls => Visibility.Visible;

        public virtual void ExecuteUserAction(Action action)
        {
            action.Invoke();
        }

        /// <summary>
        /// Advances when possible. Otherwise it finishes if the active page is the last valid
        /// enabled one, and in any other case it does nothing.
        /// </summary>
        public void ShowNextPageOrFinally()
        {
            if (CanExecuteNextPage())
            {
                NextPage();
            }
            else if (CanExecuteFinalize())
            {
                FinalizeWizard();
            }
        }

        /// <summary>
        /// Closing happens first, so Result is false and CloseWizard fires before the pages get
        /// OnWizardCanceled.
        /// </summary>
        protected override void Cancel()
        {
            Close(false);
            foreach (var page in _flatWizardPageViewModelList)
            {
                page.OnWizardCanceled();
            }

            IsWizardClosed = true;
        }

        protected override bool CanOk() => CanExecuteFinalize();

        protected void Close(bool result)
        {
            Result = result;
            OnCloseWizard();
        }

        /// <summary>
        /// Every page in flat order gets OnWizardCompleted, including disabled pages and the
        /// summary page. A page that sets CancelOnWizardCompleted stops the finish, becomes active
        /// and has its flag cleared, so the next attempt can pass it.
        /// </summary>
        protected virtual void FinalizeWizard()
        {
            foreach (var page in _flatWizardPageViewModelList)
            {
                page.OnWizardCompleted();
                if (page.CancelOnWizardCompleted)
                {
                    ActivePage = page;
                    page.CancelOnWizardCompleted = false;
                    return;
                }
            }

            Close(true);
            IsWizardClosed = true;
        }

        protected override void Ok()
        {
            FinalizeWizard();
        }

        protected void OnCloseWizard()
        {
            if (CloseWizard != null)
            {
                CloseWizard(this, EventArgs.Empty);
            }
        }

        protected virtual void ShowHelp()
        {
            new WpfHelpProvider().ShowHelp();
        }

        /// <summary>
        /// True only on the last enabled page, and only when that page is valid; hidden pages still
        /// count. For example, with pages A and B where B is hidden, finishing requires reaching B,
        /// which needs Control held. Last throws when no page is enabled.
        /// </summary>
        private bool CanExecuteFinalize() => ActivePage == _flatWizardPageViewModelList.Last(p => p.IsEnabled) && ActivePage.IsValid;

        /// <summary>
        /// Requires a valid active page and a reachable page after it.
        /// </summary>
        private bool CanExecuteNextPage() => ActivePage.IsValid && GetNextPage() != null;

        private bool CanExecutePrevPage() => GetPrevPage() != null;

        /// <summary>
        /// The summary page is created fresh on each rebuild with the current header and footer
        /// texts. Those texts must therefore be set before MainPage or ShowWizardSummary changes.
        /// </summary>
        private void CreateFlattenPageList()
        {
            _flatWizardPageViewModelList.Clear();
            RegisterFlattenPage(_mainPage);

            if (ShowWizardSummary)
                _flatWizardPageViewModelList.Add(new SummaryPageViewModel
                {
                    Wizard = this,
                    HeaderText = SummaryHeaderText,
                    FooterText = SummaryFooterText
                });
        }

        private WizardPageViewModel GetNextPage()
        {
            var found = false;
            WizardPageViewModel nextPage = null;
            // Locates ActivePage in the filtered sequence and returns the item after it; the
            // active page passes the filter even when hidden, so it can always be found. For
            // example, with pages A, hidden B and C, and A active, this returns C, or B while
            // Control is held. It returns null when ActivePage is last or not enabled.
            foreach (var page in _flatWizardPageViewModelList.Where(p => p.IsEnabled &&
                                                                         (!p.IsHidden || Keyboard.Modifiers == ModifierKeys.Control || p == ActivePage)))
            {
                if (found)
                {
                    nextPage = page;
                    break;
                }

                if (page == ActivePage)
                {
                    found = true;
                }
            }

            return nextPage;
        }

        private WizardPageViewModel GetPrevPage()
        {
            WizardPageViewModel result = null;
            WizardPageViewModel prev = null;
            // Mirrors GetNextPage by remembering the previous filtered item and returning it on
            // reaching ActivePage. The result is null on the first page.
            foreach (var page in _flatWizardPageViewModelList.Where(p => p.IsEnabled && (!p.IsHidden || Keyboard.Modifiers == ModifierKeys.Control || p == ActivePage)))
            {
                if (page == ActivePage)
                {
                    result = prev;
                    break;
                }

                prev = page;
            }

            return result;
        }

        private void NextPage()
        {
            // The page can refuse to advance here even though the command was enabled.
            if (ActivePage.CanActivateNextPage())
                ActivePage = GetNextPage();
        }

        private void OnActivePageChanged()
        {
            // An empty property name tells bindings that every property changed, which refreshes
            // Title, the visibilities and other values derived from the page.
            OnPropertyChanged(string.Empty);
            if (ActivePageChanged != null)
            {
                ActivePageChanged(this, EventArgs.Empty);
            }
        }

        private void PrevPage()
        {
            ActivePage = GetPrevPage();
        }

        private void RefreshPages()
        {
            CreateFlattenPageList();
            // Null when no page is enabled.
            ActivePage = _flatWizardPageViewModelList.FirstOrDefault(p => p.IsEnabled);
            OnPropertyChanged(nameof(FlatWizardPageViewModelList));
        }

        private void RegisterFlattenPage(WizardPageViewModel page)
        {
            _flatWizardPageViewModelList.Add(page);
            // Each registered page gets this wizard, and the summary page reads its page list
            // through it.
            page.Wizard = this;
            foreach (var subPage in page.SubPages)
            {
                RegisterFlattenPage(subPage);
            }
        }
    }
}
