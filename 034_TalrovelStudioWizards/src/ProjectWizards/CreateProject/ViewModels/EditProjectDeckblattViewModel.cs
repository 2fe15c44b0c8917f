/*
 * Edits the cover-sheet data of the new project. The constructor creates two ProjektDeckblatt
 * objects from the same factory: one is edited and one keeps the initial values. It also reads the
 * licensed assortment ids once. Validity is decided by IsValidHandler, which is set from outside.
 * On completion the edited object is saved to the project data repository and the active project
 * reloads it.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Graphics;
using System;
using System.Linq;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class EditProjectDeckblattViewModel : WizardPageViewModel
  {
    #region Fields

    private readonly IProjectServices _projectServices;
    private readonly Lazy<IProjectDataRepository> _projectDataRepository;

    #endregion

    #region Properties

    public string[] VerfügbareSortimente { get; }

    public string ProgramDataPath { get; }

    public Talrovel.Common.ProjectData.Model.ProjektDeckblatt ProjektDeckblatt { get; }

    public Talrovel.Common.ProjectData.Model.ProjektDeckblatt AlteProjektDeckblattDaten { get; }

    public Func<bool> IsValidHandler { get; set; }

    #endregion

    #region Constructors

    public EditProjectDeckblattViewModel(Lazy<IProjectDataRepository> projectDataRepository, IConfigurationDataRepository configurationDataRepository,
      IProjectServices projectServices, ILicenseService licenseService, IApplicationFolders applicationFolders) : base("Projekteditor öffnen")
    {
      _projectDataRepository = projectDataRepository;
      _projectServices = projectServices;
      Image = ImageHelper.CreateBitmapImageFromResource(this, null);
      ProgramDataPath = applicationFolders.ProgramData;
      VerfügbareSortimente = licenseService.AvailableAssortmentIds.ToArray();
      AlteProjektDeckblattDaten = new ProjektDeckblattFactory(configurationDataRepository).Create();
      ProjektDeckblatt = new ProjektDeckblattFactory(configurationDataRepository).Create();
    }

    #endregion

    #region Protected Methods

    protected override void OnActivatePage()
    {
      base.OnActivatePage();

      // The project name is used as the title only while the title is empty, so text typed here
      // survives going back and forth.
      if(ParentPage!=null && string.IsNullOrEmpty(ProjektDeckblatt.ProjektBezeichnung))
      {
        ProjektDeckblatt.ProjektBezeichnung = ParentPage.SubPages.OfType<EnterProjectNameViewModel>().Single().ProjectName;
      }
    }

    protected override string GetSummaryText()
    {
      return string.Empty;
    }

    protected override bool IsPageValid()
    {
      // A missing handler counts as invalid, so the page stays invalid until one is assigned.
      return IsValidHandler?.Invoke() ?? false;
    }
    
    protected override void OnWizardCompleted()
    {
      // The Lazy repository is resolved only here; saving comes before the reload so the project
      // reads the new data.
      _projectDataRepository.Value.SaveObjectUsingXmlSerialization(ProjektDeckblatt, "ProjectDeckblatt");
      _projectServices.ActiveProject.ReloadProjektDeckblatt();

      base.OnWizardCompleted();
    }

    #endregion
  }
}
