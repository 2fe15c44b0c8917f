/*
 * Code-behind for the demand page; its markup only hosts BedarfsErmittlungsControl and adds no
 * logic.
 */
namespace Talrovel.Studio.KTS.Views.WizardPages
{
    /// <summary>
    /// Interaktionslogik für BedarfsErmittlungPage.xaml
    /// </summary>
    public partial class BedarfsErmittlungPage
    {
        public BedarfsErmittlungPage()
        {
            InitializeComponent();
        }
    }
}
