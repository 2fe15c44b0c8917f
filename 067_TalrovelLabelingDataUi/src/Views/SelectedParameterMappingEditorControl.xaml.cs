/*
 * Toggles between a selection hint and the editing grid for a parameter mapping row, following
 * whether a row is set.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class SelectedParameterMappingEditorControl : UserControl
    {
        public static readonly DependencyProperty SelectedParameterMappingSettingsRowProperty =
            DependencyProperty.Register(
                nameof(SelectedParameterMappingSettingsRow),
                typeof(LabelingSetting),
                typeof(SelectedParameterMappingEditorControl),
                new FrameworkPropertyMetadata(RowChanged));

        public SelectedParameterMappingEditorControl()
        {
            InitializeComponent();
        }

        public ParameterMappingSetting SelectedParameterMappingSettingsRow
        {
            get => (ParameterMappingSetting)GetValue(SelectedParameterMappingSettingsRowProperty);
            set => SetValue(SelectedParameterMappingSettingsRowProperty, value);
        }

        private static void RowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as SelectedParameterMappingEditorControl;
            // Anything that is not a LabelingSetting, including null, shows the hint and hides the
            // grid.
            var row = e.NewValue as LabelingSetting;
            if (control == null)
            {
                return;
            }

            // The two visibilities are always opposite; until the property first changes, both
            // keep their XAML values.
            control.SelectTemplateHint.Visibility = row != null ? Visibility.Collapsed : Visibility.Visible;
            control.EditGridControl.Visibility = row != null ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
