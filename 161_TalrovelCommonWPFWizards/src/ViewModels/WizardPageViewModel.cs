/*
 * Base for every wizard page. Subclasses must supply validity and summary text, and may override
 * enablement, hiding, the next-step veto and the activation, cancel and completion hooks. Pages
 * form a tree through SubPages, and the wizard flattens that tree and sets Wizard on each node.
 * ViewTitle and ViewImage fall back up the ParentPage chain when a page has none of its own.
 */
using System.Windows.Media;
using Talrovel.Ui.Wpf.ViewModels;


namespace Talrovel.Common.WPF.Wizards.ViewModels;

public abstract class WizardPageViewModel : ValidatableViewModel
{
    private readonly WizardPageCollection _subPages;
    private string? _errorMessage;
    protected internal abstract string GetSummaryText();
    protected internal abstract bool IsPageValid();

    protected WizardPageViewModel(string title)
    {
        _subPages = new WizardPageCollection(this);
        Title = title;
    }

    /// <summary>
    /// After OnWizardCompleted, a true value stops finishing at this page. The wizard then makes
    /// this page active and clears the flag.
    /// </summary>
    public bool CancelOnWizardCompleted { get; set; }

    public string? ErrorMessage
    {
        get => _errorMessage;
        set
        {
            if (_errorMessage != value)
            {
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }
    }

    public ImageSource Image { get; set; }

    /// <summary>
    /// Evaluated on each access. The wizard filters navigation, the summary and the finish check by
    /// this value.
    /// </summary>
    public bool IsEnabled => IsPageEnabled();
    /// <summary>
    /// Next and previous navigation skip hidden pages unless Control is held or the page is already
    /// active.
    /// </summary>
    public virtual bool IsHidden => false;

    public override bool IsValid => IsPageValid();

    public int PageIndex { get; set; }

    public WizardPageViewModel ParentPage { get; internal set; }

    public WizardPageCollection SubPages => _subPages;

    public string Title { get; private set; }

    public ImageSource ViewImage
    {
        get
        {
            var image = this;
            // For example, a sub-page with no Image under a parent that has one returns the
            // parent's image. If no page up to the root has an image, the root's null is returned.
            while (image.Image == null && image.ParentPage != null)
            {
                image = image.ParentPage;
            }

            return image.Image;
        }
    }

    public string ViewTitle
    {
        get
        {
            var title = this;
            // A null or empty title climbs the same way. If every title up to the root is empty,
            // the root's value is returned.
            while (string.IsNullOrEmpty(title.Title) && title.ParentPage != null)
            {
                title = title.ParentPage;
            }

            return title.Title;
        }
    }

    public WizardBase Wizard { get; internal set; }
    /// <summary>
    /// Checked only when the next step runs, not by the command's CanExecute. A false result keeps
    /// this page active while the button stays enabled.
    /// </summary>
    public virtual bool CanActivateNextPage() => true;
    protected internal virtual bool IsPageEnabled() => true;
    protected internal virtual void OnActivatePage() { }

    protected internal virtual void OnWizardCanceled() { }

    protected internal virtual void OnWizardCompleted() { }
}
