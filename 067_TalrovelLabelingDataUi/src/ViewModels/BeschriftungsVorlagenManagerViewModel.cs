/*
 * Drives a dialog that manages labeling templates on two pages: the first, visible and active at
 * start, lists the templates of the current drawing, and the second, collapsed, lists
 * cross-drawing user templates. Copy, delete and edit act on the selection of the active page. The
 * other actions move clones between the three lists handed in by the caller: adding missing
 * templates fills the drawing list, saving as standard overwrites the user list, and restoring
 * installed templates is delegated to the first page. Delete, add-missing, save and restore ask
 * for Yes/No confirmation first and stop on No.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Labeling.Data.Ui.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    public class BeschriftungsVorlagenManagerViewModel : TalrovelDialogViewModel
    {
        private readonly ILabelingDataProvider _data;
        /// <summary>
        /// These are the list instances the caller passed in; the actions below mutate them in
        /// place, so every change is visible through the caller's references.
        /// </summary>
        private readonly IList<ILabelingTemplate> _drawingTemplateList;
        private readonly IList<ILabelingTemplate> _installationTemplateList;
        private readonly IList<ILabelingTemplate> _userTemplateList;
        /// <summary>
        /// Always the first page; RestoreInstalledTemplates acts on it even while the second page
        /// is active.
        /// </summary>
        private readonly VorlagenPageViewModel _vorlagenViewModel;

        public BeschriftungsVorlagenManagerViewModel(
            IList<ILabelingTemplate> drawingTemplateList,
            IList<ILabelingTemplate> userTemplateList,
            IList<ILabelingTemplate> installationTemplateList,
            ILabelingDataProvider data)
        {
            this._drawingTemplateList = drawingTemplateList;
            this._userTemplateList = userTemplateList;
            this._installationTemplateList = installationTemplateList;
            this._data = data;

            VorlagenPages = new ObservableCollection<VorlagenPageViewModel>();
            // Both pages get the drawing and installation lists whatever they display; only
            // AvailableVorlagen, header and visibility differ.
            var firstPageViewModel = new VorlagenPageViewModel(drawingTemplateList, installationTemplateList)
            {
                Header = Resources.TemplatesInCurrentDrawing,
                AvailableVorlagen = drawingTemplateList,
                IsVisible = System.Windows.Visibility.Visible
            };
            _vorlagenViewModel = firstPageViewModel;
            var secondPageViewModel = new VorlagenPageViewModel(drawingTemplateList, installationTemplateList)
            {
                Header = Resources.CrossDrawingTemplates,
                AvailableVorlagen = userTemplateList,
                IsVisible = System.Windows.Visibility.Collapsed
            };
            VorlagenPages.Add(firstPageViewModel);
            VorlagenPages.Add(secondPageViewModel);

            // Copy, delete and edit are enabled only while IsVorlageSelected holds; the other
            // three commands are always available.
            DeleteVorlageCommand = new DelegateCommand(DeleteVorlage, IsVorlageSelected);
            CreateNewVorlageFromCopyCommand = new DelegateCommand(CreateNewVorlageFromCopy, IsVorlageSelected);
            EditVorlageCommand = new DelegateCommand(EditVorlage, IsVorlageSelected);
            RestoreInstalledVorlagenCommand = new DelegateCommand(RestoreInstalledTemplates);
            SaveAsStandardVorlagenCommand = new DelegateCommand(SaveAsStandardTemplates);
            RestoreStandardVorlagenCommand = new DelegateCommand(AddMissingStandardTemplates);
            // Start on the drawing page; SelectedVorlage and the selection-based commands read
            // ActivePage, so it has to be set before they run.
            ActivePage = VorlagenPages[0];
        }

        public VorlagenPageViewModel ActivePage { get; set; }

        public System.Windows.Input.ICommand CreateNewVorlageFromCopyCommand { get; set; }

        public System.Windows.Input.ICommand DeleteVorlageCommand { get; set; }

        public System.Windows.Input.ICommand EditVorlageCommand { get; set; }

        public System.Windows.Input.ICommand RestoreInstalledVorlagenCommand { get; set; }

        public System.Windows.Input.ICommand RestoreStandardVorlagenCommand { get; set; }

        public System.Windows.Input.ICommand SaveAsStandardVorlagenCommand { get; set; }

        public object SelectedItem { get; set; }

        public ILabelingTemplate SelectedVorlage
        {
            // The getter tolerates a null ActivePage and returns null; the setter requires one.
            get => ActivePage?.SelectedVorlage;
            set => ActivePage.SelectedVorlage = value;
        }

        public ObservableCollection<VorlagenPageViewModel> VorlagenPages { get; set; }

        private void AddMissingStandardTemplates()
        {
            if (System.Windows.MessageBox.Show(
                    Resources.YouShureToAddAnGlobalTemplate,
                    Resources.Hint,
                    System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // Use the user templates as source, falling back to the installed ones only when the
            // user list is empty.
            var source = this._userTemplateList;
            if (!source.Any())
            {
                source = _installationTemplateList;
            }

            foreach (var beschriftungsVorlage in source)
            {
                // Skip a template whose display name already exists in the drawing list. The check
                // runs against the list as it grows, so with drawing {"A"} and source {"A", "B",
                // "B"} only one clone of "B" is added.
                if (!this._drawingTemplateList.All(t => t.DisplayName != beschriftungsVorlage.DisplayName))
                {
                    continue;
                }

                _drawingTemplateList.Add(beschriftungsVorlage.Clone());
            }
        }

        private void CreateNewVorlageFromCopy()
        {
            var template = ActivePage.SelectedVorlage;
            // Proposes the current name plus " (kopie)"; a null result means the input box was
            // cancelled and nothing changes.
            var name = InputBox.Execute(
                Resources.NewTemplateName,
                template.DisplayName + " (kopie)");

            if (name == null)
            {
                return;
            }

            try
            {
                // The copy goes into the active page's list, so on the second page it becomes a
                // user template, and is selected at once; any exception from cloning or adding is
                // shown as a warning instead of propagating.
                var newTemplate = template.Clone();
                newTemplate.DisplayName = name;
                ActivePage.AvailableVorlagen.Add(newTemplate);
                ActivePage.SelectedVorlage = newTemplate;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(
                    ex.Message,
                    Resources.Attention,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Warning);
            }
        }

        private void DeleteVorlage()
        {
            // At least one template must remain on the active page. The check comes before the
            // confirmation, so deleting the last one shows a notice instead of asking.
            if (ActivePage.AvailableVorlagen.Count <= 1)
            {
                System.Windows.MessageBox.Show(
                    Resources.CantDeleteLastTemplate,
                    Resources.Attention,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Warning);
                return;
            }

            if (System.Windows.MessageBox.Show(
                    string.Format(Resources.WantDeleteTemplate, ActivePage.SelectedVorlage.DisplayName),
                    Resources.Hint,
                    System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // More than one template existed, so after removal the list is not empty and the new
            // selection is non-null.
            ActivePage.AvailableVorlagen.Remove(ActivePage.SelectedVorlage);
            ActivePage.SelectedVorlage = ActivePage.AvailableVorlagen.FirstOrDefault();
        }

        private void EditVorlage()
        {
            // Editing is handed over entirely; nothing here acts on the template afterwards.
            LabelingEditors.EditTemplate(ActivePage.SelectedVorlage);
        }

        private bool IsVorlageSelected()
        {
            // Reads ActivePage without a null check, relying on the constructor having set it.
            return ActivePage.SelectedVorlage != null && ActivePage.AvailableVorlagen.Any();
        }

        private void RestoreInstalledTemplates()
        {
            if (System.Windows.MessageBox.Show(
                    Resources.YouShureToResetLabelingTemplates,
                    Resources.Hint,
                    System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // Goes to the first page through the field, not to ActivePage.
            _vorlagenViewModel.RestoreInstalledVorlagen();
        }

        private void SaveAsStandardTemplates()
        {
            if (System.Windows.MessageBox.Show(
                    Resources.YouShureToSaveTemplatesGlobal,
                    Resources.Hint,
                    System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
            {
                return;
            }

            // Replaces rather than merges: the user list is emptied, then filled with one clone
            // per drawing template in the same order, so an empty drawing list leaves it empty.
            this._userTemplateList.Clear();
            foreach (var beschriftungsVorlage in this._drawingTemplateList)
            {
                this._userTemplateList.Add(beschriftungsVorlage.Clone());
            }
        }
    }
}
