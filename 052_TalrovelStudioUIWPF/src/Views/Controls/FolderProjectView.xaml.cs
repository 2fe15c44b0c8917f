/*
 * Lists the subfolders of Path that contain at least one .dpj file, as ProjectInfo entries shown
 * in ProjectList. Each change of Path rebuilds the list. Double-clicking an entry opens that
 * project through StudioEngine.Projects and restores its documents into the docking manager passed
 * in. The value-changed handler is removed when the view unloads and added again, with a rescan,
 * when it loads.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.UI.WPF.Extensions;
using Talrovel.Studio.UI.WPF.Services.Docking;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    public partial class FolderProjectView
    {
        /// <summary>
        /// One list entry: the full path of a project file, and that file's name without extension
        /// as the shown name.
        /// </summary>
        public class ProjectInfo
        {
            public string ProjectPath { get; set; }

            public string ProjectName => System.IO.Path.GetFileNameWithoutExtension(ProjectPath);

            public ProjectInfo()
            {
            }
        }

        private readonly IDockingManager _dockingManager;

        /// <summary>
        /// Bound as ProjectList.ItemsSource, so Clear and Add in RefreshView update the list
        /// directly.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ProjectInfo> Projects = new System.Collections.ObjectModel.ObservableCollection<ProjectInfo>();

        public FolderProjectView(IDockingManager dockingManager)
        {
            _dockingManager = dockingManager;
            InitializeComponent();

            // Refreshing through a descriptor callback needs the instance, because the static
            // property metadata has no change callback. Every change of Path while the view is
            // loaded rescans the folder, and loading again rescans it.
            DependencyPropertyDescriptor.FromProperty(PathProperty, typeof(FolderProjectView)).AddValueChanged(
                this, OnPathChanged);
            Loaded += OnViewLoaded;
            Unloaded += OnViewUnloaded;

            ProjectList.ItemsSource = Projects;
        }

        private void OnPathChanged(object sender, System.EventArgs args)
        {
            RefreshView();
        }

        /// <summary>
        /// Starts true because the constructor already registers the handler. The first Loaded
        /// therefore neither registers again nor rescans, and no handler is ever registered twice.
        /// </summary>
        private bool _pathTracked = true;

        /// <summary>
        /// Runs only after an Unloaded has removed the handler, for example when the view is docked
        /// somewhere else.
        /// </summary>
        private void OnViewLoaded(object sender, RoutedEventArgs e)
        {
            if (_pathTracked)
                return;
            DependencyPropertyDescriptor.FromProperty(PathProperty, typeof(FolderProjectView)).AddValueChanged(
                this, OnPathChanged);
            _pathTracked = true;
            RefreshView();
        }

        /// <summary>
        /// Removing the handler lets the property descriptor drop its reference to this view.
        /// </summary>
        private void OnViewUnloaded(object sender, RoutedEventArgs e)
        {
            if (!_pathTracked)
                return;
            DependencyPropertyDescriptor.FromProperty(PathProperty, typeof(FolderProjectView)).RemoveValueChanged(
                this, OnPathChanged);
            _pathTracked = false;
        }

        public static readonly DependencyProperty PathProperty = DependencyProperty.Register(
                     "Path",
                     typeof(string),
                     typeof(FolderProjectView),
                     new PropertyMetadata(string.Empty));

        [Category("Studio")]
        public string Path
        {
            get { return (string)GetValue(PathProperty); }
            set { SetValue(PathProperty, value); }
        }

        /// <summary>
        /// Clears first, so an empty or missing Path leaves an empty list. Only direct subfolders
        /// are searched, and only their top level; files lying in Path itself are ignored. Example:
        /// under Path, folder A holds A.dpj, B holds none, and C holds x.dpj and y.dpj. That gives
        /// two entries, A.dpj and whichever file GetFiles lists first for C.
        /// </summary>
        protected void RefreshView()
        {
            Projects.Clear();

            if (string.IsNullOrEmpty(this.Path) || !Directory.Exists(Path))
                return;

            foreach (var project in Directory.GetDirectories(Path).Select(item => new { folder = item, projectFiles = Directory.GetFiles(item, "*.dpj") }).Where(b => b.projectFiles.Count() > 0).Select(b => new ProjectInfo() { ProjectPath = b.projectFiles.FirstOrDefault() }))
            {
                Projects.Add(project);
            }
        }

        private void Button_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The button's DataContext is the ProjectInfo of its list entry. A null result from
            // OpenProject means there is nothing whose documents could be restored.
            var info = (sender as Button).DataContext as ProjectInfo;
            var ret = StudioEngine.Projects.OpenProject(info.ProjectPath);

            if (null == ret)
                return;

            ret.RestoreDocuments(_dockingManager);
        }
    }
}
