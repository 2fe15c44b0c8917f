/*
 * Represents a drawing file in a project and links it to an external CAD application. The
 * constructor builds one open-with command per installed CAD version, and Edit starts the chosen
 * application, attaches drawing events and marks the document open until the drawing reports it
 * closed. Companion data sits in the archive FileName + ".archiv": its ObjectRepository.storage
 * entry backs the object repository, and DrawingSettings.xml plus the project data store live in
 * the folder the archive provides. The provider load opens that archive for the document's
 * lifetime, while DocumentProperties and GetDocumentGuid open it only briefly and reset
 * ObjectRepository to null afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.Commands;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Graphics;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.EntityModel;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Services;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Exceptions;
using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Ui.Wpf.Commands;
using Microsoft.Practices.Unity;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Ui.Wpf;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  using DrawingObjectEventArgs = Talrovel.Core.CadApi.DrawingObjectEventArgs;

  public class DwgDocument : Document, IDwgDocument
  {
    private readonly IConfigurationDataRepository _configurationDataRepository;
    private readonly IDockingManager _dockingManager;
    private readonly DrawingInfo _drawingInfo;
    private readonly IStatusBar _statusBar;
    /// <summary>
    /// True from a successful Edit until DrawingClosed; while set, CanEdit disables every command
    /// and Edit only activates the existing view.
    /// </summary>
    private bool _isEditorOpen;

    /// <summary>
    /// Passed to DwgDocumentProvider's base constructor as the document type name.
    /// </summary>
    public static string DocumentName = "CAD Document";

    public DwgDocument(string fileName)
      : base(fileName)
    {
      // A null repository is what DocumentProperties and GetDocumentGuid test to decide whether to
      // open the archive temporarily.
      ObjectRepository = null;
      _drawingInfo = new DrawingInfo();
      _statusBar = ServiceLocator.Resolve<IStatusBar>();
      _configurationDataRepository = ServiceLocator.Resolve<IConfigurationDataRepository>();
      _dockingManager = ServiceLocator.Resolve<IDockingManager>();
      CadConfiguration cadConfig = _configurationDataRepository.GetObject<CadConfiguration>();
      // Only the version equal to the configured default CAD system becomes DefaultCommand; if
      // none matches, this loop leaves DefaultCommand unset.
      foreach (var cadVersion in CadVersionRegistry.Instance.InstalledVersions)
      {
        var isMain = cadVersion == cadConfig.DefaultCADSystem;
        // The digit separates the default from the rest, e.g. a default version named V1 gives
        // 20_StartCAD0_V1 and another named V2 gives 20_StartCAD1_V2.
        var id = string.Format("20_StartCAD{0}_{1}", isMain ? 0 : 1, cadVersion.Name);
        var displayName = "Öffnen mit '" + cadVersion.DisplayName + "'";
        var hint = "Dieses Dokument mit '" + cadVersion.DisplayName + "' öffnen";
        // Every command shares Edit and CanEdit, so all of them are disabled together once any
        // editor is open.
        var command = new DelegateCommand<CadVersion>(Edit, CanEdit);
        var wpfCommandAdapter = new WpfCommandAdapter(id, displayName, hint, command, cadVersion, cadVersion.Image);
        if(isMain)
          DefaultCommand = wpfCommandAdapter;
        _commands.Add(wpfCommandAdapter);
      }
    }

    /// <summary>
    /// Both are opened from the same .archiv file when the provider loads the document and are
    /// disposed in Close; AutoSaveArchive supplies the recovery path for the repository.
    /// </summary>
    public PinkArchiv Archive { get; private set; }
    public PinkArchiv AutoSaveArchive { get; private set; }


    public CadDocument CadDocument { get; set; }

    public override DocumentProperties DocumentProperties
    {
      get
      {
        if (ObjectRepository != null)
          return base.DocumentProperties;
        // Without a loaded repository the archive is opened just long enough to build the
        // properties; a missing archive file yields a freshly created one.
        using (var archive = OpenArchive(FileName + ".archiv"))
        {
          InitializeObjectRepository(archive);
          var res = base.DocumentProperties;
          // Reset so the document stays in its unloaded state after the temporary read.
          ObjectRepository = null;
          return res;
        }
      }
    }

    /// <summary>
    /// Set back to true on every Edit before the CAD application loads the document.
    /// </summary>
    public bool MustConfirmMigrationOfOldVersion { get; set; } = true;

    public IDrawingInfo DrawingInfo
    {
      get { return _drawingInfo; }
    }

    public bool IsRecoveredDocument { get; set; }

    public string RecoveryFileName
    {
      get { return base.RecoveryFileName; }
    }


    public override bool Close(bool canCancel = false)
    {
      var result = true;
      // Cleanup runs when the base close succeeds or the document was not open; a refused close
      // returns false and leaves the CAD document, repository and archives as they were.
      if (IsOpen)
      {
        if (!base.Close(canCancel))
          result = false;
      }
      if (result)
      {
        if (CadDocument != null)
          CadDocument.Close();
        ObjectRepository = null;

        if (Archive != null)
        {
          Archive.Dispose();
          Archive = null;
        }
        if (AutoSaveArchive != null)
        {
          AutoSaveArchive.Dispose();
          AutoSaveArchive = null;
        }

        // The OnClosed override below is empty, so the base handling runs only from here, after
        // the archives are disposed.
        base.OnClosed();
      }

      return result;
    }

    public override void Delete()
    {
      base.Delete();

      // Removes each sibling whose name is the drawing's file name followed by a dot and more,
      // e.g. Plan.dwg.archiv for Plan.dwg.
      foreach (var fileName in Directory.GetFiles(Path.GetDirectoryName(FileName), Path.GetFileName(FileName) + ".*"))
        File.Delete(fileName);
    }

    public void Edit(CadVersion cadVersion)
    {
      if (_isEditorOpen)
      {
        // die bereits geöffnete Anwendung soll aktiviert werden!
        _dockingManager.ActivateViewOfDocument(this);
        return;
      }

      // Registers the drawing info under IDrawingInfo, the property's static type.
      UnityContainer.RegisterInstance(DrawingInfo);

      if (!File.Exists(FileName))
        throw new InvalidUserOperationException(string.Format(CultureInfo.CurrentCulture, "'{0}' kann nicht bearbeitet werden, weil die Datei '{1}' nicht gefunden wurde.", FileNameWithoutPath, FileName), false);

      if (IsFileInExclusivMode(FileName))
        throw new InvalidUserOperationException(string.Format(CultureInfo.CurrentCulture, "'{0}' wird gegenwärtig von einer anderen Applikation bearbeitet oder ist schreibgeschützt.", FileNameWithoutPath), false);

      // The status message is shown for the whole load and removed when the using block ends.
      using (_statusBar.CreateMessage("Lade '" + FileName + "' ...", true, false))
      {
        // Asynchronous activation is switched off during the load and restored in finally, also on
        // an early return or an exception.
        var isDocumentActivationEnabled = _dockingManager.IsAsynchronousDocumentActivationEnabled;
        try
        {
          _dockingManager.IsAsynchronousDocumentActivationEnabled = false;

          // The previous active document is cleared here and restored only if the open is aborted.
          var activeDoc = StudioEngine.Projects.ActiveProject.ActiveDocument;
          StudioEngine.Projects.ActiveProject.ActiveDocument = null;

          var cadApplication = cadVersion.CreateAndStartApplication(FileName);
          // A null application ends Edit without marking the document open.
          if (cadApplication == null)
            return;

          try
          {
            MustConfirmMigrationOfOldVersion = true;
            CadDocument = cadApplication.EditDocument(this);
            var cadEditor = ServiceLocator.Resolve<ICadEditor>();

            // Cleared before the change handlers are attached, so only later erasures and
            // modifications set it again.
            Modified = false;

            new CadAccentuationService(cadEditor).ClearAccentuations(); // Aufhellen nach Laden löschen!

            // These four handlers are removed again in Drawing_DrawingClosed, which also resets
            // _isEditorOpen and IsOpen.
            CadDocument.DrawingClosed += Drawing_DrawingClosed;
            CadDocument.Drawing.ObjectModified += Drawing_ObjectModified;
            CadDocument.Drawing.ObjectErased += Drawing_ObjectErased;
            CadDocument.DrawingSaved += Drawing_DrawingSaved;

            _isEditorOpen = true;
            Activate();

            StudioEngine.Projects.OnActiveDocumentChanged(this);
            IsOpen = true;
          }
          catch (AbortDocumentOpenException)
          {
            // Rolls back an aborted open: Close releases the CAD document and archives, then the
            // earlier active document is restored.
            Modified = false;
            Close();
            StudioEngine.Projects.ActiveProject.ActiveDocument = activeDoc;
          }
        }
        finally
        {
          _dockingManager.IsAsynchronousDocumentActivationEnabled = isDocumentActivationEnabled;
        }
      }
    }


    /// <summary>
    /// Reads the CadDocumentGuid stored under the empty key, opening the archive temporarily and
    /// resetting ObjectRepository when no repository is loaded.
    /// </summary>
    public Guid GetDocumentGuid()
    {
      //Wenn es sich um einen CadDocument handelt, welches bereits zum Projekt hinzugefügt wurde, existiert bereits ein ObjectRepository
      if (ObjectRepository?.ObjectDictionary != null)
        return ObjectRepository.GetObject<CadDocumentGuid>("", true).Guid;

      //Sonst muss ein Archive geöffnet werden, um auf den Guid zugreifen zu können
      using (var archive = OpenArchive(FileName + ".archiv"))
      {
        InitializeObjectRepository(archive);
        var documentGuid = ObjectRepository.GetObject<CadDocumentGuid>("", true).Guid;
        ObjectRepository = null;
        return documentGuid;
      }
    }

    public override void OnAddedToProject()
    {
      // Stores a newly constructed CadDocumentGuid in the archive's repository and saves the
      // archive in place before the base handling; ObjectRepository stays set afterwards, which is
      // the case GetDocumentGuid's first branch handles.
      var archiveFileName = FileName + ".archiv";

      using (var archive = OpenArchive(archiveFileName))
      {
        InitializeObjectRepository(archive);
        ObjectRepository.OpenRepository();
        ObjectRepository.SetObject(new CadDocumentGuid(), "");
        ObjectRepository.SaveRepository();
        archive.Save(archiveFileName, true);
      }

      base.OnAddedToProject();
    }

    public override void Redraw()
    {
      if (CadDocument != null)
        CadDocument.Redraw();
    }

    /// <summary>
    /// Keeps each sibling's suffix after the old full path: renaming C:\P\Plan.dwg to Neu.dwg moves
    /// C:\P\Plan.dwg.archiv to C:\P\Neu.dwg.archiv, with the folder taken up to the last backslash.
    /// </summary>
    public override void Rename(string newName)
    {
      var fileName = FileName;

      foreach (var file in Directory.GetFiles(Path.GetDirectoryName(fileName), Path.GetFileName(fileName) + ".*"))
      {
        var end = file.Substring(fileName.Length);
        var newFileName = Path.Combine(fileName.Substring(0, fileName.LastIndexOf(@"\", StringComparison.InvariantCulture)), newName + end);
        File.Move(file, newFileName);
      }
    }

    public override void Save()
    {
      // Settings and data store are written only while Archive is open, that is after the provider
      // has loaded the document; the base Save runs in every case.
      if (Archive != null && Archive.IsOpen)
      {
        var drawingSettingsFileName = GetDrawingSettingsFileName();
        _drawingInfo.WriteToFile(drawingSettingsFileName);
        SaveDataStore(Path.GetDirectoryName(drawingSettingsFileName));
      }
      base.Save();
    }

    public override void SaveAs(DocumentFolder neuerParentFolder, string neuerDateiName, ExportFilter exportFilter)
    {
      // Unlike Save, this writes settings and data store without checking Archive, then stores a
      // new CadDocumentGuid in the CAD document's repository before the base SaveAs.
      var drawingSettingsFileName = GetDrawingSettingsFileName();
      _drawingInfo.WriteToFile(drawingSettingsFileName);
      SaveDataStore(Path.GetDirectoryName(drawingSettingsFileName));

      CadDocument.ObjectRepository.SetObject(new CadDocumentGuid(), "");
      base.SaveAs(neuerParentFolder, neuerDateiName, exportFilter);
    }

    protected override void OnActivated()
    {
      base.OnActivated();
      // Needs CadDocument, which Edit assigns before it calls Activate.
      CadDocument.Activate();
    }

    /// <summary>
    /// Left empty; Close calls base.OnClosed itself once its cleanup has run.
    /// </summary>
    protected override void OnClosed()
    {
    }

    protected override void OnDocumentTypeProviderLoadedDocument()
    {
      // Archive must be opened before InitializeObjectRepository and GetDrawingSettingsFileName,
      // both of which take paths from it; the entity repository built from the loaded drawing is
      // then registered in this document's container.
      CadDocument.OnDocumentTypeProviderLoadedDocument();

      Archive = OpenArchive(FileName + ".archiv");
      AutoSaveArchive = OpenArchive(FileName + ".archiv");

      InitializeObjectRepository(Archive);

      var drawingSettingsFileName = GetDrawingSettingsFileName();
      _drawingInfo.LoadFromFile(drawingSettingsFileName);
      LoadDataStore(Path.GetDirectoryName(drawingSettingsFileName));

      var entityRepository = CadEntityRepository.Create(CadDocument.Drawing);
      UnityContainer.RegisterInstance(entityRepository);
    }


    protected override void OnEditDocument()
    {
      var allInstalledVersions = CadVersionRegistry.Instance.InstalledVersions.ToList();

      var cadConfiguration = _configurationDataRepository.GetObject<CadConfiguration>();
      var defaultCadSystem = cadConfiguration.DefaultCADSystem;
      // SingleOrDefault throws if more than one installed version equals the default; if none
      // does, the user gets an error naming the missing application.
      var desiredCadVersion = allInstalledVersions.Where(item => item == defaultCadSystem).SingleOrDefault();
      if (desiredCadVersion == null)
        throw new InvalidUserOperationException(string.Format("Die Datei '{0}' kann nicht mit '{1}' bearbeitet werden werden, da die Anwendung '{1}' nicht installiert ist.", FileName, cadConfiguration.DefaultCADSystem), false);

      Edit(desiredCadVersion);
    }


    protected override void OnSaveAsRecoveryFile()
    {
      // The repository is written to AutoSaveArchive's path, not Archive's, then the CAD document
      // writes its own recovery file.
      var objectRepositoryRecoveryFileName = AutoSaveArchive.ProvidePath("ObjectRepository.storage");
      ObjectRepository.SaveRepositoryAs(objectRepositoryRecoveryFileName, false);

      CadDocument.SaveAsRecoveryFile(CadDocument.RecoveryFileName);
    }


    /// <summary>
    /// The version is ignored; the answer depends only on whether an editor is already open.
    /// </summary>
    private bool CanEdit(CadVersion cadVersion)
    {
      return !_isEditorOpen;
    }

    private PinkArchiv CreateArchive()
    {
      return PinkArchiv.Create();
    }

    /// <summary>
    /// Undoes Edit: detaches the four handlers, clears the open flags and drops CadDocument so a
    /// later Edit starts afresh.
    /// </summary>
    private void Drawing_DrawingClosed(object sender, EventArgs e)
    {
      CadDocument.DrawingSaved -= Drawing_DrawingSaved;
      CadDocument.Drawing.ObjectErased -= Drawing_ObjectErased;
      CadDocument.Drawing.ObjectModified -= Drawing_ObjectModified;
      CadDocument.DrawingClosed -= Drawing_DrawingClosed;

      _isEditorOpen = false;
      IsOpen = false;

      CadDocument = null;
      Modified = false;
    }

    /// <summary>
    /// A save clears Modified, while erase and modify events set it.
    /// </summary>
    private void Drawing_DrawingSaved(object sender, DrawingSavedEventArgs e)
    {
      Modified = false;
    }

    private void Drawing_ObjectErased(object sender, DrawingObjectEventArgs e)
    {
      Modified = true;
    }

    private void Drawing_ObjectModified(object sender, DrawingObjectEventArgs e)
    {
      Modified = true;
    }

    private string GetDrawingSettingsFileName()
    {
      // Needs Archive, which is assigned only in OnDocumentTypeProviderLoadedDocument.
      return Archive.ProvidePath("DrawingSettings.xml");
    }

    private void InitializeObjectRepository(PinkArchiv archive)
    {
      CreateObjectRepository(archive.ProvidePath("ObjectRepository.storage"));
    }

    /// <summary>
    /// Returns true on any IOException or refused access, including a missing file; Edit checks existence first so
    /// that case reports its own message.
    /// </summary>
    private bool IsFileInExclusivMode(string fileName)
    {
      FileStream fs = null;
      try
      {
        var fi = new FileInfo(fileName);
        // FileShare.None fails while any other handle is open and ReadWrite fails on a read-only
        // file; both count as in use.
        fs = fi.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
      }
      catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
      {
        return true; // Fehler
      }
      finally
      {
        if (fs != null)
          fs.Close();
      }

      return false; // nicht anderweitig im Einsatz, also alles ok.
    }

    private void LoadDataStore(string dir)
    {
      var projectDataStorePersistence = UnityContainer.Resolve<IProjectDataStorePersistence>();

      // A serialization failure is shown in a message box on the UI thread instead of being
      // thrown, so the document load goes on.
      try
      {
        projectDataStorePersistence.Load(dir);
      }
      catch (SerializationException ex)
      {
        Dispatcher.CurrentDispatcher.ExecuteInUiThread(() =>
        {
          MessageBox.Show("Interner Fehler beim Laden des ProjectDataStore:\n" + ex, "Fehler");
        });
      }
    }

    private PinkArchiv OpenArchive(string archiveFilename)
    {
      PinkArchiv archive = null;
      // An existing file is opened; otherwise, or if Open returns null, a new archive is created.
      if (File.Exists(archiveFilename))
      {
        archive = PinkArchiv.Open(archiveFilename);
      }

      if (archive == null)
        archive = CreateArchive();

      return archive;
    }

    private void SaveDataStore(string dir)
    {
      var projectDataStorePersistence = UnityContainer.Resolve<IProjectDataStorePersistence>();

      projectDataStorePersistence.Save(dir);
    }

  }
}
