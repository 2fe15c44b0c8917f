/*
 * Code-behind for a settings control whose layout and bindings live in XAML. One checked handler
 * calls the AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel in DataContext to create
 * default values when the DIN calculation option is checked.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für AbwasserTeilstreckeOptionenPerMediumEinstellungsControl.xaml
    /// </summary>
    public partial class AbwasserTeilstreckeOptionenPerMediumEinstellungsControl : UserControl
    {
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired from XAML to the DIN option's Checked event, so the view model refills its
        /// defaults each time the option is checked. The hard cast needs DataContext to be that
        /// view model; any other type throws InvalidCastException.
        /// </summary>
        private void BerechnungNachDin_OnChecked(object sender, RoutedEventArgs e)
        {
            ((AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel)DataContext).CreateDefaultValues();
        }
    }
}
