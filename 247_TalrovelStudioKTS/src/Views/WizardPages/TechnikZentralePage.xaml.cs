/*
 * Code-behind for the plant room page; its markup only hosts TechnikZentraleControl.
 */
namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaction logic for TechnikZentralePage.xaml
    /// </summary>
    public partial class TechnikZentralePage
    {
        public TechnikZentralePage()
        {
            InitializeComponent();
        }
    }
}
