using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for MindestversorgungsdruckOptionenControl.xaml
    /// </summary>
    public partial class MindestversorgungsdruckOptionenControl
    {

        /// <summary>
        /// Identifies the ShowHeader dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register(
            nameof(ShowHeader), 
            typeof(bool), 
            typeof(MindestversorgungsdruckOptionenControl), 
            new PropertyMetadata(true));


        /// <summary>
        /// Gets or sets a value indicating whether to show a header text block. This is a dependency property.
        /// </summary>
        /// <value>
        /// A value indicating whether to show a header text block.
        /// </value>
        public bool ShowHeader
        {
            // Defaults to true; hosts that embed this control under their own heading can set it
            // to false.
            get => (bool)GetValue(ShowHeaderProperty);
            set => SetValue(ShowHeaderProperty, value);
        }

        public MindestversorgungsdruckOptionenControl()
        {
            InitializeComponent();
        }

        #region MyRegion

        /// <summary>
        /// The handler is attached on Loaded rather than in the constructor, so text set before
        /// loading does not trigger the selection.
        /// </summary>
        private void MindestversorgungsdruckOptionenControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again after the control is re-added to the visual tree, which
            // subscribes the handler again after it has removed itself.
            MvdTextBox.TextChanged += MvdTextBox_OnTextChanged;
        }

        private void MvdTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Auswahl im mittleren Textfeld anzeigen und zu erst bzw. zu Beginn des Textes aktivieren.
            FocusManager.SetFocusedElement(this, MvdTextBox);
            // Selecting the whole text lets the next typed input replace the value.
            MvdTextBox.SelectionStart = 0;
            MvdTextBox.SelectionLength = MvdTextBox.Text.Length;
            // The handler unsubscribes after the first change, so focus and selection are applied
            // only once per subscription.
            MvdTextBox.TextChanged -= MvdTextBox_OnTextChanged;
        }

        #endregion
    }
}
