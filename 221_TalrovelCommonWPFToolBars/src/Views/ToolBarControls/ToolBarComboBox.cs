/*
 * Describes a toolbar combo box by its items and selected item, with width and minimum width from
 * ToolBarSizeableControl. A change of SelectedItem makes the callback pull the bound source value
 * back into the property, so the property keeps matching its source.
 */
using System.Collections;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarComboBox
    /// </summary>
    public class ToolBarComboBox : ToolBarSizeableControl {
        /// <summary>
        /// The ItemsSource dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ToolBarComboBox));

        /// <summary>
        /// The selected item dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ToolBarComboBox), new PropertyMetadata(SelectedItemChanged));

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBarComboBox"/> class.
        /// </summary>
        public ToolBarComboBox() {

        }

        /// <summary>
        /// Gets or sets the itemssource of the Combobox
        /// </summary>
        /// <value>The items source.</value>
        public IEnumerable? ItemsSource {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>
        /// Gets or sets the selected item of the combobox
        /// </summary>
        /// <value>The selected item.</value>
        public object SelectedItem {
            // Null while no item is selected, the default for the property.
            get { return this.GetValue(SelectedItemProperty); }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Selecteds the item changed.
        /// </summary>
        /// <param name="d">The .</param>
        /// <param name="e">The e.</param>
        private static void SelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // Only a binding set on SelectedItem of this object is found, and without one nothing
            // happens. UpdateTarget reads the source again, so if the source holds a different
            // value than the one just set, SelectedItem is reset to it.
            BindingExpression be = BindingOperations.GetBindingExpression(d, SelectedItemProperty);
            if (be != null) {
                be.UpdateTarget();
            }
        }
    }
}
