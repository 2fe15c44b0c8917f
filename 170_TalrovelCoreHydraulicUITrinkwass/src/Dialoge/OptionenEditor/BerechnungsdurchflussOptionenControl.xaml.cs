using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for BerechnungsDurchflussOptionenControl.xaml
    /// </summary>
    public partial class BerechnungsDurchflussOptionenControl
    {

        /// <summary>
        /// Identifies the ShowHeader dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register(
            nameof(ShowHeader), 
            typeof(bool), 
            typeof(BerechnungsDurchflussOptionenControl), 
            new PropertyMetadata(true));


        /// <summary>
        /// Gets or sets a value indicating whether to show a header text block. This is a dependency property.
        /// </summary>
        /// <value>
        /// A value indicating whether to show a header text block.
        /// </value>
        public bool ShowHeader
        {
            // Defaults to true through the PropertyMetadata, so the header is shown unless a host
            // sets it to false.
            get => (bool)GetValue(ShowHeaderProperty);
            set => SetValue(ShowHeaderProperty, value);
        }

        /// <summary>
        /// Has no base type here; the base class comes from the XAML part of this partial class.
        /// </summary>
        public BerechnungsDurchflussOptionenControl()
        {
            InitializeComponent();
        }

        #region MyRegion

        /// <summary>
        /// Empty handler, presumably wired from the XAML Loaded event, so removing it requires
        /// editing the markup too.
        /// </summary>
        private void BerechnungsDurchflussOptionenControl_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Empty text-changed handler kept as a target for the XAML event hookup.
        /// </summary>
        private void MvdTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
        }

        #endregion
    }
}
