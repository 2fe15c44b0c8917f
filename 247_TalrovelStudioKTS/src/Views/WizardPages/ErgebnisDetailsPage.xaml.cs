/*
 * Code-behind for the result details page, whose markup only hosts ErgebnisDetailsControl.
 */
namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für ErgebnisDetailsPage.xaml
    /// </summary>
    public partial class ErgebnisDetailsPage
    {
        public ErgebnisDetailsPage()
        {
            InitializeComponent();
        }
    }
}
