/*
 * Holds the most recently opened project paths, newest first and capped at ten. It loads them
 * lazily from a semicolon-separated string in the engine settings and writes that string back
 * after every add or remove. The list is exposed as an observable collection, and each change
 * raises HasRecentProjects and rebuilds the application's taskbar jump list with one task per
 * project. When the user removes entries from the jump list, the list is reloaded from the
 * remaining tasks, and a shared flag stops that reload from triggering another rebuild.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Engine.Resolver;
using System.Runtime.Versioning;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Settings;
using System.Collections.ObjectModel;
using System.Windows.Shell;
using System.Windows;
using System.Reflection;

namespace Talrovel.Studio.Engine.DocumentModel
{
  public class RecentProjectList : INotifyPropertyChanged
  {
    private const int RecentProjectsMax = 10;

    private EngineSettings _settings;

    private ObservableCollection<RecentProjectListItem> _recentProjects;

    /// <summary>
    /// Set while one side of the list and jump-list sync is running, so the change it causes on the
    /// other side is not mirrored back.
    /// </summary>
    private bool _isRecursiveRefresh;

    public ObservableCollection<RecentProjectListItem> RecentProjects
    {
      get
      {
        // First access builds everything. InitRecentProjects assigns _recentProjects before
        // loading, so the RecentProjects reads inside Load return the new collection instead of
        // re-entering here. The jump list is hooked up afterwards, so the loaded items produce one
        // refresh rather than one per item.
        if (_recentProjects == null)
        {
          InitRecentProjects();
          InitJumpList();
        }

        return _recentProjects;
      }
    }

    public bool HasRecentProjects
    {
      get { return RecentProjects.Count > 0; }
    }

    private void InitRecentProjects()
    {
      _recentProjects = new ObservableCollection<RecentProjectListItem>();
      _recentProjects.CollectionChanged += RecentProjects_CollectionChanged;

      _settings = ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<EngineSettings>(null);
      Load();
    }

    public void AddRecentProject(string projektDateiPfad, Talrovel.Common.ProjectData.Model.ProjektDeckblatt projektDeckblatt)
    {
      // An existing entry with the same path is replaced by the new one on top. Example: with ten
      // entries the list briefly holds eleven, and the oldest is then dropped.
      var existingItem = RecentProjects.FirstOrDefault(p => p.ProjektDateiPfad == projektDateiPfad);
      if (existingItem != null)
      {
        RecentProjects.Remove(existingItem);
      }
      RecentProjects.Insert(0, new RecentProjectListItem(projektDateiPfad, projektDeckblatt));
      if (RecentProjects.Count > RecentProjectsMax)
      {
        RecentProjects.RemoveAt(RecentProjects.Count - 1);
      }

      Save();
    }

    public void AddRecentProject(string projektDateiPfad)
    {
      // Paths compare ordinally and case-sensitively; SingleOrDefault throws if the path is
      // present more than once.
      var itemToPlaceOnTop = RecentProjects.SingleOrDefault(p => p.ProjektDateiPfad == projektDateiPfad);

      if (itemToPlaceOnTop != null)
      {
        // This is a reference comparison; an entry already on top stays in place, though Save
        // still runs.
        if (RecentProjects.First() != itemToPlaceOnTop)
        {
          RecentProjects.Remove(itemToPlaceOnTop);
          RecentProjects.Insert(0, itemToPlaceOnTop);
        }
      }
      else
      {
        RecentProjects.Insert(0, new RecentProjectListItem(projektDateiPfad));
        if (RecentProjects.Count > RecentProjectsMax)
        {
          RecentProjects.RemoveAt(RecentProjects.Count - 1);
        }
      }

      Save();
    }

    public void RemoveRecentProject(RecentProjectListItem item)
    {
      RecentProjects.Remove(item);
      Save();
    }

    public void RemoveRecentProject(string project)
    {
      // An unknown path yields null, removing null finds nothing, and the unchanged list is saved
      // again.
      var item = RecentProjects.SingleOrDefault(p => p.ProjektDateiPfad == project);
      RemoveRecentProject(item);
    }

    private void RecentProjects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      OnPropertyChanged("HasRecentProjects");
    }

    private void Load()
    {
      // An empty settings string splits into one empty entry, which Load skips, so the list starts
      // empty.
      string[] projects = _settings.RecentProjects.Split(';');
      Load(projects);
    }

    public void Load(IEnumerable<string> projects)
    {
      // Each Clear and Add fires CollectionChanged, so after initialization every change rebuilds
      // the jump list unless the recursion flag is set.
      RecentProjects.Clear();

      foreach (var project in projects)
      {
        if (!string.IsNullOrEmpty(project))
        {
          RecentProjects.Add(new RecentProjectListItem(project));
        }
      }
    }

    private void Save()
    {
      // Inverse of Load: paths are joined with ';' in display order.
      _settings.RecentProjects = string.Join(";", RecentProjects.Select(p => p.ProjektDateiPfad));
    }

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    #region JumpList

    private readonly JumpList _applicationJumpList = new JumpList();

    private void InitJumpList()
    {
      RecentProjects.CollectionChanged += OnRecentProjectListChanged;
      _applicationJumpList.JumpItemsRemovedByUser += OnJumpListChanged;

      // Registers this jump list for the running WPF application, so Application.Current must
      // already exist.
      JumpList.SetJumpList(Application.Current, _applicationJumpList);
      RefreshJumpList();
    }

    private void OnJumpListChanged(object sender, JumpItemsRemovedEventArgs args)
    {
      if (!_isRecursiveRefresh)
      {
        try
        {
          _isRecursiveRefresh = true;

          // Rebuilds the list from the tasks still present. RefreshJumpList wrapped each argument
          // in quotes, so stripping them yields the bare path. Load's collection changes reach
          // OnRecentProjectListChanged while the flag is set and are ignored there.
          string[] projects = _applicationJumpList.JumpItems
            .OfType<JumpTask>()
            .Select(item => item.Arguments.Replace("\"", ""))
            .ToArray();
          Load(projects);
          Save();
        }
        finally
        {
          _isRecursiveRefresh = false;
        }
      }
    }

    private void OnRecentProjectListChanged(object sender, NotifyCollectionChangedEventArgs args)
    {
      //  Wenn der betreffende Aufruf von einer internen Operation gekommen ist
      //  soll nichts unternommen werden, um Rekursion zu vermeiden.
      if (!_isRecursiveRefresh)
      {
        try
        {
          _isRecursiveRefresh = true;
          RefreshJumpList();
        }
        finally
        {
          _isRecursiveRefresh = false;
        }
      }
    }

    private void RefreshJumpList()
    {
      // The jump list is always rebuilt completely from RecentProjects in the same order, and it
      // reaches the shell only through Apply.
      _applicationJumpList.JumpItems.Clear();
      foreach (var recentProjectListItem in RecentProjects)
      {
        // Quoting keeps a path with spaces as a single command-line argument; choosing the task
        // starts the entry assembly with that path.
        var jumpTask = new JumpTask
        {
          //  Wir wollen die Bezeichnung anzeigen und das Projekt öffnen, wenn man
          //  auf einen Eintrag im Kontextmenü ("optional-rechtsklick") auf die Anwendung klickt.
          Title = recentProjectListItem.ProjektNummerUndName,
          Arguments = "\"" + recentProjectListItem.ProjektDateiPfad + "\"",
          CustomCategory = "Projekte",
          Description = recentProjectListItem.ProjektDateiPfad,
          ApplicationPath = Assembly.GetEntryAssembly().Location
        };

        _applicationJumpList.JumpItems.Add(jumpTask);
      }

      _applicationJumpList.Apply();
    }

    #endregion
  }
}
