/*
 * UserControl that edits a CadLabelingSetting held in a dependency property. The constructor fills
 * the position, orientation and text style combo boxes; the property's change callback shows
 * either a hint or the edit grid and mirrors the new setting into the three selections; each
 * SelectionChanged handler writes the chosen item back into the current setting, storing position
 * and orientation as short numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;

namespace Talrovel.Core.Beschriftung.UI.Views
{
    /// <summary>
    /// Interaktionslogik für CadLabellingSettingEditor.xaml
    /// </summary>
    public partial class CadLabellingSettingEditor : UserControl
    {
        public CadLabellingSettingEditor()
        {
            InitializeComponent();

            // Items are KeyValuePair entries keyed by the enum value, as the casts in the change
            // callback and the handlers expect.
            BeschriftungsPositionComboBox.ItemsSource = EnumExtensions.GetAsKeyValuePairs<LabelingPosition>();

            TextOrientationComboBox.ItemsSource = EnumExtensions.GetAsKeyValuePairs<LabelingTextOrientation>();

            // Holds plain StyleID strings, so SelectedValue can be matched directly against the
            // setting's TextStyle.
            TextStyleComboBox.ItemsSource = new BeschriftungsTextStyles().Select(ts => ts.StyleID).ToList();
        }

        public CadLabelingSetting LabellingSetting
        {
            get { return (CadLabelingSetting) GetValue(LabellingSettingProperty); }
            set { SetValue(LabellingSettingProperty, value); }
        }

        public static readonly DependencyProperty LabellingSettingProperty =
            DependencyProperty.Register("LabellingSetting", typeof (CadLabelingSetting), typeof (CadLabellingSettingEditor),
                new FrameworkPropertyMetadata(SettingChanged));

        /// <summary>
        /// Runs on every assignment of LabellingSetting. Selecting items here raises the
        /// SelectionChanged handlers, which write the same values back into the new setting because
        /// LabellingSetting already returns it.
        /// </summary>
        private static void SettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CadLabellingSettingEditor;
            var value = e.NewValue as CadLabelingSetting;

            if (control == null)
                return;

            control.SelectTemplateHint.Visibility = value != null ? Visibility.Collapsed : Visibility.Visible;
            control.EditGridControl.Visibility = value != null ? Visibility.Visible : Visibility.Collapsed;

            // The short Positionierung is compared with each key cast to int, e.g. 2 picks the
            // entry whose key is 2; a null setting or no match yields the default pair instead of
            // a listed item.
            control.BeschriftungsPositionComboBox.SelectedItem =
                control.BeschriftungsPositionComboBox.Items.OfType<KeyValuePair<LabelingPosition, string>>()
                    .SingleOrDefault(a => value != null && (int)a.Key == value.Positionierung);

            control.TextOrientationComboBox.SelectedItem =
                control.TextOrientationComboBox.Items.OfType<KeyValuePair<LabelingTextOrientation, string>>()
                    .SingleOrDefault(a => value != null && (int)a.Key == value.TextOrientation);

            control.TextStyleComboBox.SelectedValue = value?.TextStyle;
        }

        private void BeschriftungsPositionComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared, and without a setting there is
            // nothing to update.
            if (LabellingSetting == null || e.AddedItems.Count == 0)
                return;

            var value = (KeyValuePair<LabelingPosition, string>) e.AddedItems[0];                        
            LabellingSetting.Positionierung = (short) value.Key;
        }

        private void TextOrientationComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LabellingSetting == null || e.AddedItems.Count == 0)
                return;

            var value = (KeyValuePair<LabelingTextOrientation, string>) e.AddedItems[0];
            LabellingSetting.TextOrientation = (short) value.Key;
        }

        private void TextStyleComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LabellingSetting == null || e.AddedItems.Count == 0)
                return;

            LabellingSetting.TextStyle = (string) e.AddedItems[0];
        }
    }
}
