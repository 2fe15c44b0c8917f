/*
 * Wraps a combo box for choosing a parameter mapping, driven by two dependency properties. A
 * change to Configurations or SelectedConfiguration calls RefreshComboBox, which repopulates the
 * items and reselects. A choice made in the combo box flows back into SelectedConfiguration and,
 * through its default two-way binding, to the bound source. The manage button only raises
 * ManageMappingConfigurationsClick with the current selection and leaves the handling to the
 * subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Talrovel.Labeling.Data.Ui.Views
{
    public partial class ParameterMappingConfigurationSelectorControl : UserControl
    {
        /// <summary>
        /// Binds two-way by default, so a user's pick reaches the source without Mode=TwoWay in
        /// XAML.
        /// </summary>
        public static readonly DependencyProperty SelectedConfigurationProperty =
            DependencyProperty.Register(
                nameof(SelectedConfiguration),
                typeof(IParameterMapping),
                typeof(ParameterMappingConfigurationSelectorControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    SelectedConfigurationChanged));

        public static readonly DependencyProperty ConfigurationsProperty =
            DependencyProperty.Register(
                nameof(Configurations),
                typeof(IEnumerable<IParameterMapping>),
                typeof(ParameterMappingConfigurationSelectorControl),
                new FrameworkPropertyMetadata(ConfigurationsChanged));

        public ParameterMappingConfigurationSelectorControl()
        {
            this.InitializeComponent();
        }

        public event EventHandler<IParameterMapping> ManageMappingConfigurationsClick;

        public IParameterMapping SelectedConfiguration
        {
            get => (IParameterMapping)GetValue(SelectedConfigurationProperty);
            set => SetValue(SelectedConfigurationProperty, value);
        }

        public IEnumerable<IParameterMapping> Configurations
        {
            get => (IEnumerable<IParameterMapping>)GetValue(ConfigurationsProperty);
            set => SetValue(ConfigurationsProperty, value);
        }

        private static void SelectedConfigurationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = d as ParameterMappingConfigurationSelectorControl;
            selector?.RefreshComboBox();
        }

        private static void ConfigurationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ParameterMappingConfigurationSelectorControl selector))
            {
                return;
            }

            selector.RefreshComboBox();
        }

        private void ComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Takes the first newly selected item that is an IParameterMapping; when nothing was
            // added, as on clearing, the selection becomes null.
            SelectedConfiguration = e.AddedItems.OfType<IParameterMapping>().FirstOrDefault();
        }

        private void ManagerTemplates_OnClick(object sender, RoutedEventArgs e)
        {
            // Passes the current selection, which can be null.
            ManageMappingConfigurationsClick?.Invoke(this, SelectedConfiguration);
        }

        private void RefreshComboBox()
        {
            // ItemsSource is set before SelectedItem so the selection is looked up among the new
            // items.
            ComboBox.ItemsSource = Configurations;
            ComboBox.SelectedItem = SelectedConfiguration;
        }
    }
}
