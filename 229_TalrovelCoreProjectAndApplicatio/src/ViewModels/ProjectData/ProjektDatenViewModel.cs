/*
 * Tree-editor page for the general project fields: name, creation date, project image and
 * assortment. The text and date properties write straight to the shared ProjektDeckblatt and
 * notify only on real changes. The project image is stored in the model as the Base64 form of the
 * chosen file's bytes. InitProjectAssortment must run after ProjektDaten is set, since it reads
 * Model.Sortiment to build CurrentAssortment.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Ui.Wpf.Commands;
using Microsoft.Win32;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    [TreeViewEditorItem(typeof(Resources), nameof(Resources.TreeViewEditorItem_Projektdaten), nameof(Resources.TreeViewEditorItem_Projekt),
        nameof(Resources.TreeViewEditorItem_ProjektDatenBearbeiten), 1)]
    internal class ProjektDatenViewModel : ProjektDatenContainerViewModel
    {
        public AssortmentViewModel CurrentAssortment { get; private set; }

        /// <summary>
        /// Placeholder with an empty id, shown when the project has no assortment.
        /// </summary>
        private AssortmentViewModel NoAssortmentSelected { get; } =
            new AssortmentViewModel(new AssortmentId(""), $"<{Resources.ProjektDeckblatt_undefined_assortment}>");
        
        public ProjektDatenViewModel()
        {
            ChooseProjektbildCommand = new DelegateCommand(ChooseProjektbild);
            RemoveProjektbildCommand = new DelegateCommand(RemoveProjektbild);
        }

        public void InitProjectAssortment(string[] verfügbareSortimente, string programDataPath)
        {
            // An empty Sortiment skips the configuration helper entirely.
            if (string.IsNullOrEmpty(Model.Sortiment))
            {
                CurrentAssortment = NoAssortmentSelected;
                return;
            }

            var helper = new MaterialConfigurationUiHelper(programDataPath);
            var projectAssortmentId = new AssortmentId(Model.Sortiment);
            // Membership is decided through AssortmentId's Equals and GetHashCode.
            var availableAssortments = verfügbareSortimente.Select(s => new AssortmentId(s)).ToHashSet();
            if (!availableAssortments.Contains(projectAssortmentId))
            {
                // An assortment that the project names but that is missing from
                // verfügbareSortimente still gets an entry, labelled with the raw Sortiment
                // through the not-available text. Model.Sortiment itself is left unchanged.
                CurrentAssortment = new AssortmentViewModel(projectAssortmentId,
                    string.Format(Resources.ProjektDeckblatt_assortment_not_available, Model.Sortiment), helper.GetFlag(projectAssortmentId));
            }
            else
            {
                CurrentAssortment = new AssortmentViewModel(projectAssortmentId, helper.GetAssortmentDisplayName(projectAssortmentId), helper.GetFlag(projectAssortmentId));
            }

        }

        private void RemoveProjektbild()
        {
            Model.ProjectImageBase64 = null;
        }

        public void ChooseProjektbild()
        {
            // Only a single file can be chosen; a cancelled dialog leaves the current image
            // untouched.
            var openFileDialog = new OpenFileDialog { Multiselect = false, Filter = Resources.Dialog_AlleBildDateien };

            if (openFileDialog.ShowDialog() == true)
            {
                var fileName = openFileDialog.FileName;

                // Existence is checked again, and the method returns quietly if the file is gone.
                if (!File.Exists(fileName))
                    return;

                var imageBytes = File.ReadAllBytes(fileName);
                // The whole file is read into memory and encoded. Base64 text is about four thirds
                // of the file size, so a 300 KB image becomes roughly 400 KB of text in the model.
                Model.ProjectImageBase64 = Convert.ToBase64String(imageBytes);
            }
        }

        public ProjektDeckblatt Model => ProjektDaten;

        [Required]
        [MinLength(1, ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ProjektDeckblatt_Pflichtfeld))]
        public string ProjektBezeichnung
        {
            get => Model.ProjektBezeichnung;
            set
            {
                if (Model.ProjektBezeichnung == value)
                    return;

                Model.ProjektBezeichnung = value;
                OnPropertyChanged(nameof(ProjektBezeichnung));
            }
        }

        /// <summary>
        /// Required fails on a null date and reports its own resource message.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = nameof(Resources.ProjektDeckblatt_ErstellungsdatumPflichtfeld))]
        public DateTime? ErstellungsDatum
        {
            get => Model.Datum;
            set
            {
                if (Model.Datum == value)
                    return;

                Model.Datum = value;
                OnPropertyChanged(nameof(ErstellungsDatum));
            }
        }

        public ICommand ChooseProjektbildCommand { get; }

        public ICommand RemoveProjektbildCommand { get; }
    }
}
