/*
 * User control for the tree settings editor. It exposes a list of extra controls, and a visibility
 * for that list, as dependency properties for its XAML to bind to.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor
{
    /// <summary>
    /// Interaction logic for TreeViewEditorControl.xaml
    /// </summary>
    public partial class TreeViewEditorControl : UserControl
    {
        public TreeViewEditorControl()
        {
            InitializeComponent();
            // Each instance gets its own collection here; a default placed in the registration
            // metadata would be a single collection shared by every instance.
            this.CustomControlsList = new ObservableCollection<Control>();
        }

        public static readonly DependencyProperty CustomControlsListProperty =
            DependencyProperty.Register(nameof(CustomControlsList), typeof(ObservableCollection<Control>),
                typeof(TreeViewEditorControl), new UIPropertyMetadata());

        public ObservableCollection<Control> CustomControlsList
        {
            get => (ObservableCollection<Control>)GetValue(CustomControlsListProperty);
            set => SetValue(CustomControlsListProperty, value);
        }

        /// <summary>
        /// Collapsed by default, so the extra controls stay hidden until a caller sets the
        /// visibility to Visible.
        /// </summary>
        public static readonly DependencyProperty CustomControlsListVisibilityProperty =
            DependencyProperty.Register(nameof(CustomControlsListVisibility), typeof(Visibility),
                typeof(TreeViewEditorControl), new PropertyMetadata(Visibility.Collapsed));

        public Visibility CustomControlsListVisibility
        {
            get => (Visibility)GetValue(CustomControlsListVisibilityProperty);
            set => SetValue(CustomControlsListVisibilityProperty, value);
        }
    }
}
