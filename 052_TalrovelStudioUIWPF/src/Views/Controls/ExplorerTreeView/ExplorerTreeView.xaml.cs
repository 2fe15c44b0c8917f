/*
 * Builds a folder tree from the logical drives and reads a folder's children from disk only when
 * that node is first expanded. The selected node and the Path property follow each other both
 * ways. On load it creates the drive nodes and navigates to InitialDirectory, else the active
 * project's folder, else a default. Selecting a node writes its folder into Path, and setting Path
 * from outside walks the tree down to that folder, loading levels on the way. F5 rebuilds the
 * tree, and HasFocus mirrors the tree's focus.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Views.Controls.ExplorerTreeView
{
    // http://codereview.stackexchange.com/questions/64157/filesystem-enumeration-in-wpf-treeview

    /// <summary>
    /// Interaction logic for ExplorerTreeView.xaml
    /// </summary>
    public partial class ExplorerTreeView : UserControl
    {
        // Dummy node used to fake starting child nodes
        private const object DummyNode = null;

        /// <summary>
        /// The empty default leads nowhere, because NavigateTo returns at once for a folder that
        /// doesn't exist.
        /// </summary>
        public static readonly DependencyProperty PathProperty = DependencyProperty.Register(nameof(Path), typeof(string), typeof(ExplorerTreeView), new PropertyMetadata(string.Empty, PathChanged));
        public static readonly DependencyProperty HasFocusProperty = DependencyProperty.Register(nameof(HasFocus), typeof(bool), typeof(ExplorerTreeView));

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ExplorerTreeView"/>-Klasse.
        /// </summary>
        public ExplorerTreeView()
        {
            InitializeComponent();
            Loaded += ExplorerTreeView_Loaded;
        }

        public string InitialDirectory { get; set; }

        /// <summary>
        /// Works like the default constructor, except that the given folder takes priority over the
        /// project folder as the starting point.
        /// </summary>
        public ExplorerTreeView(string initialDirectory)
        {
            InitializeComponent();
            InitialDirectory = initialDirectory;
            Loaded += ExplorerTreeView_Loaded;
        }

        /// <summary>
        /// Walks down from the drive node one folder name at a time, loading children where a level
        /// hasn't been read yet and expanding each level on the way. At the end it selects the
        /// deepest node it matched and scrolls to it. A name that can't be matched is skipped, and
        /// the next name is looked up at the same level.
        /// </summary>
        public void NavigateTo(string directoryPath)
        {
            // Clearing the old selection first makes the final IsSelected = true raise
            // SelectedItemChanged even when the same node is chosen again.
            if (FoldersTree.SelectedItem != null)
                (FoldersTree.SelectedItem as TreeViewItem).IsSelected = false;

            TreeViewItem itemToDisable = null;
            string[] folderNames;
            if (Directory.Exists(directoryPath))
            {
                // Example: "C:\Projects\Demo" splits into "C:", "Projects" and "Demo". The
                // backslash is put back on the first part so it matches the drive header "C:\"
                // from GetLogicalDrives, and RemoveEmptyEntries drops the empty part that a
                // trailing backslash would leave.
                folderNames = directoryPath.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                folderNames[0] += @"\";
            }
            else
            {
                return;
            }

            TreeViewItem navTolocalCumulitive = new TreeViewItem();
            navTolocalCumulitive = FoldersTree.Items.Cast<TreeViewItem>().Where(subitem => string.Equals(subitem.Header.ToString(), folderNames[0], StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (navTolocalCumulitive == null)
                return;
            navTolocalCumulitive.IsExpanded = true;
            for (int counter = 1; counter < folderNames.Length; counter++)
            {
                TreeViewItem newNav = navTolocalCumulitive.Items.Cast<TreeViewItem>().Where(subitem => subitem.Header.ToString() == folderNames[counter]).FirstOrDefault();
                // A missing name usually means the level still holds only its placeholder, so
                // CreateSubNodes reads the level from disk and the search runs again.
                if (newNav == null)
                    CreateSubNodes(navTolocalCumulitive);
                newNav = navTolocalCumulitive.Items.Cast<TreeViewItem>().Where(subitem => subitem.Header.ToString() == folderNames[counter]).FirstOrDefault();
                if (newNav != null)
                {
                    navTolocalCumulitive = newNav;
                    // Children whose Tag folder no longer exists are found here, and at most one
                    // of them, the last one found, is removed per level. The null check passes
                    // over a placeholder child.
                    foreach (TreeViewItem item in navTolocalCumulitive.Items)
                    {
                        if (item != null && !Directory.Exists(item.Tag.ToString()))
                        {
                            itemToDisable = item;
                        }
                    }

                    if (itemToDisable != null)
                    {
                        navTolocalCumulitive.Items.Remove(itemToDisable);
                    }

                    navTolocalCumulitive.IsExpanded = true;
                }
            }

            // This is the deepest matched node; selecting it raises SelectedItemChanged, which
            // writes its folder back into Path.
            navTolocalCumulitive.IsSelected = true;
            navTolocalCumulitive.BringIntoView();
        }

        private void ExplorerTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is added to the visual tree again, and a
            // filled tree is kept. F5 clears the items first so that this method rebuilds them.
            if (_FoldersTree.Items.Count > 0)
            {
                return;
            }

            // Priority of the starting folder: InitialDirectory, then the active project's
            // ProjectPath, then this default.
            string navigateTo = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            var p = StudioEngine.Projects.ActiveProject;
            if (p != null)
            {
                if (!string.IsNullOrEmpty(p.ProjectPath))
                {
                    navigateTo = StudioEngine.Projects.ActiveProject.ProjectPath;
                }
            }

            if (!string.IsNullOrEmpty(InitialDirectory))
            {
                navigateTo = InitialDirectory;
            }

            foreach (string drive in Directory.GetLogicalDrives())
            {
                if (Directory.Exists(drive))
                {
                    // Each drive starts with one null placeholder child so it shows an expander
                    // before its folders are read.
                    TreeViewItem item = new TreeViewItem
                    {
                        Header = drive,
                        Tag = drive,
                        Items = { DummyNode }
                    };
                    item.Expanded += FolderExpanded;
                    // Only drive nodes get IsRootLevel set to true; deeper nodes keep the default
                    // false.
                    TreeViewItemProperties.SetIsRootLevel(item, true);
                    _FoldersTree.Items.Add(item);
                }
            }

            NavigateTo(navigateTo);
        }

        void FolderExpanded(object sender, RoutedEventArgs e)
        {
            var item = (TreeViewItem)sender;

            // A single null child means only the placeholder is present. Nodes already loaded are
            // left alone, so collapsing and expanding again doesn't read the disk again.
            if (item.Items.Count == 1 && item.Items[0] == DummyNode)
            {
                CreateSubNodes(item);
            }
        }

        void CreateSubNodes(TreeViewItem item)
        {
            // Clearing removes the placeholder first, so if listing fails the node stays empty and
            // loses its expander.
            item.Items.Clear();

            try
            {
                foreach (var subPath in Directory.GetDirectories(item.Tag as string))
                {
                    // Each subfolder gets its own try because reading its files can be refused
                    // while its siblings stay readable; a refused folder is simply left out.
                    try
                    {
                        // Filter for System and DFPs folder
                        if (!subPath.Contains("$") && !System.IO.Path.GetFileName(subPath).StartsWith(".") && Directory.GetFiles(subPath, "*.dpj").Length == 0)
                        {
                            // Only folders that pass the filter get a node: no "$" in the path,
                            // not starting with ".", and no *.dpj file directly inside. The node's
                            // header is the folder's own name and its Tag is the full path.
                            var subItem = new TreeViewItem
                            {
                                Header = new DirectoryInfo(subPath).Name,
                                Tag = subPath,
                                Items = { DummyNode }
                            };
                            subItem.Expanded += FolderExpanded;
                            item.Items.Add(subItem);
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Ignore folder
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Ignore folder
            }
            catch (DirectoryNotFoundException)
            {
                // Ignore folder
            }
        }

        public string Path
        {
            get => (string)GetValue(PathProperty);
            set => SetValue(PathProperty, value);
        }

        /// <summary>
        /// Runs only when the value really changes. When a user selects a node, Path is set and
        /// NavigateTo runs, which deselects and then reselects that node. The reselect sets Path to
        /// the value it already holds, so no further callback follows.
        /// </summary>
        private static void PathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as ExplorerTreeView;
            var newPath = e.NewValue as string;
            if (newPath != null)
            {
                view.NavigateTo(newPath);
            }
        }

        public bool HasFocus
        {
            get => (bool)GetValue(HasFocusProperty);
            set => SetValue(HasFocusProperty, value);
        }

        public TreeView FoldersTree => _FoldersTree;

        private void _FoldersTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Null arrives while NavigateTo clears the old selection, and Path keeps its value
            // then.
            if (e.NewValue == null)
                return;

            TreeViewItem item = e.NewValue as TreeViewItem;

            Path = item.Tag as string;
        }

        /// <summary>
        /// GotFocus and LostFocus are routed events, so focus moving between items inside the tree
        /// also passes through these handlers.
        /// </summary>
        private void _FoldersTree_GotFocus(object sender, RoutedEventArgs e)
        {
            HasFocus = true;
        }

        private void _FoldersTree_LostFocus(object sender, RoutedEventArgs e)
        {
            HasFocus = false;
        }

        private void _FoldersTree_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F5)
            {
                // Emptying the tree lets the Loaded handler pass its guard, rebuild the drive
                // nodes and navigate to its starting folder.
                string currentPath = this.Path;
                this._FoldersTree.Items.Clear();
                this.ExplorerTreeView_Loaded(this, null);
                // If Path names a folder that has been removed, its last segment is cut off, e.g.
                // "C:\Data\Old" becomes "C:\Data", before navigating.
                if (!Directory.Exists(currentPath) && currentPath.LastIndexOf('\\') >= 0)
                    currentPath = currentPath.Substring(0, currentPath.LastIndexOf('\\'));

                NavigateTo(currentPath);
            }
        }
        
    }
}
