/*
 * Runs a dialog that manages parameter-mapping templates across three lists the caller passes in
 * and shares by reference: drawing, user and installation. Two pages are built: a visible one that
 * shows the drawing list and a collapsed one that shows the user list. Both pages receive the
 * drawing and installation lists for restoring. Copy, delete and edit act on ActivePage's
 * selection, which starts on the first page. Restore, save and add-missing copy whole lists
 * between the stores as clones. Those three, and delete, ask for Yes/No confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Labeling.Data.Ui.Properties;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    public class ParameterMappingManagerViewModel : TalrovelDialogViewModel
    {
        #region Constructors

        public ParameterMappingManagerViewModel(IList<IParameterMapping> drawingTemplateList, IList<IParameterMapping> userTemplateList, IList<IParameterMapping> installationTemplateList)
        {
            _drawingTemplateList = drawingTemplateList;
            _userTemplateList = userTemplateList;
            _installationTemplateList = installationTemplateList;

            VorlagenPages = new ObservableCollection<ParameterMappingPageViewModel>();

            // The initializer replaces the page's own empty collection with the caller's drawing
            // list, so adding or removing on this page changes drawingTemplateList directly.
            _vorlagenViewModel = new ParameterMappingPageViewModel(drawingTemplateList, installationTemplateList)
            {
                Header = Resources.TemplatesInCurrentDrawing,
                AvailableVorlagen = drawingTemplateList,
                IsVisible = Visibility.Visible
            };

            ParameterMappingPageViewModel userTemplatesViewModel = new ParameterMappingPageViewModel(drawingTemplateList, installationTemplateList)
            {
                Header = Resources.TemplatesAcrossDrawings,
                AvailableVorlagen = userTemplateList,
                IsVisible = Visibility.Collapsed,
            };

            VorlagenPages.Add(_vorlagenViewModel);
            VorlagenPages.Add(userTemplatesViewModel);

            // Delete, copy and edit share IsVorlageSelected as their can-execute check. The three
            // list-wide commands have no such check.
            DeleteVorlageCommand = new DelegateCommand(DeleteVorlage, IsVorlageSelected);

            CreateNewVorlageFromCopyCommand = new DelegateCommand(CreateNewVorlageFromCopy, IsVorlageSelected);
            EditVorlageCommand = new DelegateCommand(EditVorlage, IsVorlageSelected);
            RestoreInstalledVorlagenCommand = new DelegateCommand(RestoreInstalledTemplates);
            SaveAsStandardVorlagenCommand = new DelegateCommand(SaveAsStandardTemplates);
            RestoreStandardVorlagenCommand = new DelegateCommand(AddMissingStandardTemplates);


            // Every handler dereferences ActivePage, so it must be set before any command can run.
            ActivePage = VorlagenPages[0];
        }

        #endregion

        #region Fields

        private readonly IList<IParameterMapping> _installationTemplateList;

        private readonly IList<IParameterMapping> _drawingTemplateList;
        private readonly IList<IParameterMapping> _userTemplateList;

        private readonly ParameterMappingPageViewModel _vorlagenViewModel;

        #endregion

        #region Instance properties and property-like methods

        /// <summary>
        /// This is a plain auto-property, so switching pages raises no change notification.
        /// </summary>
        public ParameterMappingPageViewModel ActivePage { get; set; }


        public ICommand CreateNewVorlageFromCopyCommand { get; set; }

        public ICommand DeleteVorlageCommand { get; set; }

        public ICommand EditVorlageCommand { get; set; }

        public ICommand RestoreInstalledVorlagenCommand { get; set; }

        public ICommand RestoreStandardVorlagenCommand { get; set; }

        public ICommand SaveAsStandardVorlagenCommand { get; set; }

        public object SelectedItem { get; set; }

        /// <summary>
        /// The getter tolerates a null ActivePage, but the setter dereferences it.
        /// </summary>
        public IParameterMapping SelectedVorlage
        {
            get => ActivePage?.SelectedVorlage;
            set => ActivePage.SelectedVorlage = value;
        }

        public ObservableCollection<ParameterMappingPageViewModel> VorlagenPages { get; set; }

        #endregion

        #region Operations

        /// <summary>
        /// The source is the user list, or the installation list when the user list is empty. A
        /// clone is added only when no drawing template has the same DisplayName. For example, with
        /// a drawing list of "A" and a user list of "A" and "B", only a clone of "B" is added.
        /// Because the drawing list grows inside the loop, a second "B" in the source is skipped
        /// too.
        /// </summary>
        private void AddMissingStandardTemplates()
        {
            MessageBoxResult result = MessageBox.Show(Resources.YouShureToAddAnGlobalTemplate, Resources.Hint, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.No)
            {
                return;
            }

            IList<IParameterMapping> vorlagenListe = _userTemplateList;
            if (!vorlagenListe.Any())
            {
                vorlagenListe = _installationTemplateList;
            }

            foreach (IParameterMapping beschriftungsVorlage in vorlagenListe)
            {
                if (_drawingTemplateList.All(t => t.DisplayName != beschriftungsVorlage.DisplayName))
                {
                    _drawingTemplateList.Add(beschriftungsVorlage.Clone());
                }
            }
        }

        /// <summary>
        /// The default name is the current DisplayName plus CopyExtension. Only a null result from
        /// the input box cancels, so an empty name is accepted. On the first page the clone lands
        /// in the drawing list itself and becomes the selection.
        /// </summary>
        private void CreateNewVorlageFromCopy()
        {
            IParameterMapping neueVorlage = ActivePage.SelectedVorlage;

            string name = InputBox.Execute(Resources.NewTemplateName, neueVorlage.DisplayName + Resources.CopyExtension);
            if (name == null)
            {
                return;
            }

            IParameterMapping template = neueVorlage.Clone();
            template.DisplayName = name;
            ActivePage.AvailableVorlagen.Add(template);
            ActivePage.SelectedVorlage = template;
        }

        private void DeleteVorlage()
        {
            // At least one template must remain on a page. The user is informed and nothing is deleted.
            if (ActivePage.AvailableVorlagen.Count <= 1)
            {
                MessageBox.Show(Resources.CantDeleteLastTemplate, Resources.Hint);
                return;
            }

            MessageBoxResult result = MessageBox.Show(string.Format(Resources.WantDeleteTemplate, ActivePage.SelectedVorlage.DisplayName),
                                                      Resources.Hint, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.No)
            {
                return;
            }

            // The count check above guarantees at least one entry remains, so FirstOrDefault
            // selects an existing template.
            ActivePage.AvailableVorlagen.Remove(ActivePage.SelectedVorlage);

            ActivePage.SelectedVorlage = ActivePage.AvailableVorlagen.FirstOrDefault();
        }

        private void EditVorlage()
        {
            ParameterMappingEditors.EditTemplate(ActivePage.SelectedVorlage);
        }

        private bool IsVorlageSelected()
        {
            // Both conditions must hold: a selection exists and the page's list is not empty.
            return ActivePage.SelectedVorlage != null && ActivePage.AvailableVorlagen.Any();
        }

        private void RestoreInstalledTemplates()
        {
            MessageBoxResult result = MessageBox.Show(Resources.YouShureToResetLabelingTemplates, Resources.Hint, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.No)
            {
                return;
            }

            // Restoring works only through the drawing page. The drawing list is emptied and
            // refilled with installation clones, and the page sees the result because it holds
            // that same list instance.
            _vorlagenViewModel.RestoreInstalledVorlagen();
        }

        private void SaveAsStandardTemplates()
        {
            MessageBoxResult result = MessageBox.Show(Resources.YouShureToSaveTemplatesGlobal, Resources.Hint, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.No)
            {
                return;
            }

            // The list is cleared in place rather than replaced. The user page's AvailableVorlagen
            // is this same instance, so it shows the new clones of every drawing template.
            _userTemplateList.Clear();
            foreach (IParameterMapping template in _drawingTemplateList)
            {
                _userTemplateList.Add(template.Clone());
            }
        }

        #endregion
    }
}
