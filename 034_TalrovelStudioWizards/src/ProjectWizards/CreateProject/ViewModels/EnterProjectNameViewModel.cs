/*
 * Handles the wizard step for the project name and template, and creates the project when the
 * wizard finishes. The list offers an empty project, a variant of an existing project, and one
 * entry per template file. The choice lives in a NewProjectOptions object that is loaded from
 * application data and saved back on every change, so the last choice returns next time. The name
 * is checked against existing files and folders in the chosen project folder. On completion the
 * active project is closed first, then one of three IProjectServices calls builds the project at
 * ProjectPath, which other pages also read.
 */
using System.IO;
using System.Linq;
using Talrovel.Common.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Ui.Wpf.Commands;
using System.Collections.ObjectModel;
using Talrovel.Common.Exceptions;
using System.Diagnostics;
using System;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class EnterProjectNameViewModel : WizardPageViewModel
  {
    #region Fields

    private readonly IProjectServices _projectServices;
    private readonly IApplicationDataRepository _applicationDataRepository;
    private readonly NewProjectOptions _newProjectOptions;

    /// <summary>
    /// The empty-project entry has an empty Path; other code tests for it by reference or with
    /// string.IsNullOrEmpty.
    /// </summary>
    private readonly ProjectTemplateViewModel _emptyProjectTemplateViewModel = new ProjectTemplateViewModel
                                                                               {
                                                                                 DisplayName = "<Leeres Projekt>",
                                                                                 Path = string.Empty
                                                                               };
    /// <summary>
    /// Path is not set here, so it stays null until it is assigned elsewhere; selected paths are
    /// compared against it.
    /// </summary>
    private readonly ProjectTemplateViewModel _fromExistingProjectTemplate = new ProjectTemplateViewModel
    {
      DisplayName = "<Variante eines vorhandenen Projekts erstellen>",
    };

    private readonly ObservableCollection<ProjectTemplateViewModel> _projectTemplates = new ObservableCollection<ProjectTemplateViewModel>();
    private string _projectName = string.Empty;
    internal readonly IApplicationInfo ApplicationInfo;
    internal readonly IApplicationFolders ApplicationFolders;

    #endregion

    #region Constructors

    public EnterProjectNameViewModel(IProjectServices projectServices, IApplicationDataRepository applicationDataRepository,
      IApplicationInfo applicationInfo, IApplicationFolders applicationFolders)
      : base("Projektname und Vorlage")
    {
      ApplicationInfo = applicationInfo;
      ApplicationFolders = applicationFolders;

      _projectServices = projectServices;
      _applicationDataRepository = applicationDataRepository;

      _projectTemplates.Add(_emptyProjectTemplateViewModel);
      _projectTemplates.Add(_fromExistingProjectTemplate);


      foreach (var filePath in ProjectTemplate.GetTemplateFileList())
      {
        _projectTemplates.Add(new ProjectTemplateViewModel()
        {
          DisplayName = Path.GetFileNameWithoutExtension(filePath),
          Path = filePath
        });
      }

      var defaultTemplate = _projectTemplates.FirstOrDefault(t => t.Path == ProjectTemplate.GetDefaultTemplatePath());

      _newProjectOptions = _applicationDataRepository.LoadObjectUsingXmlSerialization<NewProjectOptions>("NewProjectOptions");

      // The default template applies only when no choice was restored from the saved options.
      if (SelectedTemplateViewModel == null && defaultTemplate != null)
      {
        SelectedTemplateViewModel = defaultTemplate;
      }

      // A restored selection is a separate object, so it is swapped for the list entry with the
      // same DisplayName; reference checks such as TemplateSelected depend on that. A name with no
      // match, such as a template whose file was removed, falls back to the empty project.
      var selectedTemplateViewModel = _projectTemplates.FirstOrDefault(t => t.DisplayName == SelectedTemplateViewModel?.DisplayName) ?? _projectTemplates.FirstOrDefault(t => t.Path == string.Empty);

      SelectedTemplateViewModel = selectedTemplateViewModel;
    }

    #endregion

    #region Properties

    public ProjectTemplateViewModel EmptyProjectTemplateViewModel
    {
      get { return _emptyProjectTemplateViewModel; }
    }

    public ProjectTemplateViewModel FromExistingProjectTemplate
    {
      get { return _fromExistingProjectTemplate; }
    }

    public StartPageViewModel Masterpage
    {
      get { return ParentPage as StartPageViewModel; }
    }

    /// <summary>
    /// Each read creates the project folder if it is missing, so Explorer has a folder to open, and
    /// returns a new command.
    /// </summary>
    public DelegateCommand OpenProjectFolderInExplorerCommand
    {
      get
      {
        if (!Directory.Exists(Masterpage.ProjectFolderPage.Path))
        {
          Directory.CreateDirectory(Masterpage.ProjectFolderPage.Path);
        }
        return new DelegateCommand(() => Process.Start(Masterpage.ProjectFolderPage.Path));
      }
    }

    public string ProjectName
    {
      get
      {
        return _projectName;
      }
      set
      {
        // Equal values return early, so trimming an already trimmed name raises no notifications.
        if (_projectName == value)
          return;

        _projectName = value;
        ErrorMessage = string.Empty;
        // An empty property name signals that every property changed, so ProjectPath bindings and
        // validation errors refresh.
        OnPropertyChanged(string.Empty);
      }
    }

    public string ProjectPath
    {
      // The project gets a subfolder of its own name: folder Plans and name Haus give
      // Plans\Haus\Haus.dpj.
      get { return Path.Combine(Masterpage.ProjectFolderPage.Path, ProjectName, ProjectName + ".dpj"); }
    }

    public ObservableCollection<ProjectTemplateViewModel> ProjectTemplates
    {
      get { return _projectTemplates; }
    }

    public ProjectTemplateViewModel SelectedTemplateViewModel
    {
      get { return _newProjectOptions.SelectedTemplateViewModel; }
      set
      {
        // Every assignment, including those in the constructor, is written to application data at
        // once.
        _newProjectOptions.SelectedTemplateViewModel = value;
        _applicationDataRepository.SaveObjectUsingXmlSerialization(_newProjectOptions, "NewProjectOptions");
        OnPropertyChanged("SelectedTemplateViewModel");
      }
    }

    public DelegateCommand OpenTemplateFolderInExplorerCommand
    {
      get { return new DelegateCommand(() => Process.Start(Path.Combine(ApplicationFolders.PublicDocuments, "Projektvorlagen"))); }

    }

    public bool TemplateSelected
    {
      // Compared by reference, which is why the constructor maps the restored selection onto the
      // list instances.
      get { return SelectedTemplateViewModel != _emptyProjectTemplateViewModel; }
    }

    #endregion

    #region Methods

    public override string this[string columnName]
    {
      get
      {
        // Checks run in order: invalid characters, an existing .dpj, then an existing folder. The
        // file check comes first because the file lies inside that folder and its message is more
        // specific.
        if (columnName == "ProjectName")
        {
          if (!FileIOHelper.IsValidFileName(ProjectName))
          {
            return "Die folgenden Zeichen sind nicht erlaubt: " + FileIOHelper.NotAllowedCharacters;
          }

          try
          {
            if (File.Exists(ProjectPath))
            {
              return "Ein Projekt mit diesem Namen existiert bereits.";
            }

            if (Directory.Exists(Path.GetDirectoryName(ProjectPath)))
            {
              return "Ein Ordner mit diesem Namen existiert bereits.";
            }
          }
          catch (PathTooLongException)
          {
            return "Der Pfad des Projekts ist zu lang.";
          }
        }

        return null;
      }
    }

    public override bool CanActivateNextPage()
    {
      // Trims spaces before validating, so " Haus " is checked and used as "Haus".
      ProjectName = ProjectName.Trim();
      if (!IsPageValid())
        return false;

      return base.CanActivateNextPage();
    }

    protected override void OnActivatePage()
    {
      base.OnActivatePage();

      // A name is generated only when none is set, so a name typed earlier survives a return to
      // this page.
      if (string.IsNullOrEmpty(ProjectName))
      {
        var newFileName = new FileNameGenerator()
          .GenerateFileName("Projekt{0}", Masterpage.ProjectFolderPage.Path);

        ProjectName = newFileName;
      }
    }

    protected override string GetSummaryText()
    {
      // The empty project, and any entry with a null or empty path, gets the plain-name summary.
      if (string.IsNullOrEmpty(SelectedTemplateViewModel.Path))
      {
        return string.Format("Das Projekt hat den Namen '{0}'.", ProjectName);
      }

      if (SelectedTemplateViewModel.Path == FromExistingProjectTemplate.Path)
      {
        return string.Format("Es wird ein neues Projekt mit dem Namen '{0}' aus dem vorhandenen Projekt '{1}' erstellt", ProjectName, SelectedTemplateViewModel.Path);
      }

      return string.Format("Das Projekt hat den Namen '{0}' und wird mit der Vorlage '{1}' erstellt.", ProjectName, SelectedTemplateViewModel.DisplayName);
    }

    protected override void OnWizardCompleted()
    {
      // The old project must close before a new one is created; if closing is cancelled or fails,
      // nothing is created.
      if (HasActiveProjectBeenClosed(ProjectPath))
      {
        try
        {
          // Three separate checks: empty project, variant of an existing project, or template
          // file. The last one excludes the existing-project path so the variant case is not
          // created a second time.
          if (SelectedTemplateViewModel == EmptyProjectTemplateViewModel)
            _projectServices.CreateProject(ProjectPath);

          if (SelectedTemplateViewModel.Path == FromExistingProjectTemplate.Path)
            _projectServices.CreateProjectFromExistingProject(FromExistingProjectTemplate.Path, ProjectPath);

          if (TemplateSelected && SelectedTemplateViewModel.Path != FromExistingProjectTemplate.Path)
            _projectServices.CreateProjectFromTemplate(SelectedTemplateViewModel.Path, ProjectPath);
        }
        catch (Exception ex)
        {
          // On failure, any project that became active is closed, the error is shown and
          // completion is cancelled.
          _projectServices.ActiveProject?.Close(false);
          ErrorMessage = ex.Message;
          CancelOnWizardCompleted = true;
        }
      }
    }

    #endregion

    #region PrivateMethods

    /// <summary>
    /// Returns true when there was no active project or it closed. A Close that returns false
    /// becomes an InvalidUserOperationException naming both projects. That exception and any other
    /// end up in ErrorMessage, completion is cancelled and false is returned.
    /// </summary>
    private bool HasActiveProjectBeenClosed(string newProjectFullFileName)
    {
      var result = false;

      try
      {
        if (_projectServices.ActiveProject != null && _projectServices.ActiveProject.Close(false) == false)
        {
          throw new InvalidUserOperationException(
            string.Format(
              "Das Schließen des alten Projekts '{0}' wurde abgebrochen. Das neue Projekt '{1}' wurde noch nicht erzeugt.",
              _projectServices.ActiveProject.GetFileNameWithPath(), Path.GetFileName(newProjectFullFileName)), false);
        }

        result = true;
      }
      catch (Exception ex)
      {
        ErrorMessage = ex.Message;
        CancelOnWizardCompleted = true;
      }
      return result;
    }

    protected override bool IsPageValid()
    {
      // Valid when the indexer reports no error and the name is not empty.
      return string.IsNullOrEmpty(this["ProjectName"]) && !string.IsNullOrEmpty(ProjectName);
    }

    #endregion
  }
}
