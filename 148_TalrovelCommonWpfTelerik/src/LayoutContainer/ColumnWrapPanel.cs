/*
 * Wrap panel that, in horizontal orientation, gives every item an equal share of the available
 * width so that items fill evenly divided columns. On each measure pass it works out the column
 * count from ItemMinWidth and sets the inherited ItemWidth before the base panel measures the
 * children.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.LayoutContainer
{
    /// <summary>
    /// WrapPanel mit Möglichkeit zum Setzen von MinWidth, aus dem die Spaltenzahl errechnet und so die Spalten mit Elementnen gefüllt werden können
    /// </summary>
    public class ColumnWrapPanel : RadWrapPanel
    {
        /// <summary>
        /// Minimum item width in device-independent units, default 100; zero or a negative value
        /// turns the column calculation off.
        /// </summary>
        public static readonly DependencyProperty ItemMinWidthProperty =
            DependencyProperty.Register(
                nameof(ItemMinWidth), typeof(double), typeof(ColumnWrapPanel),
                new FrameworkPropertyMetadata(100d, ItemMinWidthChanged));

        public double ItemMinWidth
        {
            get => (double)GetValue(ItemMinWidthProperty);
            set => SetValue(ItemMinWidthProperty, value);
        }

        private static void ItemMinWidthChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is ColumnWrapPanel cp)
            {
                cp.InvalidateMeasure();
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            if (Orientation == System.Windows.Controls.Orientation.Horizontal && ItemMinWidth > 0)
            {
                var width = availableSize.Width;
                // Under unbounded width, for example inside a horizontal scroll viewer, ItemWidth
                // keeps its previous value.
                if (!double.IsInfinity(width))
                {
                    // Counts whole columns by truncation: 350 wide with a minimum of 100 gives 3
                    // columns of about 116.7 each, and anything narrower than the minimum gives 0,
                    // which becomes one full-width column.
                    var cols = (int)(width / ItemMinWidth);
                    if (cols <= 0)
                    {
                        ItemWidth = width;
                    }
                    else
                    {
                        ItemWidth = width / cols;
                    }
                }
            }

            return base.MeasureOverride(availableSize);
        }
    }
}
