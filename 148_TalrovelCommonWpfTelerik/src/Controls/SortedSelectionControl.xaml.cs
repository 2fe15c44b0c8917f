/*
 * A two-list selector whose code-behind forwards user actions to a SortedSelectionViewModel held
 * as the DataContext. A double-click on the left list asks the model to move items right, and a
 * double-click on the right list asks it to move items left; each move runs only when the model's
 * Can check allows it. Every selection change copies the list box's current selection into the
 * model, so the model always holds the latest selection for each side. The item template
 * properties choose how each side renders its items; the shared ListBoxItemTemplate fans out to
 * both sides.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Common.ViewModels;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaction logic for SortedSelectionControl.xaml
    /// </summary>
    public partial class SortedSelectionControl
    {
        public SortedSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The move runs only after CanItemRight returns true, so a double-click never moves
        /// anything that the model disallows.
        /// </summary>
        private void LeftListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SortedSelectionViewModel.CanItemRight())
            {
                SortedSelectionViewModel.ItemRight();
            }
        }

        private void RightListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SortedSelectionViewModel.CanItemLeft())
            {
                SortedSelectionViewModel.ItemLeft();
            }
        }

        /// <summary>
        /// This guards against a missing DataContext. Cast and ToList build a new list, so the
        /// model receives a snapshot rather than the live SelectedItems collection, and every
        /// change replaces that snapshot.
        /// </summary>
        private void LeftListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SortedSelectionViewModel != null)
            {
                SortedSelectionViewModel.LeftListBoxSelectedItems = LeftListBox.SelectedItems.Cast<object>().ToList();
            }
        }

        private void RightListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SortedSelectionViewModel != null)
            {
                SortedSelectionViewModel.RightListBoxSelectedItems = RightListBox.SelectedItems.Cast<object>().ToList();
            }
        }

        /// <summary>
        /// This is a direct cast of DataContext: null yields null, but a DataContext of any other
        /// type throws InvalidCastException.
        /// </summary>
        public SortedSelectionViewModel SortedSelectionViewModel
        {
            get { return (SortedSelectionViewModel)DataContext; }
            set { DataContext = value; }
        }

        #region dependency properties
        /// <summary>
        /// When changed, updates <see cref="AvailableListBoxItemTemplate"/> and <see cref="SelectedListBoxItemTemplate"/> to the same value.
        /// </summary>
        public static readonly DependencyProperty ListBoxItemTemplateProperty = DependencyProperty.Register(
            "ListBoxItemTemplate", typeof(DataTemplate), typeof(SortedSelectionControl), new PropertyMetadata(null, OnListBoxTemplateChanged));

        /// <summary>
        /// The left list's ContentPresenter reaches this through a FindAncestor binding to the
        /// enclosing SortedSelectionControl.
        /// </summary>
        public static readonly DependencyProperty AvailableListBoxItemTemplateProperty = DependencyProperty.Register(
            "AvailableListBoxItemTemplate", typeof(DataTemplate), typeof(SortedSelectionControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedListBoxItemTemplateProperty = DependencyProperty.Register(
            "SelectedListBoxItemTemplate", typeof(DataTemplate), typeof(SortedSelectionControl), new PropertyMetadata(null));

        /// <summary>
        /// Both side templates are overwritten on every change, so order matters. For example,
        /// setting ListBoxItemTemplate to A and then AvailableListBoxItemTemplate to B gives left B
        /// and right A, while setting ListBoxItemTemplate to C afterwards resets both sides to C.
        /// </summary>
        private static void OnListBoxTemplateChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            ((SortedSelectionControl)dependencyObject).AvailableListBoxItemTemplate = (DataTemplate)eventArgs.NewValue;
            ((SortedSelectionControl)dependencyObject).SelectedListBoxItemTemplate = (DataTemplate)eventArgs.NewValue;
        }

        /// <summary>
        /// Sets both <see cref="AvailableListBoxItemTemplate"/> and <see cref="SelectedListBoxItemTemplate"/>.
        /// </summary>
        public DataTemplate ListBoxItemTemplate
        {
            get => (DataTemplate) GetValue(ListBoxItemTemplateProperty);

            set => SetValue(ListBoxItemTemplateProperty, value);
        }

        public DataTemplate AvailableListBoxItemTemplate
        {
            get => (DataTemplate) GetValue(AvailableListBoxItemTemplateProperty);
            set => SetValue(AvailableListBoxItemTemplateProperty, value);
        }

        public DataTemplate SelectedListBoxItemTemplate
        {
            get => (DataTemplate) GetValue(SelectedListBoxItemTemplateProperty);
            set => SetValue(SelectedListBoxItemTemplateProperty, value);
        }
        #endregion
    }
}
