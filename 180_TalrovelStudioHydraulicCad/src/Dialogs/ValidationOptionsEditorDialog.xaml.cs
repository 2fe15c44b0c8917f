/*
 * Code-behind for the validation options editor, which binds its view model as DataContext in the
 * same way as the trace layout dialog. Checking or unchecking a checkbox applies that state to
 * Options.IsEnabled of every rule selected in the DgvValidationRules grid, so one click can switch
 * several rules. No change is made while the view model reports that it is loading default
 * options.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Wpf.BusyIndicators;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Common.WPF.Extensions;
using Talrovel.Studio.Common.Wpf.CommandModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Core.CadApi.DrawingValidation;
using Talrovel.Core.CadApi.Ui;
using Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation;
using Talrovel.Studio.Hydraulic.Cad.Entities.DrawingValidation;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
    public partial class ValidationOptionsEditorDialog : TalrovelDialog
    {
        public ValidationOptionsEditorDialog()
        {
            InitializeComponent();
        }
        
        public ValidationOptionsEditorDialog(ValidationOptionsEditorViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        public ValidationOptionsEditorViewModel ViewModel
        {
            get { return (ValidationOptionsEditorViewModel)DataContext; }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ToggleRuleState(true);
        }

        private void CheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            ToggleRuleState(false);
        }

        /// <summary>
        /// Selecting three rows and unchecking one box, for example, sets IsEnabled to false on all
        /// three rules.
        /// </summary>
        private void ToggleRuleState(bool isChecked)
        {
            // The as-cast yields null, and the access throws, if the DataContext is not a
            // ValidationOptionsEditorViewModel.
            if (!(DataContext as ValidationOptionsEditorViewModel).IsLoadingDefaultOptions)
            {
                foreach (var selectedItem in DgvValidationRules.SelectedItems)
                {
                    (selectedItem as Talrovel.Studio.Hydraulic.Cad.Services.DrawingValidation.DrawingValidationRule).Options.IsEnabled = isChecked;
                }
            }
        }
    }
}
