/*
 * A button control exposing a text value, a variable name and a provider of variable environments
 * as bindable dependency properties. On click it copies these into a
 * PlaceholderEditControlViewModel, taking the provider's current environment, and shows a
 * PlaceholderEditDialog for that view model. The edited text is written back to Value only when
 * ShowDialog returns true, so cancelling leaves Value unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Printing.Contracts.Variables;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData
{
    public partial class PlaceHolderEditButton
    {
        /// <summary>
        /// Registered without metadata, so all three default to null and have no change callbacks;
        /// being dependency properties they can be bound from XAML.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(string), typeof(PlaceHolderEditButton));

        public static readonly DependencyProperty VariableNameProperty =
            DependencyProperty.Register("VariableName", typeof(string), typeof(PlaceHolderEditButton));

        public static readonly DependencyProperty VariableEnvironmentProviderProperty =
            DependencyProperty.Register("VariableEnvironmentProvider", typeof(IVariableEnvironmentProvider), typeof(PlaceHolderEditButton));


        public PlaceHolderEditButton()
        {
            InitializeComponent();
        }

        public string Value
        {
            get => (string) GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public string VariableName
        {
            get => (string) GetValue(VariableNameProperty);
            set => SetValue(VariableNameProperty, value);
        }


        public IVariableEnvironmentProvider VariableEnvironmentProvider
        {
            get => (IVariableEnvironmentProvider) GetValue(VariableEnvironmentProviderProperty);
            set => SetValue(VariableEnvironmentProviderProperty, value);
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // CurrentEnvironment is read at click time, so the dialog works with whatever
            // environment the provider holds at that moment; VariableEnvironmentProvider has to be
            // set before the button is clicked.
            PlaceholderEditControlViewModel templateEditControlViewModel = new PlaceholderEditControlViewModel
            {
                Environment = VariableEnvironmentProvider.CurrentEnvironment,
                Text = Value,
                VariableName = VariableName
            };

            // The view model factory returns the already built instance, the same one checked
            // after the dialog closes.
            var dialog = new DialogViewer<PlaceholderEditControlViewModel, PlaceholderEditDialog>(
                () => new PlaceholderEditDialog(),
                () => templateEditControlViewModel);
            if (dialog.ShowDialog(templateEditControlViewModel))
            {
                Value = templateEditControlViewModel.Text;
            }
        }
    }
}
