/*
 * Backs a "save as" dialog for the active document. The constructor lists the export filters of
 * the document's type provider, keeping their extensions in a parallel collection in the same
 * order, and preselects the filter whose extension matches the document's current one. The caller
 * then sets the target folder and base name, and CanOk decides whether that target differs enough
 * from the current file. The full target path is built from the folder, the name and the selected
 * filter's extension.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using Talrovel.Common.IO;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class SaveDocumentAsViewModel : TalrovelDialogViewModel
    {
        private ExportFilter _selectedExportFilter;

        public string NewDocumentBaseName { get; set; }
        /// <summary>
        /// Reads the field directly and, like NewFullQualifiedFileName, throws if no filter is
        /// selected.
        /// </summary>
        public string NewDocumentBaseNameWithExtension => NewDocumentBaseName + _selectedExportFilter.FileExtension;

        public DocumentFolder NewFolder { get; set; }

        public  DocumentBase CurrentDocument { get; set; }

        public ObservableCollection<string> AvailableFileExtensions {get;set; }

        public ObservableCollection<ExportFilter> AvailableExportFilters {get;set; }

        public ExportFilter SelectedExportFilter
        {
            get => _selectedExportFilter;
            set
            {
                _selectedExportFilter = value;
                OnPropertyChanged(nameof(SelectedExportFilter));
            }
        }

        public string NewFullQualifiedFileName => Path.Combine(NewFolder.FileName, NewDocumentBaseName + SelectedExportFilter.FileExtension);

        public SaveDocumentAsViewModel(IProjectServices projectServices)
        {
            // The active document must be a DocumentBase, otherwise the next line throws because
            // CurrentDocument is null.
            CurrentDocument = projectServices.ActiveProject.ActiveDocument as DocumentBase;
            ExportFilterCollection filterCollection = CurrentDocument.DocumentTypeProvider.ExportFilters;

            AvailableFileExtensions = new ObservableCollection<string>();
            AvailableExportFilters = new ObservableCollection<ExportFilter>();
            foreach (var filter in filterCollection)
            {
                string newFileExtension = filter.FileExtension;
                AvailableFileExtensions.Add(newFileExtension);
                AvailableExportFilters.Add(filter);
            }

            // Null if no filter produces the document's current extension; CanOk then stays false
            // until the user picks one.
            SelectedExportFilter = AvailableExportFilters
                .Where(filter => filter.FileExtension == CurrentDocument.FileExtension).FirstOrDefault();
        }

        /// <summary>
        /// Needs a folder, a filter and a non-empty name. With current document "Plan" in folder A:
        /// "Plan2" is accepted anywhere without a file check, "Plan" in A is refused even with
        /// another extension, and "Plan" in B is accepted only if B holds no file of that name and
        /// extension.
        /// </summary>
        protected override bool CanOk()
        {
            bool result = false;
            
            if (NewFolder != null && SelectedExportFilter != null && !String.IsNullOrEmpty(NewDocumentBaseName))
            {
                result = CurrentDocument.FileNameWithoutExtension != NewDocumentBaseName
                         || (CurrentDocument.ParentFolder != NewFolder &&
                             !File.Exists( NewFullQualifiedFileName ));
            }

            return result;
        }
    }
}
