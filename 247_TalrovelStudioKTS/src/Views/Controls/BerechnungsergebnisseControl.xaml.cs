/*
 * Code-behind for the heat-meter and main-results tabs, which are defined entirely in markup.
 */
namespace Talrovel.Studio.KTS.Views.Controls
{
    /// <summary>
    /// Interaktionslogik für BerechnungsergebnisseControl.xaml
    /// </summary>
    public partial class BerechnungsergebnisseControl
    {
        public BerechnungsergebnisseControl()
        {
            InitializeComponent();
        }
    }
}
