/*
 * Keeps the Path property and the selection of the _Favorites list in step in both directions.
 * Setting Path from outside selects the matching list entry or clears the selection, and picking
 * an entry writes it back to Path. HasFocus follows the list's focus events so a binding can tell
 * whether the list is active.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    public partial class FavoritesList
    {
        public static readonly DependencyProperty PathProperty =
            DependencyProperty.Register("Path", typeof(string), typeof(FavoritesList),
                                        new PropertyMetadata(PathChanged));

        public static readonly DependencyProperty HasFocusProperty =
            DependencyProperty.Register("HasFocus", typeof(bool), typeof(FavoritesList));

        public FavoritesList()
        {
            InitializeComponent();
        }

        public string Path
        {
            get
            {
                return (string) GetValue(PathProperty);
            }
            set
            {
                SetValue(PathProperty, value);
            }
        }

        /// <summary>
        /// A new value found among the items becomes the selection. Any other value, including
        /// null, clears the selection.
        /// </summary>
        private static void PathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FavoritesList)d;

            if (control._Favorites.Items.Contains(e.NewValue))
            {
                control._Favorites.SelectedItem = e.NewValue;
            }
            else
            {
                control._Favorites.SelectedItem = null;
            }

        }

        public bool HasFocus
        {
            get { return (bool) GetValue(HasFocusProperty); }
            set { SetValue(HasFocusProperty, value); }
        }

        /// <summary>
        /// An empty selection, or an item that is not a string, turns into a null Path.
        /// </summary>
        private void _Favorites_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Path = _Favorites.SelectedItem as string;
        }

        /// <summary>
        /// GotFocus and LostFocus are routed, so focus moving into an item of the list also sets
        /// this flag.
        /// </summary>
        private void _Favorites_GotFocus(object sender, RoutedEventArgs e)
        {
            HasFocus = true;
        }

        private void _Favorites_LostFocus(object sender, RoutedEventArgs e)
        {
            HasFocus = false;
        }
    }
}
