/*
 * Code-behind for the hot-water heating page; its markup only hosts TrinkwasserErwärmungControl.
 */
namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für TrinkwasserErwärmungPage.xaml
    /// </summary>
    public partial class TrinkwasserErwärmungPage
    {
        public TrinkwasserErwärmungPage()
        {
            InitializeComponent();
        }
    }
}
