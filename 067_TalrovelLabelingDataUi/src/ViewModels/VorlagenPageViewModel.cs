/*
 * Two page view models with the same shape, one over ILabelingTemplate and one over
 * IParameterMapping. Each keeps the project and installation lists it is given and exposes a shown
 * list, a header, a visibility and a selection for binding. Only the visibility raises change
 * notification. Restoring replaces the project list's contents in place with clones of the
 * installation entries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Talrovel.Labeling.Data.Types;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    public class VorlagenPageViewModel : TalrovelDialogViewModel
    {
        #region Constructors

        /// <summary>
        /// AvailableVorlagen starts as an empty collection unrelated to the given lists. It shows a
        /// list only after a caller assigns one.
        /// </summary>
        public VorlagenPageViewModel(IList<ILabelingTemplate> projectTemplateList, IList<ILabelingTemplate> installationTemplateList)
        {
            _projectTemplateList = projectTemplateList;
            _installationTemplateList = installationTemplateList;

            AvailableVorlagen = new ObservableCollection<ILabelingTemplate>();
        }

        #endregion

        #region Fields

        private readonly IList<ILabelingTemplate> _installationTemplateList;

        private readonly IList<ILabelingTemplate> _projectTemplateList;
        private Visibility _isVisible;

        #endregion

        #region Instance properties and property-like methods

        /// <summary>
        /// This is a plain auto-property, so replacing the list raises no change notification.
        /// </summary>
        public IList<ILabelingTemplate> AvailableVorlagen { get; set; }

        public string Header { get; set; }

        public Visibility IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public ILabelingTemplate SelectedVorlage { get; set; }

        #endregion

        #region Operations

        public void RestoreInstalledVorlagen()
        {
            // The project list is cleared in place rather than replaced, so anyone holding the
            // same list instance sees the restored contents.
            _projectTemplateList.Clear();
            foreach (ILabelingTemplate template in _installationTemplateList)
            {
                _projectTemplateList.Add(template.Clone());
            }
        }

        #endregion
    }

    public class ParameterMappingPageViewModel : TalrovelDialogViewModel
    {
        #region Constructors

        public ParameterMappingPageViewModel(IList<IParameterMapping> projectTemplateList, IList<IParameterMapping> installationTemplateList)
        {
            _projectTemplateList = projectTemplateList;
            _installationTemplateList = installationTemplateList;

            // This starts empty and separate from the passed lists. The manager replaces it with
            // the drawing or user list right after construction.
            AvailableVorlagen = new ObservableCollection<IParameterMapping>();
        }

        #endregion

        #region Fields

        private readonly IList<IParameterMapping> _installationTemplateList;

        private readonly IList<IParameterMapping> _projectTemplateList;
        private Visibility _isVisible;

        #endregion

        #region Instance properties and property-like methods

        public IList<IParameterMapping> AvailableVorlagen { get; set; }

        public string Header { get; set; }

        public Visibility IsVisible
        {
            get => _isVisible;
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// This is a plain auto-property. The manager assigns it after copying and deleting, but no
        /// change notification is raised.
        /// </summary>
        public IParameterMapping SelectedVorlage { get; set; }

        #endregion

        #region Operations

        /// <summary>
        /// The manager's restore command calls this on the drawing page, whose project list is the
        /// drawing list, so the drawing templates become clones of the installation list.
        /// </summary>
        public void RestoreInstalledVorlagen()
        {
            _projectTemplateList.Clear();
            foreach (IParameterMapping template in _installationTemplateList)
            {
                _projectTemplateList.Add(template.Clone());
            }
        }

        #endregion
    }
}
