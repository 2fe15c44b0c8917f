/*
 * Lists the .dpj files found one folder level below a chosen directory, exposes the selected
 * file's path as a bindable value, and deletes the selected project's folder on command. Setting
 * Path rebuilds the list through pathChanged, and each selection change writes the chosen item's
 * path into Filename. DeleteProject reads Filename for its checks and its target, so it depends on
 * the selection handler having kept that value in step with the list. Double-clicking an entry
 * hands control to the wizard held by the data context.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;
using Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Wizards.ProjectWizards.Controls
{
    public partial class ProjectBrowserControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public ProjectBrowserControl()
        {
            this.InitializeComponent();
            // The command can only run while an item in the list is selected.
            this.DeleteProjectCommand = new Ui.Wpf.Commands.DelegateCommand(this.DeleteProject,
                                                                            this.CanExecuteDeleteProjectCommand);
            this.lbProjects.SelectionChanged += this.LbProjectsSelectionChanged;
            this.OnPropertyChanged(string.Empty);
        }

        public ICommand DeleteProjectCommand { get; private set; }

        #region Filename-Property

        /// <summary>
        /// Binds two-way by default, so a binding to Filename receives the selection without
        /// declaring a mode.
        /// </summary>
        public static readonly DependencyProperty
            FilenameProperty = DependencyProperty.Register("Filename",
                                                           typeof(string),
                                                           typeof(ProjectBrowserControl),
                                                           new FrameworkPropertyMetadata(string.Empty,
                                                                                         FrameworkPropertyMetadataOptions
                                                                                             .BindsTwoWayByDefault));

        public string Filename
        {
            get { return (string)this.GetValue(FilenameProperty); }

            set { this.SetValue(FilenameProperty, value); }
        }

        #endregion

        #region Path-Property

        /// <summary>
        /// Changes are routed to pathChanged. Setting the same value again does not trigger a
        /// refresh, because dependency properties skip the callback when the value is equal.
        /// </summary>
        public static readonly DependencyProperty PathProperty = DependencyProperty.Register("Path",
            typeof(string), typeof(ProjectBrowserControl), new PropertyMetadata(string.Empty, pathChanged));

        public string Path
        {
            get { return (string)this.GetValue(PathProperty); }

            set { this.SetValue(PathProperty, value); }
        }

        public static void pathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ProjectBrowserControl)?.RefreshProjectList();
        }

        /// <summary>
        /// Only the immediate subfolders are scanned, and only the .dpj files at their top level.
        /// For example, with C:\P\A\a.dpj and C:\P\B\x\b.dpj under Path C:\P, only "a" is listed,
        /// and files lying directly in C:\P are not listed either.
        /// </summary>
        public void RefreshProjectList()
        {
            this.lbProjects.Items.Clear();
            // The list is cleared first, so a missing or empty Path leaves the list empty.
            if(string.IsNullOrEmpty(this.Path) || !System.IO.Directory.Exists(this.Path)) return;

            // This call is outside the try block, so an access error on Path itself reaches the
            // caller.
            var folders = System.IO.Directory.GetDirectories(this.Path);
            foreach (var folder in folders)
            {
                // A subfolder that cannot be read, or that disappears during the scan, is skipped
                // so that the remaining projects are still listed.
                try
                {
                    var files = System.IO.Directory.GetFiles(folder, "*.dpj");
                    foreach (var file in files)
                    {
                        this.lbProjects.Items.Add(new ProjectTemplateViewModel
                        { DisplayName = System.IO.Path.GetFileNameWithoutExtension(file), Path = file });
                    }
                }
                catch (System.UnauthorizedAccessException) { }
                catch (System.IO.DirectoryNotFoundException) { }
            }
        }

        #endregion

        private void LbProjectsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Keeps Filename equal to the selected project's path, or empty when nothing is
            // selected.
            this.Filename = this.lbProjects.SelectedItem != null
                                ? (this.lbProjects.SelectedItem as ProjectTemplateViewModel).Path
                                : string.Empty;
        }

        #region

        private void DeleteProject()
        {
            if (StudioEngine.Projects.ActiveProject != null
                && StudioEngine.Projects.ActiveProject.FileName == this.Filename)
            {
                StudioDialogs.ShowMessageBox(string.Format("Das Projekt '{0}' ist noch geöffnet. Bitte zuerst schließen.",
                                                           this.Filename), "Projekt aktiv",
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxButton.OK,
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxImage.Error,
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxResult.None);
                return;
            }

            if (StudioDialogs.ShowMessageBox(string.Format("Wollen Sie das Projekt '{0}' mit allen Inhalten unwiderruflich löschen?",
                                                           this.Filename), "Projekt löschen",
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxButton.YesNo,
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxImage.Question,
                                             Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxResult.None)
                != Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxResult.Yes)
            {
                return;
            }

            // Recursively removes the whole folder that contains the project file, not just the
            // file itself. Any exception from the deletion is not caught here.
            System.IO.Directory.Delete(new System.IO.FileInfo(this.Filename).DirectoryName, true);

            // The index is taken before removal, because removing the selected item clears the
            // selection. Deleting index 3 then selects index 2. Deleting index 0 selects the new
            // index 0, which was the second entry.
            var indexToSelect = this.GetIndexToSelectNextItem();
            this.lbProjects.Items.Remove(this.lbProjects.SelectedItem);

            // When the last entry has been removed, the selection is left empty.
            if (this.lbProjects.Items.Count > 0)
            {
                this.lbProjects.SelectedIndex = indexToSelect;
            }
        }

        private bool CanExecuteDeleteProjectCommand()
        {
            return this.lbProjects.SelectedItem != null;
        }

        /// <summary>
        /// Requires the DataContext to be an OpenProjectViewModel.
        /// </summary>
        private void ProjectBrowserViewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as OpenProjectViewModel).Wizard.ShowNextPageOrFinally();
        }

        #endregion

        /// <summary>
        /// CallerMemberName supplies the calling member's name when no name is passed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns the index of the previous entry, or 0 when the first entry is selected.
        /// </summary>
        private int GetIndexToSelectNextItem()
        {
            var value = this.lbProjects.SelectedIndex - 1;

            if (value < 0)
            {
                value = 0;
            }

            return value;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
