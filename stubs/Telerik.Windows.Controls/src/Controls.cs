// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): the controls the suite uses, each built on
// the WPF base control that does the same work, with only the members the suite's C# and XAML use.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class Label : System.Windows.Controls.Label
    {
    }

    public class RadButton : Button
    {
    }

    public class RadToggleButton : ToggleButton
    {
    }

    public class RadRadioButton : RadioButton
    {
    }

    /// <summary>
    /// A button that shows its DropDownContent in a popup below itself while IsOpen is set; a click toggles IsOpen.
    /// </summary>
    public class RadDropDownButton : RadButton
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent), typeof(object), typeof(RadDropDownButton), new PropertyMetadata(null));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(RadDropDownButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private Popup _popup;

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (_popup == null)
            {
                var content = new ContentControl();
                content.SetBinding(ContentControl.ContentProperty, new Binding(nameof(DropDownContent)) { Source = this });
                _popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false, Child = content };
                _popup.SetBinding(Popup.IsOpenProperty, new Binding(nameof(IsOpen)) { Source = this, Mode = BindingMode.TwoWay });
            }
            IsOpen = !IsOpen;
        }
    }

    /// <summary>
    /// A context menu that is attached to an element through the attached property ContextMenu.
    /// </summary>
    public partial class RadContextMenu : ContextMenu
    {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached(
            "ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null, OnContextMenuChanged));

        public static RadContextMenu GetContextMenu(DependencyObject element) => (RadContextMenu)element.GetValue(ContextMenuProperty);

        public static void SetContextMenu(DependencyObject element, RadContextMenu value) => element.SetValue(ContextMenuProperty, value);

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                element.ContextMenu = (ContextMenu)e.NewValue;
            }
        }
    }

    public class RadMenu : Menu
    {
    }

    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public class RadMenuItem : MenuItem
    {
        public RadMenuItem()
        {
            base.Click += (sender, e) => Click?.Invoke(this, new RadRoutedEventArgs(e.RoutedEvent, this));
        }

        /// <summary>Telerik's own click event (its handlers take RadRoutedEventArgs), raised with MenuItem's.</summary>
        public new event RadRoutedEventHandler Click;
    }

    public class RadListBox : ListBox
    {
        /// <summary>Whether typing filters the items; this stand-in has no text search, so it only keeps the value.</summary>
        public bool IsFilteringEnabled { get; set; }

        /// <summary>Wraps each item in a RadListBoxItem, so styles aimed at that type apply.</summary>
        protected override DependencyObject GetContainerForItemOverride() => new RadListBoxItem();
    }

    /// <summary>
    /// A combo box whose SelectedItems follows the user's selection and can be filled by code (several items when
    /// AllowMultipleSelection is set).
    /// </summary>
    public class RadComboBox : ComboBox
    {
        public bool AllowMultipleSelection { get; set; }

        public System.Collections.IList SelectedItems { get; } = new System.Collections.ObjectModel.ObservableCollection<object>();

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                SelectedItems.Remove(item);
            }
            foreach (var item in e.AddedItems)
            {
                if (!SelectedItems.Contains(item))
                {
                    SelectedItems.Add(item);
                }
            }
            base.OnSelectionChanged(e);
        }
    }

    /// <summary>
    /// A tree view whose SelectedItem can be set and that reports selection changes as a SelectionChanged event.
    /// </summary>
    public partial class RadTreeView : System.Windows.Controls.TreeView
    {
        public event SelectionChangedEventHandler SelectionChanged;

        public new object SelectedItem
        {
            get => base.SelectedItem;
            set
            {
                if (value == null)
                {
                    if (ItemContainerGenerator.ContainerFromItem(base.SelectedItem) is TreeViewItem selected)
                    {
                        selected.IsSelected = false;
                    }
                }
                else if (ItemContainerGenerator.ContainerFromItem(value) is TreeViewItem container)
                {
                    container.IsSelected = true;
                }
            }
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(
                Selector.SelectionChangedEvent,
                e.OldValue == null ? Array.Empty<object>() : new[] { e.OldValue },
                e.NewValue == null ? Array.Empty<object>() : new[] { e.NewValue }));
        }
    }

    public class RadWatermarkTextBox : TextBox
    {
    }

    public class RadTimePicker : Control
    {
    }

    public enum DateTimePickerFormat
    {
        Long,
        Short
    }

    public enum SelectionOnFocus
    {
        Unchanged,
        SelectAll,
        CaretToBeginning,
        CaretToEnd,
        Default
    }

    public class RadWrapPanel : WrapPanel
    {
    }

    public class RadTabControl : TabControl
    {
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadToolBarTray : ItemsControl
    {
    }

    public class RadToolBar : ToolBar
    {
    }

    /// <summary>
    /// Shows the properties of Item; Item holds one object or an enumerable of the selected objects.
    /// </summary>
    public class RadPropertyGrid : Control
    {
        public static readonly DependencyProperty ItemProperty = DependencyProperty.Register(
            nameof(Item), typeof(object), typeof(RadPropertyGrid), new PropertyMetadata(null));

        public object Item
        {
            get => GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }

        public RadPropertyGrid()
        {
            System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ItemProperty, typeof(RadPropertyGrid))
                .AddValueChanged(this, (sender, e) => GeneratePropertyDefinitions());
        }

        public bool AutoGeneratePropertyDefinitions { get; set; }

        public Visibility SortAndGroupButtonsVisibility { get; set; }

        public Visibility DescriptionPanelVisibility { get; set; }

        public Visibility SearchBoxVisibility { get; set; }

        public Telerik.Windows.Controls.Data.PropertyGrid.RenderMode RenderMode { get; set; }

        public GridLength LabelColumnWidth { get; set; }

        public bool IsGrouped { get; set; }

        /// <summary>The properties of Item that are shown, one definition each.</summary>
        public System.Collections.ObjectModel.ObservableCollection<Telerik.Windows.Controls.Data.PropertyGrid.PropertyDefinition> PropertyDefinitions { get; } =
            new System.Collections.ObjectModel.ObservableCollection<Telerik.Windows.Controls.Data.PropertyGrid.PropertyDefinition>();

        /// <summary>Raised for each browsable property of a new Item; a cancelled definition is not shown.</summary>
        public event EventHandler<Telerik.Windows.Controls.Data.PropertyGrid.AutoGeneratingPropertyDefinitionEventArgs> AutoGeneratingPropertyDefinition;

        private void GeneratePropertyDefinitions()
        {
            PropertyDefinitions.Clear();
            if (!AutoGeneratePropertyDefinitions || Item == null)
            {
                return;
            }
            foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(Item))
            {
                if (!property.IsBrowsable)
                {
                    continue;
                }
                var definition = new Telerik.Windows.Controls.Data.PropertyGrid.PropertyDefinition
                {
                    SourceProperty = new System.ComponentModel.ItemPropertyInfo(property.Name, property.PropertyType, property),
                    DisplayName = property.DisplayName,
                    Description = property.Description,
                    AutoGeneratedPath = property.Name
                };
                var args = new Telerik.Windows.Controls.Data.PropertyGrid.AutoGeneratingPropertyDefinitionEventArgs(definition);
                AutoGeneratingPropertyDefinition?.Invoke(this, args);
                if (!args.Cancel)
                {
                    PropertyDefinitions.Add(definition);
                }
            }
        }
    }

    public static class ParentOfTypeExtensions
    {
        /// <summary>The nearest visual parent of the element that is a T, or null.</summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (var parent = element == null ? null : VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                if (parent is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }
}

namespace Telerik.Windows.Controls.Docking
{
    /// <summary>A floating tool window of the docking control; here a content control with the window's size members.</summary>
    public class ToolWindow : ContentControl
    {
    }
}
