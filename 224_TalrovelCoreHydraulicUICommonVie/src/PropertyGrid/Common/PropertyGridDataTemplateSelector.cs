/*
 * Chooses and builds the editor template for each row of a Telerik property grid by looking at the
 * CLR type and the name of the row's source property. SelectTemplate tests the cases in a fixed
 * order: button view models, the RohrfolgenAuswahlPickerViewModel picker, any other
 * PickerViewModel, names ending in "CurrentValue", plain bool, and then a text box fallback. Each
 * builder assembles XAML markup as a string, splices in the property name and keys derived from
 * it, and hands the markup to XamlExtensions.CreateDataTemplateFromXamlString. The generated
 * bindings point into a CurrentPropertySet indexer, so the data context must expose that indexer
 * with keys such as NameIsEnabled, NameIsUserValue and NameIsExternalValue next to the value
 * itself. No template is cached, so each call builds fresh markup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Ui.Wpf.Extensions;
using Telerik.Windows.Controls.Data.PropertyGrid;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    /// <summary>
    /// Holds no fields, so the template it returns depends only on the property definition passed
    /// in.
    /// </summary>
    public class PropertyGridDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The first matching test wins, so the order of the checks below decides which template a
        /// property gets. The container argument is never read.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item must be a Telerik PropertyDefinition, and any other object makes this cast
            // throw InvalidCastException.
            var propertyDefinition = (PropertyDefinition)item;
            var propertyType = propertyDefinition.SourceProperty.PropertyType;

            // This is an exact type comparison, so a subclass of PropertyGridButtonViewModel does
            // not match here and falls through to the later checks.
            if (typeof(PropertyGridButtonViewModel) == propertyType)
            {
                return CreateDataTemplateForButtonProperty(propertyDefinition);
            }
            // This type is tested exactly, before the broader assignability check below, so it
            // gets the dedicated control even if it also derives from PickerViewModel.
            if (typeof(RohrfolgenAuswahlPickerViewModel) == propertyType)
            {
                return CreateDataTemplateForPickerProperty(propertyDefinition, true);
            }
            // Matches PickerViewModel itself and any type that derives from or implements it.
            if (typeof(PickerViewModel).IsAssignableFrom(propertyType))
            {
                return CreateDataTemplateForPickerProperty(propertyDefinition, false);
            }

            // Runs before the bool test, so a bool property whose name ends in "CurrentValue" gets
            // the text box with the value indicator rather than a check box. On this path only
            // bool? becomes a check box.
            var dataTemplateForCurrentValue = CreateDataTemplateIfPropertyEndsWithCurrentValue(propertyDefinition);
            if (dataTemplateForCurrentValue != null)
            {
                return dataTemplateForCurrentValue;
            }

            // Reached for names without the suffix, or for a name that is exactly "CurrentValue".
            // A bool? property here falls through to the default text box.
            if (propertyDefinition.SourceProperty.PropertyType == typeof(bool))
            {
                return CreateDataTemplateForBooleanProperty(propertyDefinition.SourceProperty.Name, propertyDefinition, false);
            }

            return CreateDefaultDataTemplate(propertyDefinition);
        }

        /// <summary>
        /// Returns null to mean "not this case", which lets SelectTemplate go on with its remaining
        /// checks.
        /// </summary>
        private DataTemplate CreateDataTemplateIfPropertyEndsWithCurrentValue(PropertyDefinition propertyDefinition)
        {
            if (!propertyDefinition.SourceProperty.Name.EndsWith("CurrentValue"))
            {
                return null;
            }

            // Strips the suffix. For example, "DiameterCurrentValue" has 20 characters, and
            // removing 12 leaves "Diameter", the stem from which the IsUserValue, IsExternalValue
            // and IsEnabled keys are formed.
            var propertyNameWithoutCurrentValue =
                propertyDefinition.SourceProperty.Name.Substring(0, propertyDefinition.SourceProperty.Name.Length - "CurrentValue".Length);
            // A name that is exactly "CurrentValue" leaves an empty stem, so it is rejected and no
            // stemless keys such as "IsEnabled" are generated.
            if (propertyNameWithoutCurrentValue.Length <= 0)
            {
                return null;
            }

            // Only nullable bool gets a check box here. The true flag makes the builder bind the
            // suffixed name and add the value indicator.
            if (propertyDefinition.SourceProperty.PropertyType == typeof(bool?))
            {
                return CreateDataTemplateForBooleanProperty(propertyNameWithoutCurrentValue, propertyDefinition, true);
            }

            return CreateDataTemplateForCurrentValueProperty(propertyNameWithoutCurrentValue, propertyDefinition);
        }

        /// <summary>
        /// propertyName is the full property name for plain bool properties and the stem for
        /// nullable CurrentValue properties. The flag tells which, so callers must pass a matching
        /// pair.
        /// </summary>
        private DataTemplate CreateDataTemplateForBooleanProperty(string propertyName, PropertyDefinition propertyDefinition, bool isNullableCurrentValueProperty)
        {
            // Rebuilds the full key in the nullable case, so the stem "Pump" binds to
            // CurrentPropertySet[PumpCurrentValue]. The enabled and indicator keys always use
            // propertyName as given.
            var checkBoxBindingPath = isNullableCurrentValueProperty ? propertyName + "CurrentValue" : propertyName;

            // The indicator goes in the second, auto-width column. For plain bool properties
            // nothing is inserted and that column stays empty.
            var xamlExtendedPart =
                isNullableCurrentValueProperty
                ? "<extended:UserValueIndicatorControl \r\n" +
                  "                    PropertyName='" + checkBoxBindingPath + "'\r\n" +
                  "                    PropertyIsUserValue='{Binding Path=CurrentPropertySet[" + propertyName + "IsUserValue]}'\r\n" +
                  "                    PropertyIsExternalValue='{Binding Path=CurrentPropertySet[" + propertyName + "IsExternalValue]}'\r\n" +
                  "                    PropertyIsEnabled='{Binding Path=CurrentPropertySet[" + propertyName + "IsEnabled]}'\r\n" +
                  "                    Grid.Column='1'/>"
                : String.Empty;

            // The check box is two-state even when it binds a bool?, and
            // UpdateSourceTrigger=PropertyChanged writes each click back at once.
            // NullableBoolToIsEnabledConverter is declared in this grid's resources because the
            // IsEnabled binding from ComputeXamlForIsEnabledValue refers to it as a StaticResource
            // by key.
            return XamlExtensions.CreateDataTemplateFromXamlString(
                "<DataTemplate\r\n" +
                "                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" +
                "                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'\r\n" +
                "                xmlns:converter='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:controls='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:extended='http://talrovel.de/util/wpftelerik'>\r\n" +
                "                    <Grid>\r\n" +
                "                       <Grid.Resources>\r\n" +
                "                            <converter:NullableBoolToIsEnabledConverter x:Key='NullableBoolToIsEnabledConverter'/>\r\n" +
                "                        </Grid.Resources>\r\n" +
                "                        <Grid.ColumnDefinitions>\r\n" +
                "                            <ColumnDefinition Width='*'/>\r\n" +
                "                            <ColumnDefinition Width='Auto'/>\r\n" +
                "                        </Grid.ColumnDefinitions>\r\n\r\n" +
                "                        <CheckBox IsThreeState='False' \r\n" +
                "                                  VerticalAlignment='Center' \r\n" +
                "                                  IsChecked='{Binding Path=CurrentPropertySet[" + checkBoxBindingPath + "], UpdateSourceTrigger=PropertyChanged}' \r\n" +
                "                                  Margin='0' \r\n" +
                "                                  IsEnabled='" + ComputeXamlForIsEnabledValue(propertyName, propertyDefinition) + "'\r\n" +
                "                                  Grid.Column='0'/>\r\n" +
                "                         " + xamlExtendedPart + "   \r\n" +
                "                    </Grid>\r\n" +
                "                </DataTemplate>");
        }

        /// <summary>
        /// Produces the value of the check box's IsEnabled attribute: a literal False for read-only
        /// definitions, otherwise a binding to the stem's IsEnabled key through
        /// NullableBoolToIsEnabledConverter. That binding resolves only in a template that declares
        /// this resource.
        /// </summary>
        private string ComputeXamlForIsEnabledValue(string propertyName, PropertyDefinition propertyDefinition)
        {
            if (propertyDefinition.IsReadOnly)
            {
                return "False";
            }

            return "{Binding Path=CurrentPropertySet[" + propertyName + "IsEnabled], Converter={StaticResource NullableBoolToIsEnabledConverter} }";
        }

        /// <summary>
        /// Counterpart for text boxes: read-only definitions yield a literal true, otherwise
        /// IsReadOnly is bound to the inverted IsEnabled key, so IsEnabled true makes the box
        /// editable. The calling template must declare NullableBooleanInvertConverter, and both
        /// text templates here do.
        /// </summary>
        private string ComputeXamlForIsReadOnlyValue(string propertyName, PropertyDefinition propertyDefinition)
        {
            if (propertyDefinition.IsReadOnly)
            {
                return "true";
            }

            return "{Binding Path=CurrentPropertySet[" + propertyName + "IsEnabled], Converter={StaticResource NullableBooleanInvertConverter} }";
        }

        /// <summary>
        /// Fallback text box bound to the property under its full name, without the value
        /// indicator.
        /// </summary>
        private DataTemplate CreateDefaultDataTemplate(PropertyDefinition propertyDefinition)
        {
            var propertyName = propertyDefinition.SourceProperty.Name;
            // A null result leaves the null-conditional parts below as empty strings, giving a
            // plain binding with no converter resource.
            var commonValueTypeInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(propertyDefinition.SourceProperty.PropertyType, propertyName);

            // The type info adds two pieces: a resource definition in Grid.Resources, and a
            // binding fragment at Precision.High placed right after the indexer path inside the
            // Text binding's braces.
            return XamlExtensions.CreateDataTemplateFromXamlString(
                "<DataTemplate\r\n" +
                "                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" +
                "                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'\r\n" +
                "                xmlns:converter='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:wpfConverters='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:controls1='http://talrovel.de/util/core/ui'\r\n" +
                "                xmlns:controls='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:extended='http://talrovel.de/util/wpftelerik'\r\n" +
                "                xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'>\r\n" +
                "                    <Grid>\r\n" +
                "                       <Grid.Resources>\r\n" +
                "                            <SolidColorBrush x:Key='DisabledForegroundBrush' Color='Red' />\r\n" +
                "                            <SolidColorBrush x:Key='DisabledBackgroundBrush' Color='White' />\r\n" +
                "                            <converter:NullableBooleanInvertConverter x:Key='NullableBooleanInvertConverter'/>\r\n" +
                "                            " + (commonValueTypeInfo?.XamlOfConverterResourceDefinition ?? string.Empty) + "\r\n" +
                "                        </Grid.Resources>\r\n\r\n" +
                "                        <Grid.ColumnDefinitions>\r\n" +
                "                            <ColumnDefinition Width='*'/>\r\n" +
                "                            <ColumnDefinition Width='Auto'/>\r\n" +
                "                        </Grid.ColumnDefinitions>\r\n\r\n" +
                "                        <controls1:PropertyGridWatermarkTextBox \r\n" +
                "                            FontWeight='Normal'\r\n" +
                "                            PropertyName='" + propertyName + "'\r\n" +
                "                            Grid.Column='0'\r\n" +
                "                            IsReadOnly='" + ComputeXamlForIsReadOnlyValue(propertyName, propertyDefinition) + "'\r\n" +
                "                            BorderThickness='0'\r\n" +
                "                            SelectionOnFocus='DefaultSelectAll'\r\n" +
                "                            Padding='3,2,3,2'\r\n" +
                "                            Background='White'\r\n" +
                "                            Text='{Binding CurrentPropertySet[" + propertyName + "] " +
                (commonValueTypeInfo?.GetXamlOfConverterBinding(Precision.High) ?? string.Empty) + "}'/>\r\n" +
                "                        \r\n" +
                "                    </Grid>\r\n" +
                "                </DataTemplate>");
        }

        /// <summary>
        /// Text box plus value indicator for a CurrentValue property. propertyName is the stem, and
        /// the suffix is appended again for the value key and for the PropertyName attributes.
        /// </summary>
        private DataTemplate CreateDataTemplateForCurrentValueProperty(string propertyName, PropertyDefinition propertyDefinition)
        {
            // Looked up by the stem, whereas CreateDefaultDataTemplate uses the full name. A null
            // result again yields a binding without a converter.
            var commonValueTypeInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(propertyDefinition.SourceProperty.PropertyType, propertyName);

            // The Text binding uses UpdateSourceTrigger=LostFocus and Mode=TwoWay, so the value is
            // written back when focus leaves the box, not on each keystroke. The
            // UserValueIndicatorControl in column 1 gets the IsUserValue, IsExternalValue and
            // IsEnabled keys of the same stem.
            return XamlExtensions.CreateDataTemplateFromXamlString(
                "<DataTemplate\r\n" +
                "                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" +
                "                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'\r\n" +
                "                xmlns:converter='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:wpfConverters='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:controls1='http://talrovel.de/util/core/ui'\r\n" +
                "                xmlns:controls='http://talrovel.de/util/wpf'\r\n" +
                "                xmlns:extended='http://talrovel.de/util/wpftelerik'\r\n" +
                "                xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'>\r\n" +
                "                    <Grid>\r\n" +
                "                       <Grid.Resources>\r\n" +
                "                            <converter:NullableBooleanInvertConverter x:Key='NullableBooleanInvertConverter'/>\r\n" +
                "                            " + (commonValueTypeInfo?.XamlOfConverterResourceDefinition ?? string.Empty) + "\r\n" +
                "                        </Grid.Resources>\r\n\r\n" +
                "                        <Grid.ColumnDefinitions>\r\n" +
                "                            <ColumnDefinition Width='*'/>\r\n" +
                "                            <ColumnDefinition Width='Auto'/>\r\n" +
                "                        </Grid.ColumnDefinitions>\r\n\r\n" +
                "                        <controls1:PropertyGridWatermarkTextBox \r\n" +
                "                            FontWeight='Normal' \r\n" +
                "                            PropertyName='" + propertyName + "CurrentValue'\r\n" +
                "                            BorderThickness='0'\r\n" +
                "                            Grid.Column='0'\r\n" +
                "                            IsReadOnly='" + ComputeXamlForIsReadOnlyValue(propertyName, propertyDefinition) + "'\r\n" +
                "                            SelectionOnFocus='DefaultSelectAll'\r\n" +
                "                            Padding='3,2,3,2'\r\n" +
                "                            Background='White'\r\n" +
                "                            Text='{Binding CurrentPropertySet[" + propertyName + "CurrentValue] " +
                (commonValueTypeInfo?.GetXamlOfConverterBinding(Precision.High) ?? string.Empty) + ", UpdateSourceTrigger=LostFocus, Mode=TwoWay}'/>\r\n\r\n" +
                "                        <extended:UserValueIndicatorControl \r\n" +
                "                            PropertyName='" + propertyName + "CurrentValue'\r\n" +
                "                            PropertyIsUserValue='{Binding Path=CurrentPropertySet[" + propertyName + "IsUserValue]}'\r\n" +
                "                            PropertyIsExternalValue='{Binding Path=CurrentPropertySet[" + propertyName + "IsExternalValue]}'\r\n" +
                "                            PropertyIsEnabled='{Binding Path=CurrentPropertySet[" + propertyName + "IsEnabled]}'\r\n" +
                "                            Grid.Column='1'/>   \r\n" +
                "                        \r\n" +
                "                    </Grid>\r\n" +
                "                </DataTemplate>");
        }

        /// <summary>
        /// The flag picks one of two picker controls. The template only passes the full property
        /// name to that control and declares no bindings of its own.
        /// </summary>
        private DataTemplate CreateDataTemplateForPickerProperty(PropertyDefinition propertyDefinition, bool useRohrfolgeAuswahlControl)
        {
            // Becomes the element name after the picker prefix, so it must match a control in that
            // XAML namespace.
            var controlName = useRohrfolgeAuswahlControl ? "RohrfolgePickerControl" : "GenericPickerControl";

            return XamlExtensions.CreateDataTemplateFromXamlString(
                "<DataTemplate\r\n" +
                "                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" +
                "                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'\r\n" +
                "                xmlns:picker='http://talrovel.de/util/core/ui'>\r\n" +
                "                    <picker:" + controlName + " PropertyName='" + propertyDefinition.SourceProperty.Name + "' />\r\n" +
                "                </DataTemplate>");
        }

        /// <summary>
        /// The button property's own value is not bound. The caption and command come from two
        /// sibling keys derived from its name.
        /// </summary>
        private DataTemplate CreateDataTemplateForButtonProperty(PropertyDefinition propertyDefinition)
        {
            var propertyName = propertyDefinition.SourceProperty.Name;
            // For a property "Calculate", Command binds to
            // CurrentPropertySet[CalculateButtonCommand] and Content to
            // CurrentPropertySet[CalculateButtonName].
            var buttonCommandPropertyName = propertyName + "ButtonCommand";
            var buttonNamePropertyName = propertyName + "ButtonName";

            return XamlExtensions.CreateDataTemplateFromXamlString(
                "<DataTemplate\r\n" +
                "                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'\r\n" +
                "                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'\r\n" +
                "                xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'>\r\n" +
                "                    <Grid>\r\n" +
                "                        <Grid.ColumnDefinitions>\r\n" +
                "                            <ColumnDefinition Width='*'/>\r\n" +
                "                            <ColumnDefinition Width='Auto'/>\r\n" +
                "                        </Grid.ColumnDefinitions>\r\n" +
                "                        <telerik:RadButton Grid.Column='0' Margin='0'\r\n" +
                "                            Content='{Binding Path=CurrentPropertySet[" + buttonNamePropertyName + "]}'\r\n" +
                "                            Command='{Binding Path=CurrentPropertySet[" + buttonCommandPropertyName + "]}'/>\r\n" +
                "                    </Grid>\r\n" +
                "                </DataTemplate>");
        }
    }
}
