/*
 * Backs the configuration dialog by editing the repository's ConfiguredApplications collection in
 * place, so every add, remove or move shows at once both in the list and in the repository. The
 * entry being worked on is SelectedApplication, which the list box binds two-way; every command
 * acts on it, and their can-execute checks disable them while nothing is selected. File paths come
 * from an OpenFileDialog, and the working folder comes from a folder browser made by the injected
 * factory. Ok writes the collection to storage, raises the repository's change notification for
 * its merged list, and then closes through the base class.
 */
using Talrovel.Studio.ExternalTools.Model;
using Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Studio.ExternalTools.ViewModels
{
    public class ExternalApplicationsConfigurationViewModel : TalrovelDialogViewModel
    {
        #region Construction

        #region Constructor

        public ExternalApplicationsConfigurationViewModel(ExternalApplicationsRepository externalApplicationsRegistry,
            Func<FolderBrowserDialog> folderBrowserDialogFactory)
        {
            _externalApplicationsRegistry = externalApplicationsRegistry;
            _folderBrowserDialogFactory = folderBrowserDialogFactory;

            // This is the repository's own collection instance, not a copy, so nothing has to be
            // copied back before saving.
            ExternalApplications = externalApplicationsRegistry.ConfiguredApplications;

            AddApplicationCommand = new DelegateCommand(AddApplication);
            RemoveApplicationCommand = new DelegateCommand(RemoveApplication, CanRemoveApplication);
            MoveItemUpCommand = new DelegateCommand(MoveItemUp, CanMoveItemUp);
            MoveItemDownCommand = new DelegateCommand(MoveItemDown, CanMoveItemDown);
            // Open is wrapped in a lambda because the command takes a void action; its bool
            // result, used by AddApplication, is dropped here.
            SelectApplicationCommand = new DelegateCommand(() => { Open(); }, CanOpen);
            SetInitialDirectoryCommand = new DelegateCommand(SetInitialDirectory, CanSetInitialDirectory);
        }

        #endregion Constructor

        #endregion Construction

        #region Commands
        public DelegateCommand AddApplicationCommand { get; set; }
        public DelegateCommand RemoveApplicationCommand { get; set; }
        public DelegateCommand MoveItemUpCommand { get; set; }
        public DelegateCommand MoveItemDownCommand { get; set; }
        public DelegateCommand SelectApplicationCommand { get; set; }

        public DelegateCommand SetInitialDirectoryCommand { get; set; }
        #endregion Commands

        #region Properties

        public ObservableCollection<ExternalApplication> ExternalApplications { get; private set; }

        public ExternalApplication SelectedApplication
        {
            get { return _selectedApplication; }
            set
            {
                if (_selectedApplication != value)
                {
                    _selectedApplication = value;
                    OnPropertyChanged("SelectedApplication");
                }
            }
        }

        public int SelectedApplicationIndex { get; set; }
        #endregion Properties

        #region Overrides

        /// <summary>
        /// Saves under the same constant name the repository loads from when it is constructed, so
        /// the list is read back next time. Refresh then lets bindings on the merged Applications
        /// list pick up the edits.
        /// </summary>
        protected override void Ok()
        {
            _externalApplicationsRegistry.SaveConfiguredApplications(ExternalApplicationsRepository.ExternalApplicationsConfigurationFileName);
            _externalApplicationsRegistry.Refresh();

            base.Ok();
        }

        #endregion Overrides

        #region Command implementation

        private void AddApplication()
        {
            // IndexOf gives -1 when nothing is selected, and Math.Max turns that into 0, so the
            // new entry goes to the top. With the third entry (index 2) selected, the new one is
            // inserted at 2 and the selected one moves to 3.
            int index = Math.Max(0, ExternalApplications.IndexOf(SelectedApplication));

            // Create a new item, but do not add it to the collection
            var application = new ExternalApplication();
            // The entry is inserted and selected before Open runs, because Open writes the chosen
            // file into SelectedApplication.
            ExternalApplications.Insert(index, application);
            SelectedApplication = application;

            // Open the file selection dialog
            if (!Open())
            {
                // If the dialog was cancelled, remove the new item
                ExternalApplications.Remove(application);
            }
        }

        private void RemoveApplication()
        {
            // The index is taken before removal so a neighbour can be selected afterwards. With A,
            // B, C and B (index 1) selected, A becomes selected. Removing A at index 0 forces the
            // index to 1, so the new first entry B is selected. When nothing was selected the
            // index is -1 and no reselection happens.
            int index = ExternalApplications.IndexOf(SelectedApplication);
            ExternalApplications.Remove(SelectedApplication);

            if (ExternalApplications.Any() && index >= 0)
            {
                if (index == 0) index = 1;
                SelectedApplication = ExternalApplications[index - 1];
            }
        }

        private bool CanRemoveApplication()
        {
            return SelectedApplication != null;
        }

        private void MoveItemUp()
        {
            // The item is removed and reinserted one place higher, so C at index 2 ends up at
            // index 1. The guard in CanMoveItemUp keeps the target index at 0 or above.
            var index = ExternalApplications.IndexOf(SelectedApplication);
            var item = SelectedApplication;

            ExternalApplications.Remove(SelectedApplication);
            ExternalApplications.Insert(index = index - 1, item);

            // Reassigned after the move, because taking the item out of the bound collection can
            // clear the list box's selection, which pushes null back through the two-way binding.
            SelectedApplication = item;
        }

        private bool CanMoveItemUp()
        {
            return SelectedApplication != null && ExternalApplications.Any() && SelectedApplication != ExternalApplications.First();
        }

        private void MoveItemDown()
        {
            var index = ExternalApplications.IndexOf(SelectedApplication);
            var item = SelectedApplication;

            ExternalApplications.Remove(SelectedApplication);
            // After removal the count is one lower, so the target index is still at most the
            // count. Take A, B, C with B at 1: removing B leaves 2 entries, and inserting at 2
            // appends B after C.
            ExternalApplications.Insert(index = index + 1, item);

            SelectedApplication = item;
        }

        private bool CanMoveItemDown()
        {
            // Excluding the last entry is what keeps index + 1 within range for the insert in
            // MoveItemDown.
            return SelectedApplication != null && ExternalApplications.Any() && SelectedApplication != ExternalApplications.Last();
        }

        private bool CanOpen()
        {
            return SelectedApplication != null;
        }

        /// <summary>
        /// Returns true only when the user confirms a file, and that file becomes Befehl of the
        /// selected entry.
        /// </summary>
        private bool Open()
        {
            // Prepare options
            var dialog = new OpenFileDialog
            {
                Title = "Datei auswählen",
                Filter = DefaultFilter,
                DefaultExt = DefaultExtension,
                Multiselect = false,
                CheckFileExists = true
            };

            // Once Arbeitsverzeichnis is set and Befehl holds a backslash, the dialog opens on the
            // folder and file name of Befehl, split at its last backslash. C:\Tools\App.exe gives
            // InitialDirectory C:\Tools and FileName App.exe.
            if (SelectedApplication != null && !string.IsNullOrEmpty(SelectedApplication.Arbeitsverzeichnis)
                && !string.IsNullOrEmpty(SelectedApplication.Befehl) && SelectedApplication.Befehl.IndexOf('\\') >= 0)
            {
                dialog.InitialDirectory = SelectedApplication.Befehl.Substring(0, SelectedApplication.Befehl.LastIndexOf('\\'));
                dialog.FileName = SelectedApplication.Befehl.Substring(SelectedApplication.Befehl.LastIndexOf('\\') + 1);
            }

            // Show the dialog
            if (dialog.ShowDialog() == true)
            {
                // Make sure we have a SelectedApplication
                if (SelectedApplication == null)
                {
                    // Without a selection the first entry of the list is the one that gets filled.
                    SelectedApplication = ExternalApplications[0];
                }

                // Befehl is always replaced, but Titel and Arbeitsverzeichnis are filled only
                // while empty, so values the user typed survive choosing another file. Picking
                // D:\Bin\Tool.exe for a new entry gives Titel Tool.exe and Arbeitsverzeichnis
                // D:\Bin.
                SelectedApplication.Befehl = dialog.FileName;

                if (string.IsNullOrEmpty(SelectedApplication.Titel))
                {
                    SelectedApplication.Titel = SelectedApplication.Befehl.Substring(SelectedApplication.Befehl.LastIndexOf('\\') + 1);
                }

                if (string.IsNullOrEmpty(SelectedApplication.Arbeitsverzeichnis))
                {
                    SelectedApplication.Arbeitsverzeichnis = SelectedApplication.Befehl.Substring(0, SelectedApplication.Befehl.LastIndexOf('\\'));
                }

                return true;
            }
            return false;
        }

        private void SetInitialDirectory()
        {
            // The factory builds a new folder dialog for every call, and that dialog opens on the
            // folder part of Befehl when it has one.
            var folderBrowserDialog = _folderBrowserDialogFactory();
            if (!string.IsNullOrEmpty(SelectedApplication.Befehl) && SelectedApplication.Befehl.IndexOf('\\') >= 0)
                folderBrowserDialog.ViewModel.InitialDirectory = SelectedApplication.Befehl.Substring(0, SelectedApplication.Befehl.LastIndexOf('\\'));
            if (folderBrowserDialog.ShowDialog() == true)
            {
                // Arbeitsverzeichnis changes only when the folder dialog is confirmed; a cancel
                // keeps the old value.
                SelectedApplication.Arbeitsverzeichnis = folderBrowserDialog.ViewModel.SelectedDirectory;
            }
        }

        private bool CanSetInitialDirectory()
        {
            return SelectedApplication != null;
        }
        #endregion Command implementation

        #region Members
        /// <summary>
        /// Filter text has the form label|pattern, so the file dialog lists only .exe files.
        /// </summary>
        private const string DefaultFilter = "Ausführbare Datei|*.exe";
        private const string DefaultExtension = ".exe";
        /// <summary>
        /// This is the same repository the plug-in registers in the container, and the one whose
        /// collection this view model edits.
        /// </summary>
        private readonly ExternalApplicationsRepository _externalApplicationsRegistry;
        private readonly Func<FolderBrowserDialog> _folderBrowserDialogFactory;
        private ExternalApplication _selectedApplication;
        #endregion Members
    }
}
