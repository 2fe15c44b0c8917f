/*
 * Shows either a hint to select a template or the editing grid, depending on whether a labeling
 * setting row is bound.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class SelectedBeschriftungsvorlageEditorControl : UserControl
    {
        public static readonly DependencyProperty SelectedBeschriftungsSettingsRowProperty =
            DependencyProperty.Register(
                nameof(SelectedBeschriftungsSettingsRow),
                typeof(LabelingSetting),
                typeof(SelectedBeschriftungsvorlageEditorControl),
                new FrameworkPropertyMetadata(RowChanged));

        public SelectedBeschriftungsvorlageEditorControl()
        {
            InitializeComponent();
        }

        public LabelingSetting SelectedBeschriftungsSettingsRow
        {
            get => (LabelingSetting)GetValue(SelectedBeschriftungsSettingsRowProperty);
            set => SetValue(SelectedBeschriftungsSettingsRowProperty, value);
        }

        private static void RowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as SelectedBeschriftungsvorlageEditorControl;
            var row = e.NewValue as LabelingSetting;
            // The row is read from the new value; null or a value that is not a LabelingSetting
            // counts as no row.
            if (control == null)
            {
                return;
            }

            // The two visibilities are always opposite. The callback runs only when the value
            // changes, so before any row is set both elements keep the visibility the XAML gives
            // them.
            control.SelectTemplateHint.Visibility = row != null ? Visibility.Collapsed : Visibility.Visible;
            control.EditGridControl.Visibility = row != null ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
