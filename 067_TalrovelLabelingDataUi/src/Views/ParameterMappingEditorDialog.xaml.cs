/*
 * Code-behind for the dialog that edits feature-to-parameter mappings; the view model becomes the
 * DataContext and gets the dialog's Close as its CloseAction. One button both adds and removes:
 * with classes, feature and parameter all chosen it appends mappings, otherwise it removes the
 * selected mapping. Deleting a row from the grid also removes the selected mapping.
 */
using System.Windows;
using Talrovel.Labeling.Data.Types;
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Telerik.Windows.Controls;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class ParameterMappingEditorDialog : TalrovelDialog
    {
        private readonly ParameterMappingEditorViewModel _viewModel;

        public ParameterMappingEditorDialog()
        {
            InitializeComponent();
        }

        public ParameterMappingEditorDialog(ParameterMappingEditorViewModel viewModel)
            : this()
        {
            DataContext = viewModel;
            _viewModel = viewModel;
            if (viewModel != null)
            {
                viewModel.CloseAction = Close;
            }
        }

        private void MappingButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (_viewModel.SelectedBauteilklassen != null
                && _viewModel.SelectedMerkmal != null
                && _viewModel.RevitParameter != null)
            {
                // One mapping per selected class, all sharing the chosen feature and parameter;
                // three selected classes add three settings that differ only in class.
                foreach (var item in _viewModel.SelectedBauteilklassen)
                {
                    var merkmalParameterMapping = new ParameterMappingSetting();
                    // The class display-name field receives the item's Id, while the readable
                    // names go through SetDiplayNames; the class type name is the full name that
                    // Type.ToString returns.
                    merkmalParameterMapping.BeschriftungsBauteilKlasseDisplayName = item.Id;
                    merkmalParameterMapping.RevitParameter = _viewModel.RevitParameter;
                    merkmalParameterMapping.BeschriftungBauteilMerkmalTypeName = _viewModel.SelectedMerkmal.PropertyName;
                    merkmalParameterMapping.BeschriftungBauteilKlasseTypeName = item.Type.ToString();
                    merkmalParameterMapping.SetDiplayNames(item.DisplayName, _viewModel.SelectedMerkmal.Description);
                    _viewModel.MerkmalParameterMappings.Add(merkmalParameterMapping);
                }
            }
            else
            {
                _viewModel.MerkmalParameterMappings.Remove(_viewModel.SelectedMappingItem);
            }
        }

        private void MappingGridView_OnDeleting(object sender, GridViewDeletingEventArgs e)
        {
            _viewModel.MerkmalParameterMappings.Remove(_viewModel.SelectedMappingItem);
            // An empty property name means, by the INotifyPropertyChanged convention, that all
            // properties may have changed.
            OnPropertyChanged(string.Empty);
        }
    }
}
