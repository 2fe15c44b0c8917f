/*
 * User control exposing Levels and Level as bindable dependency properties, and raising a
 * PropertyChanged event for every change of either, so it also serves as an INotifyPropertyChanged
 * source. The constructor loads the XAML and sets top alignment and five-unit padding.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    /// Interaktionslogik für LevelsOptionenEditorControl.xaml
    /// </summary>
    public partial class LevelsOptionenEditorControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to null; every value change calls LevelsChanged.
        /// </summary>
        public static readonly DependencyProperty LevelsProperty =
            DependencyProperty.Register(nameof(Levels), typeof(Levels), typeof(LevelsOptionenEditorControl),
                new FrameworkPropertyMetadata(null, LevelsChanged));

        /// <summary>
        /// Follows the same pattern as Levels and reports its changes through LevelChanged.
        /// </summary>
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register(nameof(Level), typeof(Level), typeof(LevelsOptionenEditorControl),
                new FrameworkPropertyMetadata(null, LevelChanged));

        public LevelsOptionenEditorControl()
        {
            InitializeComponent();
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }

        /// <summary>
        /// Static callback shared by all instances: d is the control whose value changed, and the
        /// as-cast turns any other sender into a no-op.
        /// </summary>
        private static void LevelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as LevelsOptionenEditorControl)?.OnPropertyChanged(nameof(Levels));
        }

        public Levels Levels
        {
            get { return (Levels)GetValue(LevelsProperty); }
            set { SetValue(LevelsProperty, value); }
        }

        private static void LevelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as LevelsOptionenEditorControl)?.OnPropertyChanged(nameof(Level));
        }

        public Level Level
        {
            get { return (Level)GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The static callbacks pass the name explicitly, because otherwise CallerMemberName would
        /// supply the calling method's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
