/*
 * Handles the wizard step that adds a first DWG drawing to the new project. When a template is
 * chosen, OnActivatePage loads its folder tree and the user picks a target folder. Each change of
 * name or folder looks inside the template archive for a drawing of that name, so duplicates are
 * blocked. OnWizardCompleted uses the already active new project: it adds and opens the drawing
 * there, and if that throws it closes the project and deletes its folder. The project name, path
 * and template come from the sibling EnterProjectNameViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.IO;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Engine.DocumentModel;
using ICSharpCode.SharpZipLib.Zip;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Studio.Services;
using System.IO;
using TemplateItem = Talrovel.Studio.Engine.DocumentModel.ProjectTemplate.TemplateItem;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
  public class CreateDrawingViewModel : WizardPageViewModel
  {
    #region Fields

    private readonly DocumentTypeProviderRegistry _documentTypeProviderRegistry;
    private readonly IProjectServices _projectServices;
    private string _drawingName;
    private bool _fileNameExists;
    private TemplateItem _projectTemplateRootFolder;
    private TemplateItem _selectedFolder;

    #endregion

    #region Properties

    public bool DoNotCreateDrawing { get; set; }

    /// <summary>
    /// Setting the name clears any earlier error and recomputes FileNameExists, whose setter raises
    /// the notifications the view needs.
    /// </summary>
    public string DrawingName
    {
      get { return _drawingName; }
      set
      {
        _drawingName = value;
        ErrorMessage = string.Empty;
        FileNameExists = ValidFileName();
      }
    }

    public bool FileNameExists
    {
      get { return _fileNameExists; }
      set
      {
        _fileNameExists = value;
        OnPropertyChanged("FileNameExists");
        OnPropertyChanged("FileNameExistsMessageVisibility");
      }
    }

    public Visibility FileNameExistsMessageVisibility
    {
      get
      {
        if (FileNameExists == false)
          return Visibility.Collapsed;
        else
          return Visibility.Visible;
      }
    }

    public StartPageViewModel Masterpage
    {
      get { return ParentPage as StartPageViewModel; }
    }

    /// <summary>
    /// Changing the folder reruns the archive lookup, because the same name can be free in one
    /// folder and taken in another.
    /// </summary>
    public TemplateItem SelectedFolder
    {
      get { return _selectedFolder; }
      set
      {
        _selectedFolder = value;
        FileNameExists = ValidFileName();
      }
    }

    /// <summary>
    /// The folder tree is shown only when a template other than the empty project is selected on
    /// the name page.
    /// </summary>
    public Visibility TemplateBrowserVisibility
    {
      get 
      {
        if (Masterpage.ProjectNamePage.TemplateSelected == false)
          return Visibility.Collapsed;
        else
          return Visibility.Visible;
      }
    }

    /// <summary>
    /// Yields only the root item, so a tree control gets a one-element collection; the root is null
    /// until OnActivatePage has run.
    /// </summary>
    public IEnumerable<TemplateItem> TemplateFolders
    {
      get
      {
        yield return _projectTemplateRootFolder;
      }
    }

    #endregion

    #region Constructors

    public CreateDrawingViewModel(DocumentTypeProviderRegistry documentTypeProviderRegistry,
        IProjectServices projectServices)
      : base("Neue Zeichnung anlegen")
    {
      _projectServices = projectServices;
      _documentTypeProviderRegistry = documentTypeProviderRegistry;
      Image = ImageHelper.CreateBitmapImageFromResource(this, null);
      DrawingName = "Zeichnung";
    }

    #endregion

    #region Methods

    /// <summary>
    /// Returns the error text for a bound property, or null when there is none; only DrawingName is
    /// checked, against the characters FileIOHelper rejects. IsPageValid reuses this.
    /// </summary>
    public override string this[string columnName]
    {
      get
      {
        if (columnName == "DrawingName")
        {
          if (!FileIOHelper.IsValidFileName(DrawingName))
          {
            return "Die folgenden Zeichen sind nicht erlaubt: " + FileIOHelper.NotAllowedCharacters;
          }
        }

        return null;
      }
    }

    protected override string GetSummaryText()
    {
      if (DoNotCreateDrawing)
        return "Es wird keine Zeichnung erstellt.";

      if (string.IsNullOrEmpty(Masterpage.ProjectNamePage.SelectedTemplateViewModel.Path))
      {
        return string.Format("Es wird eine Zeichnung mit dem Namen '{0}' erstellt.", DrawingName);
      }

      return string.Format("Es wird eine Zeichnung mit dem Namen '{0}' im Ordner '{1}' ihres Projektes erstellt.", DrawingName, SelectedFolder.FullName);
    }

    protected override void OnActivatePage()
    {
      // The template is reloaded on every activation, so switching templates on the name page and
      // coming back shows the new tree; the root is renamed to the project name.
      _projectTemplateRootFolder = new ProjectTemplate(Masterpage.ProjectNamePage.SelectedTemplateViewModel.Path).RootFolder;
      _projectTemplateRootFolder.Name = Masterpage.ProjectNamePage.ProjectName;
    }

    protected override void OnWizardCompleted()
    {
      if (DoNotCreateDrawing)
        return;

      DocumentFolder folder = _projectServices.ActiveProject.ProjectFolder;

      var pnp = ParentPage.SubPages.FirstOrDefault(p => p is EnterProjectNameViewModel) as EnterProjectNameViewModel;

      if (!string.IsNullOrEmpty(pnp.SelectedTemplateViewModel.Path))
      {
        // With a template, the selected item's FullName is resolved as a project-relative path to
        // find the matching folder in the new project.
        folder = _projectServices.ActiveProject.GetDocumentByRelativeProjectPath(SelectedFolder.FullName) as DocumentFolder;
      }

      try
      {
        // Creates the document through the provider registered for DwgDocument and opens it for
        // editing at once.
        folder.Documents.AddNew(DrawingName, _documentTypeProviderRegistry.GetDocumentTypeProviderForType(typeof(DwgDocument))).Edit();       
      }
      catch (Exception ex)
      {
        _projectServices.ActiveProject?.Close(false);
        ErrorMessage = ex.Message;
        CancelOnWizardCompleted = true;

        // ProjectPath has the form folder\name\name.dpj, so GetDirectoryName yields folder\name,
        // the project's own folder, which is deleted with all its contents.
        Directory.Delete(Path.GetDirectoryName(pnp.ProjectPath), true);
      }
    }

    /// <summary>
    /// Skipping the drawing always passes; otherwise invalid characters, an empty name, a missing
    /// folder when a template is used, or an existing name fail the page.
    /// </summary>
    protected override bool IsPageValid()
    {
      if (DoNotCreateDrawing)
        return true;

      if (!string.IsNullOrEmpty(this["DrawingName"]))
        return false;

      if (string.IsNullOrEmpty(DrawingName))
        return false;

      if (!string.IsNullOrEmpty(Masterpage.ProjectNamePage.SelectedTemplateViewModel.Path) && SelectedFolder == null)
        return false;

      if (FileNameExists)
        return false;
           
      return true;
    }

    protected override bool IsPageEnabled()
    {
      var projectNamePage = ParentPage.SubPages.OfType<EnterProjectNameViewModel>().Single();

      // The page is disabled only when the selected path is non-null and equals
      // FromExistingProjectTemplate's path; that case also sets DoNotCreateDrawing, and this
      // method never sets it back.
      if (projectNamePage.SelectedTemplateViewModel.Path != projectNamePage.FromExistingProjectTemplate.Path || projectNamePage.SelectedTemplateViewModel.Path == null)
      {
        return true;
      }

      DoNotCreateDrawing = true;
      return false;
    }

    #endregion

    #region PrivateMethods

    /// <summary>
    /// Reports whether the template archive already holds a .dwg with the current name in the
    /// selected folder. The empty project returns false without opening any archive.
    /// </summary>
    private bool ValidFileName()
    {
      if (Masterpage == null || _selectedFolder == null)
        return true;

      var projectNamePage = ParentPage.SubPages.OfType<EnterProjectNameViewModel>().Single();
      if (projectNamePage.SelectedTemplateViewModel == projectNamePage.EmptyProjectTemplateViewModel)
        return false;

      using ZipFile zf = new ZipFile(Masterpage.ProjectNamePage.SelectedTemplateViewModel.Path);

      string entryPath;
      if (_selectedFolder.Parent == null)
      {
        entryPath = DrawingName + ".dwg";
      }
      else
      {
        // Drops everything up to and including the first slash: a FullName of Projekt1/Plaene/EG
        // gives Plaene/EG/Zeichnung.dwg.
        entryPath = _selectedFolder.FullName.Substring(_selectedFolder.FullName.IndexOf("/", StringComparison.Ordinal) + 1) + "/" + DrawingName + ".dwg";
      }

      var test = zf.GetEntry(_selectedFolder.FullName);

      zf.FindEntry(entryPath, true);

      // FindEntry returns the entry index or -1; the true argument makes the lookup ignore case.
      return (zf.FindEntry(entryPath, true) != -1);
    }

    #endregion
  }
}
