/*
 * Parent page of the create-project wizard that owns the four step pages. The constructor adds
 * them to SubPages in the order folder, name, drawing, cover sheet. The steps reach each other
 * through SubPages or the typed properties here. This page is always valid, never enabled, and has
 * no summary text.
 */
using Talrovel.Common.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Studio.Engine.DocumentModel;
using Microsoft.Practices.Unity;
using Talrovel.Common.Exceptions;
using System.Windows;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class StartPageViewModel : WizardPageViewModel
  {

    #region Constructors

    public StartPageViewModel(ChooseProjectFolderViewModel projectFolderPage, EnterProjectNameViewModel projectNamePage, CreateDrawingViewModel createDrawingPage, EditProjectDeckblattViewModel editProjectDeckblattPage)
      : base("Neues Projekt erstellen")
    {
        Image = ImageHelper.CreateBitmapImageFromResource(this, @"Images/CreateProjectWizard.png");
        ProjectFolderPage = projectFolderPage;
        ProjectNamePage = projectNamePage;
        CreateDrawingPage = createDrawingPage;
        SubPages.Add(ProjectFolderPage);
        SubPages.Add(ProjectNamePage);
        SubPages.Add(CreateDrawingPage);
        SubPages.Add(editProjectDeckblattPage);
      }
    #endregion

    #region Properties

    /// <summary>
    /// The cover-sheet page has no property and is reachable only through SubPages.
    /// </summary>
    public CreateDrawingViewModel CreateDrawingPage { get; set; }

    public ChooseProjectFolderViewModel ProjectFolderPage { get; set; }
    public EnterProjectNameViewModel ProjectNamePage { get; set; }
    #endregion

    #region Methods

    protected override string GetSummaryText()
    {
      return string.Empty;
    }

    protected override bool IsPageValid()
    {
      return true;
    }

    protected override bool IsPageEnabled()
    {
      return false;
    }

    #endregion
  }
}
