using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Exceptions;
using Talrovel.Common.IO;
using Talrovel.Common.ProjectData;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Studio.UI.WPF.ViewModels;
using Telerik.Windows.Controls;
using MessageBox = System.Windows.MessageBox;
using StackPanel = System.Windows.Controls.StackPanel;
using ShellWPF.Helper;
using Talrovel.Common.I18n;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    /// <summary>
    /// Interaction logic for ProjectFolderTreeControl.xaml
    /// </summary>
    public partial class ProjectFolderTreeControl : UserControl
    {
        public ProjectFolderTreeControl()
        {
            InitializeComponent();
            // Lists all projects of StudioEngine, not only the active one, so folders of any open
            // project can be picked.
            ProjectFolderTree.ItemsSource = StudioEngine.Projects;
            ProjectFolderTree.SelectionChanged += _ProjectFolderTree_SelectedItemChanged;
        }

        private void _ProjectFolderTree_SelectedItemChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (SelectedFolderChanged != null)
            {
                SelectedFolderChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gibt den aktuell im Baum selektierten Folder zurück. Wird im Baum ein Document gewählt, wird null zurückgegeben.
        /// </summary>
        public DocumentFolder SelectedFolder
        {
            get
            {
                // A project node maps to its root folder; a document or empty selection gives
                // null.
                if (ProjectFolderTree.SelectedItem is Project)
                {
                    return (ProjectFolderTree.SelectedItem as Project).ProjectFolder;
                }
                else if (ProjectFolderTree.SelectedItem is DocumentFolder)
                {
                    return ProjectFolderTree.SelectedItem as DocumentFolder;
                }
                else return null;
            }
           
        }

        public event EventHandler SelectedFolderChanged;


        /// <summary>
        /// Selektiert den DocumentFolder im ProjectFolderTree
        /// </summary>
        public void SelectFolderItem(DocumentFolder documentFolder)
        {
            SelectFolderItem(ProjectFolderTree, documentFolder);
        }


        /// <summary>
        /// Durchsucht den Projektordnerbaum nach den angegebenen Containern (parentContainer) nach dem ausgewählten Ordner (folderToSelect)
        /// </summary>
        private bool SelectFolderItem(ItemsControl parentContainer, DocumentFolder folderToSelect)
        {
            // Versucht den zu selektierenden Container im aktuellen Bereich (parentContainer bzw. ProjectFolderTree) zu finden
            foreach (var document in parentContainer.Items)
            {
                // ContainerFromItem returns null for items whose containers are not realised, so
                // those items are skipped in this pass.
                var treeViewItem = (RadTreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(document);
                if (treeViewItem != null)
                {
                    if (document == folderToSelect)
                    {
                        treeViewItem.IsSelected = true;
                        treeViewItem.BringIntoView();
                        treeViewItem.Focus();
                        return true;
                    }
                }
            }

            /* Container wurde in diesem Bereich nicht gefunden. Enthalten die Container dieses Bereichs weitere Container?
             Wenn ja, dann wird der jeweilige Container nach dem Erzeugen seiner Untercontainer auf den gesuchten Zielcontainer durchsucht*/
            foreach (var o in parentContainer.Items)
            {
                RadTreeViewItem currentContainer = parentContainer.ItemContainerGenerator.ContainerFromItem(o) as RadTreeViewItem;
                if (currentContainer != null)
                {
                    if (currentContainer.Items.Count > 0)
                    {
                        // The handler waits for the generator to finish and then searches the
                        // child items. It also collapses the container again when the folder was
                        // not found in it.
                        if (currentContainer.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                        {
                            EventHandler eventHandler = null; // null initialisieren, um es im anonymen Delegate selbst verwenden zu können
                            eventHandler = (b, c) =>
                            {
                                if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                                {
                                    if (!SelectFolderItem(currentContainer, folderToSelect))
                                    {
                                        currentContainer.IsExpanded = false;
                                    }
                                    // Unsubscribes after the first completed generation so the
                                    // search runs once per container.
                                    currentContainer.ItemContainerGenerator.StatusChanged -= eventHandler;
                                }
                            };
                            currentContainer.ItemContainerGenerator.StatusChanged += eventHandler;
                            currentContainer.IsExpanded = true;
                        }
                        else
                        {
                            // A match deeper in the tree stops the search. Pending asynchronous
                            // searches in other containers still run.
                            if (SelectFolderItem(currentContainer, folderToSelect))
                            {
                                return true;
                            }
                        }
                    }
                }

            }

            return false;
        }
        

    }
}
