/*
 * Edits the mapping settings of one IParameterMapping working copy. The constructor reads the
 * copy's settings into an observable list and builds LeafViewModels from all components, followed
 * by the section entries. Choosing SelectedBauteilklassen reloads AvailableMerkmale. Choosing
 * SelectedMerkmal clears RevitParameter. IsMappingButtonEnabled is true only while a selection, a
 * Merkmal and a non-empty RevitParameter are all present. The working copy is only cleared and
 * rewritten in Ok, which stores the list back with ids renumbered by position.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data.Types;
using Talrovel.Labeling.Data.Ui.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    public class ParameterMappingEditorViewModel : TalrovelDialogViewModel
    {
        #region Fields

        private IEnumerable<LabelingVariable> _availableMerkmale;
        private bool _isMappingButtonEnabled;
        private IParameterMapping _labelingTemplate;
        private ObservableCollection<ParameterMappingSetting> _merkmalParameterMappings;
        private string _revitParameter;
        private IEnumerable<LeafViewModel> _selectedBauteilklassen;
        private ParameterMappingSetting _selectedMappingItem;
        private LabelingVariable _selectedMerkmal;

        #endregion

        /// <summary>
        /// LabelingTemplate is assigned first because the next line reads from it, and its setter
        /// also refreshes HeaderText.
        /// </summary>
        public ParameterMappingEditorViewModel(IParameterMapping workingCopy)
        {
            LabelingTemplate = workingCopy;

            List<ParameterMappingSetting> labelingMappings = LabelingTemplate.GetParameterMappingSettings();

            // Assigning through the property runs its setter, so every loaded setting gets its
            // translated display names before the view binds to it.
            MerkmalParameterMappings = new ObservableCollection<ParameterMappingSetting>(labelingMappings);

            ConfigurationName = "Beschriftungsmappings";

            ComponentUtils.ComponentInfo[] components = ComponentUtils.GetAllComponents();
            List<LeafViewModel> viewModels = new List<LeafViewModel>();
            IEnumerable<LeafViewModel> transform = components.Select(c =>
                {
                    return new LeafViewModel(c.Type, c.FullName, c.DisplayName);
                }
            );
            viewModels.AddRange(transform);

            // Section entries are appended after the component entries, so the list shows the
            // components first and then the sections in LabelingIds.SectionIds order.
            LeafViewModel[] viewModels2 = SectionViewModelFactory.GetSectionViewModels();
            viewModels.AddRange(viewModels2);

            LeafViewModels = viewModels;
        }

        public IParameterMapping LabelingTemplate
        {
            get => _labelingTemplate;
            set
            {
                _labelingTemplate = value;

                OnPropertyChanged(nameof(LabelingTemplate));
                // HeaderText is derived from LabelingTemplate.DisplayName and has no backing
                // field, so it must be re-raised whenever the template changes.
                OnPropertyChanged(nameof(HeaderText));
            }
        }

        /// <summary>
        /// With no template, the null-conditional yields null, which concatenates as empty, so the
        /// header is just the resource text.
        /// </summary>
        public string HeaderText => Resources.EditParameterMappings + LabelingTemplate?.DisplayName;

        /// <summary>
        ///     Die BauteilViewModels, die die zu beschriftenden Bauteilklassen representieren.
        /// </summary>
        public IEnumerable<LeafViewModel> SelectedBauteilklassen
        {
            get => _selectedBauteilklassen;
            set
            {
                // Re-assigning the same selection returns early without querying the labeling
                // variables again.
                if (Equals(value, _selectedBauteilklassen))
                {
                    return;
                }

                // The variables are collected from the Type of every selected leaf. The sorted
                // result is assigned before the field, so both changes go out in the single
                // broadcast below.
                LabelingVariable[] merkmale = CalculationResultDataProvider.GetLabelingVariablesFromTypes(value.Select(v => v.Type));

                AvailableMerkmale = merkmale.OrderBy(a => a.Description);
                _selectedBauteilklassen = value;
                // An empty property name notifies every property, so IsMappingButtonEnabled is
                // re-read after the selection changes.
                OnPropertyChanged(string.Empty);
            }
        }

        public string ConfigurationName { get; }

        /// <summary>
        ///     Die Liste der Beschriftungsmerkmale, die vom Benutzer
        ///     ausgewählt werden können
        /// </summary>
        public IEnumerable<LabelingVariable> AvailableMerkmale
        {
            get => _availableMerkmale;
            set
            {
                if (Equals(value, _availableMerkmale))
                {
                    return;
                }

                _availableMerkmale = value;
                OnPropertyChanged(nameof(AvailableMerkmale));
            }
        }

        /// <summary>
        ///     Ausgewähltes Beschriftungsattribut, das mit Revit-Objektattribut beschriftet werden soll.
        /// </summary>
        public LabelingVariable SelectedMerkmal
        {
            get => _selectedMerkmal;
            set
            {
                if (value == _selectedMerkmal)
                {
                    return;
                }

                _selectedMerkmal = value;
                // Clearing RevitParameter keeps an old parameter name from being paired with a
                // newly chosen variable. If a name was set, the RevitParameter setter also turns
                // the mapping flag off.
                RevitParameter = null;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        ///     Ausgewähltes Revit-Objektattribut.
        /// </summary>
        public string RevitParameter
        {
            get => _revitParameter;
            set
            {
                if (value == _revitParameter)
                {
                    return;
                }

                _revitParameter = value;
                // The backing field is written directly, so the IsMappingButtonEnabled setter and
                // its notification are skipped. The broadcast below covers it. An empty string
                // leaves the flag false even though the value is non-null.
                _isMappingButtonEnabled = !string.IsNullOrEmpty(_revitParameter);
                OnPropertyChanged(string.Empty);
            }
        }

        public bool IsMappingButtonEnabled
        {
            // All three selections must be non-null and the flag set. For example, a
            // RevitParameter of "" passes the null check but the flag is false, so the button
            // stays disabled.
            get => _selectedBauteilklassen != null && _selectedMerkmal != null && _revitParameter != null &&
                   _isMappingButtonEnabled;
            set
            {
                if (value == _isMappingButtonEnabled)
                {
                    return;
                }

                _isMappingButtonEnabled = value;
                OnPropertyChanged(nameof(IsMappingButtonEnabled));
            }
        }

        /// <summary>
        ///     Liste aller getroffenen Mappings.
        /// </summary>
        public ObservableCollection<ParameterMappingSetting> MerkmalParameterMappings
        {
            get => _merkmalParameterMappings;
            set
            {
                if (Equals(value, _merkmalParameterMappings))
                {
                    return;
                }

                _merkmalParameterMappings = value;

                // Translation runs only when a different collection is assigned. Items added to
                // the collection later do not pass through this loop.
                // BeschriftungsBauteilKlasseDisplayName is the key for both the type name and the
                // feature name lookup.
                foreach (ParameterMappingSetting setting in _merkmalParameterMappings)
                {
                    string typeName = setting.BeschriftungsBauteilKlasseDisplayName;
                    string translatedTypeName = LabelingTypeTranslator.GetDisplayName4Type(typeName);
                    string translatedFeatureName = LabelingTypeTranslator.GetDisplayName4Feature(typeName, setting.BeschriftungBauteilMerkmalTypeName);
                    setting.SetDiplayNames(translatedTypeName, translatedFeatureName);
                }

                OnPropertyChanged(nameof(MerkmalParameterMappings));
            }
        }

        public List<LeafViewModel> LeafViewModels { get; }

        public ParameterMappingSetting SelectedMappingItem
        {
            get => _selectedMappingItem;
            set
            {
                if (Equals(value, _selectedMappingItem))
                {
                    return;
                }

                _selectedMappingItem = value;
                OnPropertyChanged(nameof(SelectedMappingItem));
            }
        }

        #region Operations

        /// <summary>
        /// base.Ok runs first, then the template is emptied and refilled. Ids are positions as
        /// strings: three mappings become "0", "1" and "2", overwriting each setting's previous Id,
        /// so removed or reordered entries leave no gaps.
        /// </summary>
        protected override void Ok()
        {
            base.Ok();

            LabelingTemplate.ClearAll();

            for (int i = 0; i < _merkmalParameterMappings.Count; i++)
            {
                ParameterMappingSetting mapping = _merkmalParameterMappings[i];
                string id = i.ToString();
                mapping.Id = id;
                LabelingTemplate.StoreParameterMappingSetting(id, mapping);
            }
        }

        #endregion
    }
}
