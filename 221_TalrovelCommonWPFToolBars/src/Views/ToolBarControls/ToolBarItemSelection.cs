/*
 * Turns an items source into sub-buttons, one per item, each running this selection's Command with
 * the item as its parameter. It listens to collection changes of the source and then refreshes all
 * bindings, so SubItems and the computed IsEnabled are read again.
 */
using System.Linq;
using System.Windows;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarItemSelection
    /// </summary>
    public class ToolBarItemSelection : ToolBarButton {
        /// <summary>
        /// Gets a value indicating whether this instance has any sub items.
        /// </summary>
        public override bool IsEnabled {
            // Only the getter is overridden. Setting IsEnabled still stores into
            // IsEnabledProperty, but reading ignores it and reports whether SubItems yields at
            // least one button.
            get {
                // Any stops after the first sub-button, so at most one is built here.
                if (this.SubItems.Any()) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The ItemsSource property
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ToolBarItemSelection), new PropertyMetadata(OnItemsSourceChanged));

        /// <summary>
        /// Gets or sets the source of the items in the selection.
        /// </summary>
        /// <value>The items source.</value>
        public IEnumerable? ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Called when [items source changed].
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ToolBarItemSelection? _selection = d as ToolBarItemSelection;
            // Sources that are not INotifyCollectionChanged, such as arrays, are read but not
            // watched, so their later changes show only after another refresh.
            INotifyCollectionChanged? oldValue = e.OldValue as INotifyCollectionChanged;
            INotifyCollectionChanged? newValue = e.NewValue as INotifyCollectionChanged;

            if (oldValue != null) {
                // Unhooking the old source stops a replaced collection from refreshing this
                // selection.
                oldValue.CollectionChanged -= _selection!.newValue_CollectionChanged;
            }

            if (newValue != null) {
                newValue.CollectionChanged += _selection!.newValue_CollectionChanged;
            }

            _selection!.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Handles the CollectionChanged event of the newValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void newValue_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Gets or sets the ToolBarButton that are for the sub items.
        /// </summary>
        /// <value>The sub items.</value>
        public IEnumerable<ToolBarButton> SubItems {
            // A lazy iterator that builds new buttons on each enumeration, copying Command as it
            // stands at that moment.
            get {
                if (this.ItemsSource == null) {
                    yield break;
                }

                foreach (var item in this.ItemsSource) {
                    // ToString of the item becomes the display name: integers 1, 2, 3 give buttons
                    // named "1", "2", "3" with parameters 1, 2, 3.
                    yield return new ToolBarButton() { Command = this.Command, DisplayName = item.ToString(), CommandParameter = item };
                }
            }
        }
    }
}
