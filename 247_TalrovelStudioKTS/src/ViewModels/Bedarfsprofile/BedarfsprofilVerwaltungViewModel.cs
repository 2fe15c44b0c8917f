/*
 * Manages the stored measured demand profiles through an Entity Framework context. New profiles
 * are created by choosing a CSV or text file, confirming the editor dialog, importing the file
 * into the new entity and saving. Edit and delete work on the selected row. Every save goes
 * through SaveChanges, which reports entity validation errors to the shared message collection
 * instead of throwing them. The bound list is the context's Local view, so adding to or removing
 * from the set updates the list.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data.Entity;
    using System.Data.Entity.Validation;
    using System.IO;
    using System.Windows.Input;

    using Talrovel.Common.Patterns.MVVM;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Common.ViewModels;
    using Talrovel.Common.WPF.Services;
    using Talrovel.KTS.Database;
    using Talrovel.KTS.Services.Bedarfsermittlung;
    using Talrovel.Studio.KTS.Views.Controls.Bedarfsprofile;

    using Microsoft.Win32;

    public class BedarfsprofilVerwaltungViewModel : TalrovelDialogViewModel, IDisposable
    {
        #region FIELDS

        /// <summary>
        /// Dispose disposes this context, so any other holder of the same instance cannot use it
        /// afterwards.
        /// </summary>
        private readonly BedarfsprofileDatabase _database;

        private readonly Func<GemessenesBedarfsprofilEditorDialog> _gemessenesBedarfsprofilEditorDialogFactory;

        private readonly IMessageCollection _messageCollection;

        private readonly MesswertImportfilter _nutzungsdatenImportfilter;

        private readonly IUiServices _uiServices;

        private TblBedarfsprofil _selectedBedarfsprofil;

        #endregion

        #region CONSTRUCTORS

        public BedarfsprofilVerwaltungViewModel(IUiServices uiServices, BedarfsprofileDatabase bedarfsprofileDatabase, MesswertImportfilter nutzungsdatenImportfilter, IMessageCollection messageCollection, Func<GemessenesBedarfsprofilEditorDialog> gemessenesBedarfsprofilEditorDialogFactory)
        {
            _uiServices = uiServices;
            _nutzungsdatenImportfilter = nutzungsdatenImportfilter;
            _messageCollection = messageCollection;
            _gemessenesBedarfsprofilEditorDialogFactory = gemessenesBedarfsprofilEditorDialogFactory;

            _database = bedarfsprofileDatabase;

            AddRecordCommand = new DelegateCommand(AddProfil);
            // Delete and edit act on SelectedBedarfsprofil, so they are enabled only while a row
            // is selected.
            DeleteRecordCommand = new DelegateCommand(DeleteProfil, () => SelectedBedarfsprofil != null);
            EditRecordCommand = new DelegateCommand(EditProfil, () => SelectedBedarfsprofil != null);

            // Load reads every stored profile into the context. Local then exposes the tracked
            // entities as an ObservableCollection that follows Add and Remove on the set, so the
            // list needs no manual refresh.
            _database.Bedarfsprofile.Load();

            Bedarfsprofile = _database.Bedarfsprofile.Local;
        }

        #endregion

        #region PROPERTIES

        public ICommand AddRecordCommand { get; set; }

        public ObservableCollection<TblBedarfsprofil> Bedarfsprofile { get; set; }

        public ICommand DeleteRecordCommand { get; set; }

        public ICommand EditRecordCommand { get; set; }

        public TblBedarfsprofil SelectedBedarfsprofil
        {
            get => _selectedBedarfsprofil;

            set
            {
                if (_selectedBedarfsprofil != value)
                {
                    _selectedBedarfsprofil = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        #region METHODS

        public void Dispose()
        {
            _database.Dispose();
        }

        private void AddProfil()
        {
            var dialog = _gemessenesBedarfsprofilEditorDialogFactory();
            dialog.ViewModel.Bedarfsprofil = new TblBedarfsprofil();
            var openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                Title = "Welche CSV Datei importieren?",
                Filter = "Messwerte|*.csv|Texdateien|*.txt|Alle Dateien|*.*"
            };

            if (openFileDialog.ShowDialog() == true)
            {
                // The file name without its extension is used for Name, Beschreibung and
                // Dateiname. For example, choosing Hotel.csv fills all three with Hotel.
                var name = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                dialog.ViewModel.Name = name;
                dialog.ViewModel.Beschreibung = name;
                dialog.ViewModel.Bedarfsprofil.Dateiname = name;
                // Nothing is imported, added or saved unless the editor is confirmed. Cancelling
                // the file dialog skips the editor entirely.
                if (dialog.ShowDialog() == true)
                {
                    using (_uiServices.CreateWaitCursor())
                    {
                        // The import runs before Add, so whatever it writes into the entity goes
                        // into the same save.
                        _nutzungsdatenImportfilter.ImportFile(openFileDialog.FileName, dialog.ViewModel.Bedarfsprofil);
                        _database.Bedarfsprofile.Add(dialog.ViewModel.Bedarfsprofil);
                        SaveChanges();
                    }
                }

                // The selection is set after the editor closes, whether it was confirmed or not.
                SelectedBedarfsprofil = dialog.ViewModel.Bedarfsprofil;
            }
        }

        private void DeleteProfil()
        {
            // Remove also takes the row out of Bedarfsprofile through Local. SaveChanges then
            // deletes it in the database.
            _database.Bedarfsprofile.Remove(SelectedBedarfsprofil);
            SaveChanges();
        }

        private void EditProfil()
        {
            var dialog = _gemessenesBedarfsprofilEditorDialogFactory();
            // The editor receives the tracked entity itself, so the editor's property setters
            // write straight into it.
            dialog.ViewModel.Bedarfsprofil = SelectedBedarfsprofil;
            if (dialog.ShowDialog() == true)
            {
                // Marking the entry as Modified makes the save update the whole row, whatever the
                // change tracker has recorded.
                _database.Entry(SelectedBedarfsprofil).State = EntityState.Modified;
                SaveChanges();
            }
        }

        /// <summary>
        /// Earlier messages are cleared first, so the collection shows only this save's problems.
        /// Each failing property of each entity becomes one error message, and any other exception
        /// passes to the caller.
        /// </summary>
        private void SaveChanges()
        {
            try
            {
                _messageCollection.Clear();
                _database.SaveChanges();
            }
            catch (DbEntityValidationException validationException)
            {
                foreach (var validationResult in validationException.EntityValidationErrors)
                {
                    foreach (var validationError in validationResult.ValidationErrors)
                    {
                        _messageCollection.Add($"Datenbank Fehler in Spalte: {validationError.PropertyName} (Ursache: {validationError.ErrorMessage})", "MSG_KTS-BedarfsprofilVerwaltung-DatenbankFehler", MessageLevel.Error);
                    }
                }
            }
        }
        #endregion
    }
}
