/*
 * Shows the active project's folders and documents in a tree, keeps the control's SelectedItem and
 * the tree selection in step, and renders a preview image for the selected document.
 * Right-clicking a tree item builds a context menu from the document's commands, and a
 * double-click runs its DefaultCommand. Pressing the left button stores a start point and a
 * candidate document, and moving far enough then starts a drag. Panels in the tree accept that
 * document under the format "studio_document", or files and folders from the shell, and add them
 * to the target folder. The _isRecursiveCall flag stops selection updates from re-entering the
 * selection handler.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Graphics;
using Talrovel.Common.IO;
using Talrovel.Common.ProjectData.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Telerik.Windows.Controls;
using MessageBox = System.Windows.MessageBox;
using StackPanel = System.Windows.Controls.StackPanel;
using Talrovel.Common.Commands;
using Talrovel.Common.I18n;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    /// <summary>
    /// Interaction logic for ProjectContentBrowser.xaml
    /// </summary>
    public partial class ProjectContentBrowser
    {
        private readonly IProjectServices _projectServices;
        private ImageSource _noPreviewImage;

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
                                "SelectedItem", typeof(object), typeof(ProjectContentBrowser));

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Plain CLR property without change notification, so a value set after the XAML has been
        /// loaded is not pushed to bindings.
        /// </summary>
        public Visibility CheckBoxesVisibility { get; set; }

        /// <summary>
        /// Does nothing when no project is active; otherwise it sets IsChecked on each document
        /// that GetAllDocuments(false) returns for the project's root folder.
        /// </summary>
        public void SetAllItemsChecked(bool isChecked)
        {
            if (_projectServices.ActiveProject == null)
            {
                return;
            }

            foreach (DocumentBase document in _projectServices.ActiveProject.ProjectFolder.GetAllDocuments(false))
            {
                document.IsChecked = isChecked;
            }
        }

        /// <summary>
        /// Document under the pointer at the last left-button press; the mouse-move handler offers
        /// it as drag data.
        /// </summary>
        private DocumentBase _dragDropDocument;
        private Point _startPoint;

        public ProjectContentBrowser()
        {
            // Resolved before InitializeComponent, because the tree's ItemsSource and
            // SetAllItemsChecked both read this service.
            _projectServices = ServiceLocator.Resolve<IProjectServices>();

            InitializeComponent();
            ProjectTree.ItemsSource = _projectServices;

            SetAllItemsChecked(true);
            // Subscribed last, so the first root item is selected once the tree has generated its
            // containers.
            ProjectTree.ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
        }

        /// <summary>
        /// Forces a layout pass, then selects and focuses the container of the first root item as
        /// soon as the generator reports ContainersGenerated. It returns early when no project is
        /// active, and a NullReferenceException during selection is swallowed.
        /// </summary>
        void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            if (_projectServices.ActiveProject == null)
            {
                return;
            }

            ProjectTree.UpdateLayout();

            if (ProjectTree.ItemContainerGenerator.Status ==
                System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                if ((ProjectTree.Items.Count > 0))
                {
                    TreeViewItem tvItem = ProjectTree.ItemContainerGenerator.ContainerFromItem(ProjectTree.Items[0]) as TreeViewItem;
                    try
                    {
                        if (tvItem != null)
                        {
                            tvItem.IsSelected = true;
                            tvItem.Focus();
                        }
                    }
                    catch (NullReferenceException)
                    {
                        //ignore
                    }
                }
            }
        }

        /// <summary>
        /// Created on first use and cached in _noPreviewImage; if the loaded image is null, the
        /// next read tries to load it again.
        /// </summary>
        private ImageSource NoPreviewImage
        {
            get
            {
                if (_noPreviewImage == null)
                {
                    var lazyImage = new LazyLoadedImage(this, "Images/no_preview.png");
                    _noPreviewImage = lazyImage.Image;
                }
                return _noPreviewImage;
            }
        }

        #region Events
        /// <summary>
        /// Erzeugt die Command-Optionen des gewählten Dokuments und zeigt sie in einem Contextmenu an.
        /// </summary>
        private void ProjectTreeContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // VisualUpwardSearch compares exact types, so only an element whose runtime type is
            // RadTreeViewItem ends the walk, not a subclass.
            DependencyObject tvItem = VisualUpwardSearch<RadTreeViewItem>(e.OriginalSource as FrameworkElement);
            if (tvItem == null)
            {
                e.Handled = true;
                return; //do not show context, when the user is not clicking a part of the RadTreeView
            }

            var source = ((FrameworkElement) (tvItem as RadTreeViewItem)).DataContext;
            SelectedItem = source;

            DocumentBase document = SelectedItem as DocumentBase;
            ProjectTree.SelectedItem = document;

            TreeMenu.Items.Clear();

            if (document != null)
            {
                // Menu entries follow ascending command ID; a StudioCommand shows its
                // registration's MenuText, and any other command shows its Name.
                foreach (Command command in(document.Commands.OrderBy(command => command.ID)))
                {
                    var studioCommand = command as StudioCommand;
                    var headerString = studioCommand != null
                                           ? studioCommand.CommandRegistration.MenuText
                                           : command.Name;

                    TreeMenu.Items.Add(new RadMenuItem()
                                           {
                                               Header = headerString,
                                               ToolTip = command.Description,
                                               Icon = new System.Windows.Controls.Image
                                                          {
                                                              Source = command.Image,
                                                              Width=16,
                                                              Height=16,
                                                              Stretch = Stretch.UniformToFill,
                                                          },
                                               Command = new WpfCommandAdapter(command)
                                           });
                }
            }
            // Marking the event handled when no entries were added prevents an empty menu from
            // opening, for example for an item that is not a DocumentBase.
            e.Handled = TreeMenu.Items.Count == 0;
        }

        private void ProjectTreePreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            SelectedItem = ProjectTree.SelectedItem;
	        if (e.ClickCount == 2)
	        {
			    // Only a DocumentBase with a DefaultCommand reacts to a double-click. e.Handled is
			    // set only when the command succeeds; an InvalidUserOperationException is shown as
			    // a warning, and other exceptions propagate.
			    var doc = ProjectTree.SelectedItem as DocumentBase;
			    // Double Click only for commands
				if(doc != null && doc.DefaultCommand != null)
				{
					try
					{
						doc.DefaultCommand.Execute(null);
						e.Handled = true;
					}
					catch (InvalidUserOperationException ex)
					{
						StudioDialogs.ShowMessageBox(ex.Message,
						                             "Hinweis",
						                             TalrovelMessageBoxButton.OK,
						                             TalrovelMessageBoxImage.Warning,
						                             TalrovelMessageBoxResult.OK);
					}
				}
	        }
        }

        /// <summary>
        /// Walks VisualTreeHelper parents from source until it reaches an element whose exact type
        /// is T; it returns null when there is no such ancestor or when source is null.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T >(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
                source = VisualTreeHelper.GetParent(source);

            return source;
        }

        /// <summary>
        /// Only a Document asks its DocumentTypeProvider for a preview of its file; any other
        /// selection, or a null result, shows NoPreviewImage.
        /// </summary>
        private void RenderPreviewImage()
        {
            var doc = SelectedItem as Document;
            ImageSource imageSource = null;
            if (doc != null)
            {
                imageSource = doc.DocumentTypeProvider.TryGetPreviewImage(doc.FileName);
            }

            if (imageSource == null)
            {
                imageSource = NoPreviewImage;
            }

            PreviewImage.Source = imageSource;
        }

        /// <summary>
        /// A drag starts only while the left button is down and both axes moved more than one unit
        /// from _startPoint. Example: a press at (10,10) and a move to (12,11) give diff (-2,-1),
        /// so |Y| = 1 does not start a drag.
        /// </summary>
        private void ProjectTreePreviewMouseMove(object sender, MouseEventArgs e)
        {
			Point mousePos = e.GetPosition(null);
			Vector diff = _startPoint - mousePos;
			if (e.LeftButton == MouseButtonState.Pressed &&
				Math.Abs(diff.X) > 1 && Math.Abs(diff.Y) > 1 && _dragDropDocument != null)
			{
				// The document is wrapped under the custom format "studio_document";
				// StackPanelDrop and StackPanel_DragOver read that same key.
				DragDrop.DoDragDrop(this, new DataObject("studio_document", _dragDropDocument), DragDropEffects.Copy);
			}
        }

        private void ProjectTreePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Both positions come from e.GetPosition(null), so the press point and the mouse-move
            // point use the same reference frame.
            SelectedItem = ProjectTree.SelectedItem;

            _startPoint = e.GetPosition(null);
            var dependencyObject = sender as FrameworkElement;
            if (dependencyObject != null)
            {
                // The sender's DataContext becomes the drag candidate; it is null when the clicked
                // element is not bound to a DocumentBase.
                _dragDropDocument = dependencyObject.DataContext as DocumentBase;
            }
        }

        /// <summary>
        /// Matched as a case-insensitive suffix, so "Plan.DWG" also triggers copying of related
        /// documents.
        /// </summary>
        public static readonly string[] FileExtensionsHavingRelatedDocuments = new string[] { ".dwg", ".dxf" };

        /// <summary>
        /// An internal "studio_document" drop copies the document into the panel's DocumentFolder,
        /// or into the root folder of a Project panel. A shell file drop adds folders and files to
        /// the panel's folder, falling back to the active project's root. Any exception is shown as
        /// a warning prefixed with "Fehler: ".
        /// </summary>
        private void StackPanelDrop(object sender, DragEventArgs e)
        {
            if (sender == null) return;

            try
            {
                if (e.Data.GetDataPresent("studio_document"))
                {
                    var doc = e.Data.GetData("studio_document") as DocumentBase;

                    var stackPanel = sender as StackPanel;
                    if (stackPanel != null)
                    {
                        var folder = stackPanel.DataContext as DocumentFolder;
                        if (folder != null)
                        {
                            doc.CopyTo(folder);
                        }
                        // Expands the tree item that hosts the panel so that the copied document
                        // is visible.
                        stackPanel.GetVisualParent<RadTreeViewItem>().IsExpanded = true;
                    }

                    var spp = sender as StackPanel;
                    if (spp != null)
                    {
                        var project = spp.DataContext as Project;
                        if (project != null)
                        {
                            doc.CopyTo(project.ProjectFolder);
                        }
                    }
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    var fileNames = ((DataObject)e.Data).GetFileDropList();

                    var sp = sender as StackPanel;
                    if (sp != null)
                    {
                        var folder = (sp.DataContext as DocumentFolder) ?? _projectServices.ActiveProject.ProjectFolder;

                        // The whole file drop is skipped unless ExistsAsSubdirectory returns true
                        // for the dropped list.
                        if (!folder.ExistsAsSubdirectory(fileNames))
                        {
                            return;
                        }

                        foreach (var filename in fileNames)
                        {
                            if (System.IO.Directory.Exists(filename))
                            {
                                // Directories become project folders; every other path is added as
                                // an existing document.
                                folder.AddNewProjectFolder(filename);
                            }
                            else
                            {
                                var doc = folder.Documents.AddExisting(filename);
                                if (FileExtensionsHavingRelatedDocuments.Any(fe => filename.EndsWith(fe, StringComparison.OrdinalIgnoreCase)))
                                {
                                    // Related documents are copied to a path made of the folder's
                                    // FileName and the dropped file's name.
                                    FileIOHelper.CopyRelatedDocuments(filename, System.IO.Path.Combine(folder.FileName, new System.IO.FileInfo(filename).Name));
                                }
                                // The new document is renamed after its file name without
                                // extension, trimmed; for example "C:\x\Plan A .dwg" gives "Plan
                                // A".
                                var newDocName = System.IO.Path.GetFileNameWithoutExtension(filename).Trim();
                                if (doc is DocumentBase)
                                {
                                    _projectServices.RenameDocument((DocumentBase)doc, newDocName);
                                }
                            }
                        }

                        sp.GetVisualParent<RadTreeViewItem>().IsExpanded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                StudioDialogs.ShowMessageBox("Fehler: " + ex.Message,
                                             "Hinweis",
                                             TalrovelMessageBoxButton.OK,
                                             TalrovelMessageBoxImage.Warning,
                                             TalrovelMessageBoxResult.OK);
            }
        }

        /// <summary>
        /// Only shell file-drop lists can get Copy here. The target is the panel's DocumentFolder
        /// or a Project's root folder, and any other data gets None.
        /// </summary>
        private void StackPanelDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data != null && ((DataObject)e.Data).ContainsFileDropList())
            {
                var fileNames = ((DataObject)e.Data).GetFileDropList();
                var dataContext = (sender as StackPanel).DataContext;
                var project = dataContext as Project;
                var folder = (dataContext as DocumentFolder) ?? (project != null ? project.ProjectFolder : null);
                e.Effects = folder != null && folder.ExistsAsSubdirectory(fileNames) ? DragDropEffects.Copy : DragDropEffects.None;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Copy is allowed only when the panel is bound to a DocumentFolder, not a Project, and
        /// ExistsAsSubdirectory returns true for a list holding only the dragged document's
        /// FileName.
        /// </summary>
        private void StackPanel_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("studio_document"))
            {
                var doc = e.Data.GetData("studio_document") as DocumentBase;
                var stackPanel = sender as StackPanel;
                // Don't allow drag operation if Source Folder IS Target Folder
                var fileNames = new StringCollection();
                fileNames.Add(doc.FileName);

                if (doc != null && stackPanel != null && stackPanel.DataContext is DocumentFolder &&
                     (stackPanel.DataContext as DocumentFolder).ExistsAsSubdirectory(fileNames))
                {
                    e.Effects = DragDropEffects.Copy;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        void _ProjectTree_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_isRecursiveCall)
            {
                return;
            }

            try
            {
                _isRecursiveCall = true;

                // Only the first added item is used; when nothing was added, both selections stay
                // null after the reset below.
                object addedItem = e.AddedItems.Count > 0 ? e.AddedItems[0] : null;
                // Setting ProjectTree.SelectedItem raises SelectionChanged again; _isRecursiveCall
                // makes those nested calls return at once.
                SelectedItem = null;
                ProjectTree.SelectedItem = null;
                if (addedItem != null)
                {
                    SelectedItem = addedItem;
                    ProjectTree.SelectedItem = addedItem;
                }
                RenderPreviewImage();
            }
            finally
            {
                _isRecursiveCall = false;
            }
        }
        #endregion

        /// <summary>
        /// Expands every item as its container is prepared, so the tree opens completely, and each
        /// time selects the first root item again. A NullReferenceException is ignored.
        /// </summary>
        private void ProjectTree_OnItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            try
            {
                e.PreparedItem.IsExpanded = true;
                if (ProjectTree.HasItems)
                {
                    var projectData = ProjectTree.Items[0];
                    ProjectTree.SelectedItem = projectData;
                }
            }
            catch (NullReferenceException)
            {
                //Ignore
            }
        }

        /// <summary>
        /// Set only for the duration of _ProjectTree_OnSelectionChanged and reset in its finally
        /// block, even when an exception is thrown.
        /// </summary>
        private bool _isRecursiveCall;
    }
}
