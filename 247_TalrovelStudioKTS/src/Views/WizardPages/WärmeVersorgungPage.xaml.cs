/*
 * Code-behind for the heat supply page; its markup only hosts WärmeVersorgungControl.
 */
namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für WärmeVersorgungPage.xaml
    /// </summary>
    public partial class WärmeVersorgungPage
    {
        public WärmeVersorgungPage()
        {
            InitializeComponent();
        }
    }
}
