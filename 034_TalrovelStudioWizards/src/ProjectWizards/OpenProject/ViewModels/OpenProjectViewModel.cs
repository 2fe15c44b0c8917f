/*
 * Single wizard page for opening a project: it holds the chosen file name, is valid only while
 * that name is non-empty, and clears it on cancel so callers read null.
 */
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels;

public class OpenProjectViewModel : WizardPageViewModel
{
    public OpenProjectViewModel() : base("Projekt öffnen")
    {
        var bitmap = ImageHelper.CreateBitmapImageFromResource(this, "Images/OpenProjectWizard.png");
        Image = bitmap;
    }

    public string Filename { get; set; }

    protected override string GetSummaryText()
    {
        return $"Das Projekt '{Filename}' wird geöffnet.";
    }

    protected override void OnWizardCanceled()
    {
        Filename = null;
    }

    protected override bool IsPageValid()
    {
        return !string.IsNullOrEmpty(Filename);
    }
}
